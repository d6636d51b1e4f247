namespace AlneTia.Controls
{
	/// <summary>
	/// Window message numbers used in message filters.
	/// </summary>
	internal enum Winmsgs
	{
		WmKeydown = 0x0100,
		WmLbuttondown = 0x0201
	}
}
