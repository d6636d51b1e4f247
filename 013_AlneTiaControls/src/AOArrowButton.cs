using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Small drop-down button with an arrow, as used at the right edge of AOButtonTextBox.
	/// </summary>
	[ToolboxItem(false)]
	public class AOArrowButton : Control
	{
		private bool isFocused = false;
		private bool pressed = false;
		private string toolTip;

		public AOArrowButton()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			Size = new Size(16, 18);
		}

		/// <summary>
		/// Draws the button in the highlighted look; the owner sets it while it is focused or
		/// hovered.
		/// </summary>
		[Browsable(false)]
		public bool IsFocused
		{
			get { return isFocused; }
			set { isFocused = value; }
		}

		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
		[DefaultValue(null)]
		public string ToolTip
		{
			get { return toolTip; }
			set
			{
				toolTip = value;
				Globals.toolTip.SetToolTip(this, value);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			pressed = true;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			pressed = false;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
			Color back = isFocused ? Globals.DefaultFocusedBackColor : SystemColors.Control;
			using (Brush brush = new SolidBrush(pressed ? ControlPaint.Dark(back) : back))
				g.FillRectangle(brush, r);
			using (Pen pen = new Pen(Globals.DefaultBorderColor))
				g.DrawRectangle(pen, r);

			// Downward triangle in the middle; it is grey while disabled.
			int cx = Width / 2 + (pressed ? 1 : 0);
			int cy = Height / 2 + (pressed ? 1 : 0);
			Point[] arrow = new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
			using (Brush brush = new SolidBrush(Enabled ? Globals.DefaultForeColor : Constants.DISABLED_CONTROL_TEXTCOLOR))
				g.FillPolygon(brush, arrow);
		}
	}
}
