using System;
using System.Collections.Generic;

namespace AlneTia.Data
{
	/// <summary>
	/// The bindings of one data class, built by InitializeDataBinding. DataControls[i] is bound to DataPropertyInfos[i].
	/// </summary>
	public class ClassInfo
	{
		private string className;
		private object controlContainer;
		private List<IDataControl> dataControls = new List<IDataControl>();
		private List<ExtendedPropertyInfo> dataPropertyInfos = new List<ExtendedPropertyInfo>();
		private List<IDataControl> dynamicDataControls = new List<IDataControl>();
		private Dictionary<string, ExtendedPropertyInfo> conditionalRequiredProperties = new Dictionary<string, ExtendedPropertyInfo>();

		/// <summary>
		/// The simple name of the data class.
		/// </summary>
		public string ClassName
		{
			get { return className; }
			set { className = value; }
		}

		public object ControlContainer
		{
			get { return controlContainer; }
			set { controlContainer = value; }
		}

		public List<IDataControl> DataControls
		{
			get { return dataControls; }
			set { dataControls = value; }
		}

		public List<ExtendedPropertyInfo> DataPropertyInfos
		{
			get { return dataPropertyInfos; }
			set { dataPropertyInfos = value; }
		}

		public List<IDataControl> DynamicDataControls
		{
			get { return dynamicDataControls; }
			set { dynamicDataControls = value; }
		}

		/// <summary>
		/// The properties with a <see cref="ConditionalRequiredAttribute"/>, by name.
		/// </summary>
		public Dictionary<string, ExtendedPropertyInfo> ConditionalRequiredProperties
		{
			get { return conditionalRequiredProperties; }
		}

		/// <summary>
		/// The controls bound to properties followed by the dynamic data controls.
		/// </summary>
		public List<IDataControl> GetAllDataControls()
		{
			List<IDataControl> allDataControls = new List<IDataControl>(dataControls);
			allDataControls.AddRange(dynamicDataControls);
			return allDataControls;
		}
	}

	/// <summary>
	/// The cache of the <see cref="ClassInfo"/> of all bound data classes.
	/// </summary>
	public class ClassInfoCollection : List<ClassInfo>
	{
		/// <summary>
		/// The ClassInfo of the type (by its simple name), or null if the type was not bound yet.
		/// </summary>
		public ClassInfo GetClassInfo(Type type)
		{
			foreach (ClassInfo classInfo in this)
			{
				if (classInfo.ClassName == type.Name)
				{
					return classInfo;
				}
			}
			return null;
		}
	}
}
