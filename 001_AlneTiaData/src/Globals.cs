using AlneTia.Common;

namespace AlneTia.Data
{
	/// <summary>
	/// Globals of AlneTia.Data
	/// </summary>
	public static class Globals
	{
		/// <summary>
		/// The texts of AlneTia.Data, from the embedded resource AlneTia.Data.Resources.Strings.
		/// </summary>
		public static ResourceHandler ResourceHandler = new ResourceHandler(typeof(Globals), "AlneTia.Data.Resources");
	}
}
