using System.Drawing;
using System.Windows.Forms;

using AlneTia.Common;

namespace AlneTia.Controls
{
	/// <summary>
	/// Defaults shared by all controls of the library: fonts, colours, highlight mode, the common
	/// tooltip and the resource handler for the library's texts.
	/// </summary>
	public static class Globals
	{
		/// <summary>
		/// Reads the embedded "AlneTia.Controls.Resources.Strings" table.
		/// </summary>
		public static ResourceHandler ResourceHandler = new ResourceHandler(typeof(Globals), "AlneTia.Controls.Resources");

		/// <summary>
		/// One tooltip component for every control of the library.
		/// </summary>
		public static ToolTip toolTip = new ToolTip();

		public static Font DefaultFont = new Font("Tahoma", 8F);
		public static Font DefaultBoldFont = new Font("Tahoma", 8F, FontStyle.Bold);

		public static Color DefaultForeColor = Color.Black;
		public static Color DefaultBackColor = Color.White;
		public static Color DefaultBorderColor = Color.FromArgb(176, 178, 183);
		public static Color DefaultInvalidBackColor = Color.Red;
		public static Color DefaultFocusedBackColor = Color.Linen;
		public static Color DefaultFocusedForeColor = Color.Black;
		public static Color DefaultLabelForeColor = Color.FromArgb(0x3D, 0x3D, 0x42);
		public static Color DefaultButtonForeColor = Color.FromArgb(52, 52, 52);
		public static Color DefaultContourEdgeColor = Color.FromArgb(250, 250, 250);

		public static HighlightMode DefaultHighlightMode = HighlightMode.Frame;
		public static Color HighlightFrameOuterColor = Color.FromArgb(128, 114, 183, 206);
		public static Color HighlightFrameInnerColor = Color.FromArgb(114, 183, 206);
	}
}
