namespace AlneTia.Controls
{
	/// <summary>
	/// Lists all types of volumes wich can be in a system
	/// </summary>
	internal enum DriveType : uint
	{
		/// <summary>
		/// Values are set explicitly, so members may be reordered but their numbers must stay.
		/// </summary>
		CDRom		= 5,
		Fixed		= 3,
		RamDisk		= 6,
		Remote		= 4,
		Removable	= 2,
		UnknownType	= 0
	}
}
