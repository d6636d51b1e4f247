/*
 * Holds three bytes packed without padding in blue, green, red order, matching a 24-bit BGR pixel.
 */
using System.Runtime.InteropServices;

namespace AlneTia.Controls
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
			struct PixelData 
	{
		public byte blue;
		public byte green;
		public byte red;
	}
}
