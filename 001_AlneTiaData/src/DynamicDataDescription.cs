using System.Collections.Generic;

namespace AlneTia.Data
{
	/// <summary>
	/// Describes one dynamic data entry of a data class: its IDs, type, caption, rules and the control showing it.
	/// </summary>
	public class DynamicDataDescription
	{
		private IDataControl boundControl;
		private List<IdDefinition> ids = new List<IdDefinition>();
		private string valueTypeName;
		private string caption;
		private List<ValidationRule> validationRules = new List<ValidationRule>();

		/// <summary>
		/// The control showing the entry; if null, InitializeDataBinding creates one.
		/// </summary>
		public IDataControl BoundControl
		{
			get { return boundControl; }
			set { boundControl = value; }
		}

		/// <summary>
		/// The IDs of the entry; the first one identifies it, several ones are offered in a list.
		/// </summary>
		public List<IdDefinition> Ids
		{
			get { return ids; }
			set { ids = value; }
		}

		/// <summary>
		/// The name of the value type: Byte, Int16, Int32, Int64, Single, Double, Decimal, String, Date, DateTime, Time or Boolean.
		/// </summary>
		public string ValueTypeName
		{
			get { return valueTypeName; }
			set { valueTypeName = value; }
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		public List<ValidationRule> ValidationRules
		{
			get { return validationRules; }
			set { validationRules = value; }
		}
	}
}
