namespace AlneTia.Controls
{
	/// <summary>
	/// IDateCheck wird für Controls implementiert, die eine Datumsprüfung unterstützen.
	/// </summary>
	public interface IDateCheck
	{
		/// <summary>
		/// Switches the date check of the implementing control on or off.
		/// </summary>
		bool CheckDateOnInput {get;set;}
	}
}
