using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlneTia.Data
{
	/// <summary>
	/// The dynamic data of a data object; imported from a "id,value;id,value" match by <see cref="DynamicDataListConverter"/>.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(DynamicDataListConverter))]
	public class DynamicDataList : List<DynamicData>
	{
	}
}
