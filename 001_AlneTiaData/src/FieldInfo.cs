using System;
using System.Collections.Generic;

namespace AlneTia.Data
{
	/// <summary>
	/// A field of a data object that the dirty check found changed in its control.
	/// </summary>
	[Serializable]
	public class FieldInfo
	{
		private string name;
		[NonSerialized]
		private IDataControl dataControl;
		private DataBindingBase dataObject;

		public FieldInfo(string name, IDataControl dataControl, DataBindingBase dataObject)
		{
			this.name = name;
			this.dataControl = dataControl;
			this.dataObject = dataObject;
		}

		/// <summary>
		/// The property name, or the caption of a dynamic data entry.
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		public IDataControl DataControl
		{
			get { return dataControl; }
		}

		public DataBindingBase DataObject
		{
			get { return dataObject; }
		}
	}

	/// <summary>
	/// The dirty fields found by the last dirty check.
	/// </summary>
	[Serializable]
	public class FieldInfoCollection : List<FieldInfo>
	{
	}
}
