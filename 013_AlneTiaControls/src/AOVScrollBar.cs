/*
 * Draws a vertical scroll bar from bitmaps embedded in the assembly and turns mouse presses, drags
 * and releases into value changes and Scroll events. The static constructor loads every image
 * once, and each instance fixes its width to the body bitmap and paints by stretching
 * one-pixel-high strips of the body and thumb images. OnMouseDown records in the inherited
 * currenUserAction which region was pressed and applies step changes at once, OnMouseMove reads
 * that state to track thumb dragging, and OnMouseUp reports the final thumb position and resets
 * the action. Return can be turned into Tab, and the tooltip text is registered with a shared
 * tooltip component.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace AlneTia.Controls
{
	public class AOVScrollBar : AOScrollBarBase, IExtendedInputControl
	{
		#region Images
		/// <summary>
		/// Shared by all instances and filled once by the static constructor; the constructor and
		/// paint code use them without null checks, so a resource lookup that returns null ends in
		/// an exception there.
		/// </summary>
		internal static Bitmap TopArrowBitmap = null;
		internal static Bitmap BottomArrowBitmap = null;

		internal static Bitmap BodyBitmap = null;
		internal static Bitmap DisabledBodyBitmap = null;

		internal static Bitmap DisabledTopArrowBitmap = null;
		internal static Bitmap DisabledBottomArrowBitmap = null;

		internal static Bitmap PressedTopArrowBitmap = null;
		internal static Bitmap PressedBottomArrowBitmap = null;

		internal static Bitmap TopSliderBitmap = null;
		internal static Bitmap BottomSliderBitmap = null;
		internal static Bitmap SliderBodyBitmap = null;
		#endregion

		private string toolTip = null;
		
		/// <summary>
		/// Read by OnKeyPress and exposed through HandleReturnAsTab.
		/// </summary>
		internal bool handleReturnAsTab = false;

		/// <summary>
		/// The resource base name must match the embedded resource set, or the lookups below fail
		/// before the first instance is built.
		/// </summary>
		static AOVScrollBar()
		{
			ResourceManager resourceMgr = new ResourceManager(
				"AlneTia.Controls.Resources.Images_AOVScrollBar", typeof(AOVScrollBar).Assembly);

			TopArrowBitmap = (Bitmap)resourceMgr.GetObject("sb-top.png");
			BodyBitmap = (Bitmap)resourceMgr.GetObject("sb-middle.png");
			BottomArrowBitmap = (Bitmap)resourceMgr.GetObject("sb-bottom.png");

			DisabledTopArrowBitmap = (Bitmap)resourceMgr.GetObject("sb-top-dis.png");
			DisabledBodyBitmap = (Bitmap)resourceMgr.GetObject("sb-middle-dis.png");
			DisabledBottomArrowBitmap = (Bitmap)resourceMgr.GetObject("sb-bottom-dis.png");

			PressedTopArrowBitmap = (Bitmap)resourceMgr.GetObject("sb-top.png");
			PressedBottomArrowBitmap = (Bitmap)resourceMgr.GetObject("sb-bottom.png");

			TopSliderBitmap = (Bitmap)resourceMgr.GetObject("mover-top.png");
			SliderBodyBitmap = (Bitmap)resourceMgr.GetObject("mover-middle.png");
			BottomSliderBitmap = (Bitmap)resourceMgr.GetObject("mover-bottom.png");
		}

		public AOVScrollBar()
			: base(false)
		{
			// The width equals the body bitmap width, so every image drawn at x = 0 fills the
			// control without horizontal scaling.
			this.Width = BodyBitmap.Width;

			this.BackColor = Color.Transparent;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Width is reapplied after every resize, so layout or anchoring can only change the
			// height.
			this.Width = BodyBitmap.Width;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			// clears the background
			// in order to draw it anti-aliased
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// The body runs between the two arrows: with Height 100 and an arrow size of 16, it
			// starts at y = 16 and is 68 pixels tall.
			Rectangle destRect = new Rectangle(0, LeftOrTopArrowBitmapSize,
				this.Width, Height - LeftOrTopArrowBitmapSize * 2);
			// Only the top pixel row of the body bitmap is taken and stretched over the whole
			// track.
			Rectangle sourceRect = new Rectangle(0, 0, BodyBitmap.Width, 1);

			// Body
			if (Enabled)
				g.DrawImage(BodyBitmap, destRect, sourceRect, GraphicsUnit.Pixel);
			else
				g.DrawImage(DisabledBodyBitmap, destRect, sourceRect, GraphicsUnit.Pixel);

			if (Enabled)
			{
				// Computed once per paint, so the thumb and its three parts share one position.
				int sliderPosition = GetSliderPosition();

				// arrows
				if (currenUserAction == UserAction.ClickedAtFirstArrow)
				{
					g.DrawImage(PressedTopArrowBitmap, 0, 0, TopArrowBitmap.Width,
						LeftOrTopArrowBitmapSize);
				}
				else
				{
					g.DrawImage(TopArrowBitmap, 0, 0, TopArrowBitmap.Width,
						LeftOrTopArrowBitmapSize);
				}

				if (currenUserAction == UserAction.ClickedAtSecondArrow)
				{
					g.DrawImage(PressedBottomArrowBitmap, 0, Height - RightOrBottomArrowBitmapSize,
						TopArrowBitmap.Width, RightOrBottomArrowBitmapSize);
				}
				else
				{
					g.DrawImage(BottomArrowBitmap, 0, Height - RightOrBottomArrowBitmapSize,
						TopArrowBitmap.Width, RightOrBottomArrowBitmapSize);
				}

				// slider
				g.DrawImage(TopSliderBitmap, 0, sliderPosition);
				// The thumb has three parts: the top cap at natural size, the middle stretched
				// from one pixel row, and the bottom cap ending at sliderPosition + sliderSize.
				// With sliderSize 40 and caps of 5 each, the middle is 30 pixels tall and starts
				// at sliderPosition + 5.
				g.DrawImage(SliderBodyBitmap, new Rectangle(0, sliderPosition + TopSliderBitmap.Height,
					Width, sliderSize - TopSliderBitmap.Height - BottomSliderBitmap.Height),
					0, 0, SliderBodyBitmap.Width, 1, GraphicsUnit.Pixel);
				g.DrawImage(BottomSliderBitmap, 0,
					sliderPosition + sliderSize - BottomSliderBitmap.Height);
			}
			else
			{
				// arrows
				g.DrawImage(DisabledTopArrowBitmap, 0, 0, TopArrowBitmap.Width, LeftOrTopArrowBitmapSize);

				// A disabled bar shows only the body and arrows, with no thumb.
				g.DrawImage(DisabledBottomArrowBitmap, 0, Height - RightOrBottomArrowBitmapSize,
					BottomArrowBitmap.Width, RightOrBottomArrowBitmapSize);
			}
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Handled is set before the base call, so the Return key is consumed and only the
			// simulated Tab takes effect.
			if (handleReturnAsTab && e.KeyChar == '\r')
			{
				Utils.SimulateTab(this);
				e.Handled = true;
			}

			base.OnKeyPress(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// Hit tests run in order: top arrow, bottom arrow, thumb, track above the thumb, and
			// finally every remaining point.
			if (Enabled)
			{
				// determine, what was hit

				// get slider position
				int sliderPosition = GetSliderPosition();

				// hits top arrow
				if (e.Y <= LeftOrTopArrowBitmapSize)
				{
					currenUserAction = UserAction.ClickedAtFirstArrow;

					// At the minimum, nothing changes and no timer starts; only a repaint happens.
					if (currentValue > minimum)
					{
						Value--;
						OnScroll(new ScrollEventArgs(ScrollEventType.SmallDecrement, currentValue));
						StartTimer();
					}
					else
					{
						// Repaints so the pressed-arrow state shows even though Value stayed the
						// same.
						Invalidate(); // neu zeichnen, um Besonderheiten abzufangen
					}
				}
				else if (e.Y >= Height - RightOrBottomArrowBitmapSize)
				{
					currenUserAction = UserAction.ClickedAtSecondArrow;

					if (currentValue < maximum)
					{
						Value++;
						OnScroll(new ScrollEventArgs(ScrollEventType.SmallIncrement, currentValue));
						StartTimer();
					}
					else
					{
						Invalidate(); // neu zeichnen, um Besonderheiten abzufangen
					}
				}
				// hits slider
				else if (e.Y >= sliderPosition && e.Y <= sliderPosition + sliderSize)
				{
					// The grab offset keeps the same point of the thumb under the cursor while
					// dragging: with the thumb at 50 and a click at 58, the offset is 8, and
					// moving to 70 puts the thumb at 62.
					currenUserAction = UserAction.ClickedAtSlider;

					// remember, where the slider was hit
					currentMouseOffsetToSlider = e.Y - sliderPosition;
				}
				// hits scrollrectangle first half
				else if (e.Y >= TopSliderBitmap.Height && e.Y <= sliderPosition)
				{
					// A large decrement is clamped at the minimum: value 3, LargeChange 10 and
					// minimum 0 give 0.
					currenUserAction = UserAction.ClickedBeetweenFirstArrowAndSlider;

					if (currentValue > minimum)
					{
						// Large change abziehen
						int val = currentValue - LargeChange;

						// falls Minimum überschritten wird, so wird der Wert einfach auf das
						// Minimum zurückgesetzt
						if (val < minimum) val = minimum;

						Value = val;

						OnScroll(new ScrollEventArgs(ScrollEventType.LargeDecrement, currentValue));
						StartTimer();
					}
				}
				else
				{
					// A large increment is clamped at the maximum: value 95, LargeChange 10 and
					// maximum 100 give 100.
					currenUserAction = UserAction.ClickedBeetweenSliderAndSecondArrow;

					if (currentValue < maximum)
					{
						// Large change addieren
						int val = currentValue + LargeChange;

						// falls Maximum überschritten wird, so wird der Wert einfach auf das
						// Maximum zurückgesetzt
						if (val > maximum) val = maximum;

						Value = val;

						OnScroll(new ScrollEventArgs(ScrollEventType.LargeIncrement, currentValue));
						StartTimer();
					}
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (Enabled)
			{
				if (currenUserAction == UserAction.ClickedAtSlider)
				{
					int newSlidePosition = e.Y - currentMouseOffsetToSlider;
					// The desired thumb top is mapped back to a value through the inherited
					// GetValueFromPosition.
					int newSliderValue = GetValueFromPosition(newSlidePosition);

					if (currentValue != newSliderValue)
					{
						// The field is written directly, then the control refreshes and raises
						// ValueChanged and a ThumbTrack scroll, but only when the value actually
						// differs.
						currentValue = newSliderValue;

						Refresh();

						// notify changed value
						OnValueChanged();

						// notify tracking
						OnScroll(new ScrollEventArgs(ScrollEventType.ThumbTrack, newSliderValue));
					}
					else
					{
						// Repaints even without a value change, so the thumb follows the cursor.
						Refresh();
					}
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (Enabled)
			{
				// determine, what was hit
				switch (currenUserAction)
				{
					case UserAction.ClickedAtFirstArrow: break; // handled in button down
					case UserAction.ClickedAtSecondArrow: break; // handled in button down
					case UserAction.ClickedAtSlider:
						// When a drag is released, the final value is reported once as
						// ThumbPosition; every other action already raised its events on press.
						OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, currentValue));
						break;
					case UserAction.ClickedBeetweenFirstArrowAndSlider: break; // handled in button down
					case UserAction.ClickedBeetweenSliderAndSecondArrow: break; // handled in button down
				}

				// Repaints only if something was pressed, so a pressed arrow returns to its normal
				// look.
				if (currenUserAction != UserAction.NoAction)
					Invalidate();

				// current action done
				currenUserAction = UserAction.NoAction;
			}
		}

		/// <summary>
		/// Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.
		/// </summary>
		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
		[System.ComponentModel.Category("Data")]
		[DefaultValue(null)]
		public string ToolTip
		{
			get
			{
				return toolTip;
			}
			set
			{
				toolTip = value;
				// The text is also registered with the shared Globals.toolTip component, so a new
				// value replaces the shown tooltip.
				Globals.toolTip.SetToolTip(this, value);
			}
		}

		/// <summary>
		/// Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird
		/// </summary>
		[Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
		[DefaultValue(false)]
		[System.ComponentModel.Category("Behavior")]
		public bool HandleReturnAsTab
		{
			get { return handleReturnAsTab; }
			set { handleReturnAsTab = value; }
		}
	}
}
