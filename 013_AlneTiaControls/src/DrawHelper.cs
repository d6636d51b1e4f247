/*
 * Paints a soft drop shadow along the right and bottom edges of a control or rectangle from six
 * resource images: a top cap, a stretched strip and a bottom cap down the right edge, and a left
 * cap, a stretched strip and a right piece along the bottom. Both DrawShadow overloads lay out the
 * same six pieces. The control overload works in the control's own coordinates, starting at 0,0,
 * and can push the right column down by yOffset. The rectangle overload anchors every piece to the
 * rectangle's edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using AlneTia.Controls.Resources;

namespace AlneTia.Controls
{
	/// <summary>
	/// Helper class for drawing in popup windows.
	/// </summary>
	public class DrawHelper
	{
		/// <summary>
		/// Draws a soft shadow at the right and the bottom of the specified control.
		/// </summary>
		public static void DrawShadow( Graphics g, Control control, int shadowSize, int yOffset )
		{
			// Nearest-neighbour interpolation copies the one-pixel source slice unchanged when it
			// is stretched over the long middle strips, instead of blending it with nearby pixels.
			g.SmoothingMode		= SmoothingMode.Default;
			g.PixelOffsetMode	= PixelOffsetMode.Default;
			g.InterpolationMode	= InterpolationMode.NearestNeighbor;

			g.DrawImage( Images.ShadowRightTop,
				new Rectangle( control.Width - shadowSize, yOffset,
				shadowSize, Images.ShadowRightTop.Height ) );
			// A slice one pixel high across the full width of ShadowRight is stretched to fill the
			// gap between the two caps; its height subtracts both cap heights and yOffset, so the
			// strip ends where ShadowRightBottom begins.
			g.DrawImage( Images.ShadowRight,
				new Rectangle( control.Width - shadowSize, Images.ShadowRightTop.Height + yOffset,
				shadowSize, control.Height - Images.ShadowRightTop.Height - Images.ShadowRightBottom.Height - yOffset ),
				0, 0, Images.ShadowRight.Width, 1, GraphicsUnit.Pixel );
			g.DrawImage( Images.ShadowRightBottom,
				new Rectangle( control.Width - shadowSize, control.Height - Images.ShadowRightBottom.Height,
				shadowSize, Images.ShadowRightBottom.Height ) );
			g.DrawImage( Images.ShadowBottomLeft,
				new Rectangle( 0, control.Height - shadowSize,
				Images.ShadowBottomLeft.Width, shadowSize ) );
			// The strip starts after the left cap and stops before both the bottom-right piece and
			// the right column's bottom cap, so all three widths are subtracted; for a 100-pixel
			// control with pieces 10, 8 and 6 wide it is 76 pixels wide.
			g.DrawImage( Images.ShadowBottom,
				new
				Rectangle( Images.ShadowBottomLeft.Width, control.Height - shadowSize,
				control.Width - Images.ShadowBottomLeft.Width - Images.ShadowBottomRight.Width - Images.ShadowRightBottom.Width, shadowSize ),
				0, 0, 1, Images.ShadowBottom.Height, GraphicsUnit.Pixel );
			// Placed directly left of the right column's bottom cap, so the two shadow edges meet
			// in the corner.
			g.DrawImage( Images.ShadowBottomRight,
				new Rectangle( control.Width - Images.ShadowBottomRight.Width - Images.ShadowRightBottom.Width, control.Height - shadowSize,
				Images.ShadowBottomRight.Width, shadowSize ) );
		}


		/// <summary>
		/// Draws a soft shadow at the right and the bottom of an area on the specified graphics target.
		/// </summary>
		public static void DrawShadow( Graphics g, Rectangle rectangle, int shadowSize )
		{
			// Same layout as the control overload, but positions come from the rectangle's Left,
			// Top, Right and Bottom, and there is no vertical offset.
			g.SmoothingMode		= SmoothingMode.Default;
			g.PixelOffsetMode	= PixelOffsetMode.Default;
			g.InterpolationMode	= InterpolationMode.NearestNeighbor;

			g.DrawImage( Images.ShadowRightTop,
				new Rectangle( rectangle.Right - shadowSize, rectangle.Top,
				shadowSize, Images.ShadowRightTop.Height ) );
			g.DrawImage( Images.ShadowRight,
				new Rectangle( rectangle.Right - shadowSize, rectangle.Top + Images.ShadowRightTop.Height,
				shadowSize, rectangle.Height - Images.ShadowRightTop.Height - Images.ShadowRightBottom.Height ),
				0, 0, Images.ShadowRight.Width, 1, GraphicsUnit.Pixel );
			g.DrawImage( Images.ShadowRightBottom,
				new Rectangle( rectangle.Right - shadowSize, rectangle.Bottom - Images.ShadowRightBottom.Height,
				shadowSize, Images.ShadowRightBottom.Height ) );
			g.DrawImage( Images.ShadowBottomLeft,
				new Rectangle( rectangle.Left, rectangle.Bottom - shadowSize,
				Images.ShadowBottomLeft.Width, shadowSize ) );
			g.DrawImage( Images.ShadowBottom,
				new
				Rectangle( rectangle.X + Images.ShadowBottomLeft.Width, rectangle.Bottom - shadowSize,
				rectangle.Width - Images.ShadowBottomLeft.Width - Images.ShadowBottomRight.Width - Images.ShadowRightBottom.Width, shadowSize ),
				0, 0, 1, Images.ShadowBottom.Height, GraphicsUnit.Pixel );
			g.DrawImage( Images.ShadowBottomRight,
				new Rectangle( rectangle.Right - Images.ShadowBottomRight.Width - Images.ShadowRightBottom.Width, rectangle.Bottom - shadowSize,
				Images.ShadowBottomRight.Width, shadowSize ) );
		}
	}
}
