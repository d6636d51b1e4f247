namespace AlneTia.Controls
{
	/// <summary>
	/// Window message numbers used in message filters.
	/// </summary>
	internal static class Win32
	{
		internal const int WM_KEYDOWN = 0x0100;
	}
}
