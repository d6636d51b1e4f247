/*
 * Implements a horizontal scroll bar drawn from embedded bitmaps, on top of scrolling state held
 * in AOScrollBarBase: value, range, slider size and the current user action. Mouse down classifies
 * a click as hitting one of the arrows, the slider, or the track on either side of it, and changes
 * the value to match. Mouse move drags the slider while it is held, and mouse up sends the final
 * thumb position and clears the action. Painting runs in two passes: the background stretches the
 * track image between the arrows, then the arrows and a three-part slider are drawn over it. The
 * height is pinned to the track bitmap.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace AlneTia.Controls
{

	public class AOHScrollBar : AOScrollBarBase, IExtendedInputControl
	{		
		internal static Bitmap LeftArrowBitmap;
		internal static Bitmap RightArrowBitmap;
		internal static Bitmap BodyBitmap;
		internal static Bitmap DisabledBodyBitmap;
		internal static Bitmap DisabledLeftArrowBitmap;
		internal static Bitmap DisabledRightArrowBitmap;
		internal static Bitmap PressedLeftArrowBitmap;
		internal static Bitmap PressedRightArrowBitmap;
		internal static Bitmap LeftSliderBitmap;
		internal static Bitmap RightSliderBitmap;
		internal static Bitmap SliderBodyBitmap;

		
		private string toolTip;
		/// <summary>
		/// Read in OnKeyPress and exposed through HandleReturnAsTab.
		/// </summary>
		internal bool handleReturnAsTab = false;
		#region ressource erzeugung
		static AOHScrollBar()
		{						
			// Loads every image once for the whole type from the embedded resource set, and
			// instances only read these static fields. The pressed-arrow fields load the same
			// resources as the normal arrows.
			ResourceManager rm = new ResourceManager("AlneTia.Controls.Resources.Images_AOHScrollBar", typeof(AOHScrollBar).Assembly);
			LeftArrowBitmap = (Bitmap)rm.GetObject("sb-left.png");
			BodyBitmap = (Bitmap)rm.GetObject("sb-middle.png");
			RightArrowBitmap = (Bitmap)rm.GetObject("sb-right.png");

			DisabledLeftArrowBitmap = (Bitmap)rm.GetObject("sb-left-dis.png");
			DisabledBodyBitmap = (Bitmap)rm.GetObject("sb-middle-dis.png");
			DisabledRightArrowBitmap = (Bitmap)rm.GetObject("sb-right-dis.png");
			

			PressedLeftArrowBitmap = (Bitmap)rm.GetObject("sb-left.png");
			PressedRightArrowBitmap = (Bitmap)rm.GetObject("sb-right.png");
			LeftSliderBitmap = (Bitmap)rm.GetObject("mover-left.png");
			SliderBodyBitmap = (Bitmap)rm.GetObject("mover-middle.png");
			RightSliderBitmap = (Bitmap)rm.GetObject("mover-right.png");
		}
		#endregion

		#region Konstruktoren
		public AOHScrollBar() : base(true)
		{		
			// The height always follows the track bitmap, and OnResize enforces this again, so
			// resizing changes only the width.
			Height = BodyBitmap.Height;

		}
		#endregion	
		#region Ereignisbehandlung
		//------------------------------------------------
		// Basisklasseereignisse überschreiben
		//------------------------------------------------
		/// <summary>
		/// Ändert die Höhe nach Größenänderungen
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			Height = BodyBitmap.Height;
		}
		/// <summary>
		/// HScrollBar zeichnen
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			Graphics g = e.Graphics;
			// Track area between the two arrows. With a Width of 100 and arrows 16 pixels wide,
			// the track starts at x=16 and is 68 pixels wide.
			Rectangle DstRectangle = new Rectangle(LeftOrTopArrowBitmapSize,
												   0,
												   Width - LeftOrTopArrowBitmapSize * 2,
												   Height);
			// Only the first pixel column of the track image is used, stretched across the whole
			// track width.
			Rectangle SrcRectangle = new Rectangle(0,
												   0,
												   1,
												   BodyBitmap.Height);

			if (Enabled)
				g.DrawImage(BodyBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
			else
				g.DrawImage(DisabledBodyBitmap, DstRectangle, SrcRectangle, GraphicsUnit.Pixel);
		}
		/// <summary>
		/// Zeichnet HScrollBar, Pfeile und Slider
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			if (Enabled)
			{
				//-------------------------
				// Pfeile und Slider
				//-------------------------
				int sliderPosition = GetSliderPosition();

				// The pressed state comes from the action recorded in OnMouseDown and cleared in
				// OnMouseUp.
				if (currenUserAction == UserAction.ClickedAtFirstArrow)
					g.DrawImage(PressedLeftArrowBitmap, 0, 0, LeftOrTopArrowBitmapSize, LeftArrowBitmap.Height);
				else
					g.DrawImage(LeftArrowBitmap, 0, 0, LeftOrTopArrowBitmapSize, LeftArrowBitmap.Height);

				if (currenUserAction == UserAction.ClickedAtSecondArrow)
					g.DrawImage(PressedRightArrowBitmap,
								Width - RightOrBottomArrowBitmapSize, 0,
								LeftOrTopArrowBitmapSize, RightArrowBitmap.Height);
				else
					g.DrawImage(RightArrowBitmap,
								Width - RightOrBottomArrowBitmapSize, 0,
								LeftOrTopArrowBitmapSize, RightArrowBitmap.Height);

				// The slider is built from two end caps and a body made of one stretched pixel
				// column. With a sliderSize of 40 and caps 4 pixels wide, the body covers 32
				// pixels starting 4 pixels after sliderPosition. The right cap then ends exactly
				// at sliderPosition + 40.
				g.DrawImage(LeftSliderBitmap, sliderPosition, 0);
				g.DrawImage(SliderBodyBitmap,
							new System.Drawing.Rectangle(sliderPosition + LeftSliderBitmap.Width, 0, sliderSize - LeftSliderBitmap.Width - RightSliderBitmap.Width, Height), 
							0, 0, 
							1, SliderBodyBitmap.Height,
							GraphicsUnit.Pixel);
				g.DrawImage(RightSliderBitmap, sliderPosition + sliderSize - RightSliderBitmap.Width, 0);
			}
			else
			{
				//-------------------------
				// Pfeile im Disabled-Modus
				//-------------------------
				g.DrawImage(DisabledLeftArrowBitmap, 0, 0, LeftOrTopArrowBitmapSize, LeftArrowBitmap.Height);				
				// While disabled, no slider is drawn, only the two arrows over the disabled track.
				g.DrawImage(DisabledRightArrowBitmap, Width - RightOrBottomArrowBitmapSize, 0, RightOrBottomArrowBitmapSize, RightArrowBitmap.Height);
			}
		}

		//-----------------------------------------------------
		// Ereignisse für HScrollBar
		//-----------------------------------------------------
		#region Ereignisse für Maus
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if (Enabled)
			{
				int sliderPosition = GetSliderPosition();

				// The arrows are tested first, so a click in an arrow area counts as an arrow even
				// if the slider reaches into it.
				if (e.X <= LeftOrTopArrowBitmapSize)
				{
					//-----------------------------------------
					// Pfeil 1 geklickt
					//-----------------------------------------
					currenUserAction = UserAction.ClickedAtFirstArrow;
					// At the minimum the value is left alone, but the control still repaints so
					// the pressed arrow appears.
					if (currentValue > minimum)
					{						
						Value--;
						OnScroll(new ScrollEventArgs(ScrollEventType.SmallDecrement, currentValue));  
						StartTimer();
					} 
					else
					{						 
						Invalidate();
					}
				}
				else if (e.X >= Width - RightOrBottomArrowBitmapSize)
				{
					//-------------------------------------------
					// Pfeil 2 geklickt
					//-------------------------------------------
					currenUserAction = UserAction.ClickedAtSecondArrow;
					if (currentValue < maximum)
					{						
						Value++;
						OnScroll(new ScrollEventArgs(ScrollEventType.SmallIncrement, currentValue));  
						StartTimer();
					} 
					else
					{
						Invalidate();
					}
				}
				else if (e.X >= sliderPosition && e.X <= sliderPosition + sliderSize)
				{
					//------------------------------------
					// Slider geklickt
					//------------------------------------
					currenUserAction = UserAction.ClickedAtSlider;
					// Stores where inside the slider it was grabbed, so dragging keeps that point
					// under the cursor. A slider at 30 clicked at 37 gives an offset of 7, and
					// moving the mouse to 50 then places the slider at 43.
					currentMouseOffsetToSlider = e.X - sliderPosition;
				}
				else if (e.X >= LeftOrTopArrowBitmapSize && e.X <= sliderPosition)
				{
					//--------------------------------------------------------
					// Geklickt zwischen linkem Pfeil und Slider
					//--------------------------------------------------------
					currenUserAction = UserAction.ClickedBeetweenFirstArrowAndSlider;
					if (currentValue > minimum)
					{
						// The page step is clamped to the range. A value of 5 with a LargeChange
						// of 10 and a minimum of 0 gives 0.
						int newValue = currentValue - LargeChange;
						if (newValue < minimum)
							newValue = minimum;
						Value= newValue;
						OnScroll(new ScrollEventArgs(ScrollEventType.LargeDecrement, currentValue)); 
						StartTimer();
					}		
				}
				else
				{
					//--------------------------------------------------------
					// Geklickt zwischen Slider und rechtem Pfeil
					//--------------------------------------------------------
					currenUserAction = UserAction.ClickedBeetweenSliderAndSecondArrow;
					if (currentValue < maximum)
					{
						// Clamped the same way at the maximum, so a page step never overshoots the
						// range.
						int newValue = currentValue + LargeChange;
						if (newValue > maximum)
							newValue = maximum;
						Value = newValue;
						OnScroll(new ScrollEventArgs(ScrollEventType.LargeIncrement, currentValue)); 
						StartTimer();
					}											
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if (Enabled)
				if (currenUserAction == UserAction.ClickedAtSlider)
				{
					//---------------------------------
					// Sliderbewegung ausführen
					//---------------------------------
					int newSliderPosition = e.X - currentMouseOffsetToSlider;
					// currentValue is set directly rather than through Value. The ValueChanged and
					// ThumbTrack notifications follow a synchronous Refresh, so the slider is
					// already redrawn when they are raised.
					int newValue = GetValueFromPosition(newSliderPosition);
					if (currentValue != newValue)
					{
						currentValue = newValue;
						Refresh();
						OnValueChanged();
						OnScroll(new ScrollEventArgs(ScrollEventType.ThumbTrack, newValue)); 
					}
					else
						Refresh();	// Slider wird nicht bewegt		
				}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			if (Enabled)
			{
				// Only a slider drag sends a closing ThumbPosition event, because the other
				// actions raised their scroll events on mouse down.
				switch (currenUserAction)
				{
					case UserAction.ClickedAtFirstArrow:
						
						break;
					case UserAction.ClickedAtSecondArrow:
						
						break;
					case UserAction.ClickedAtSlider:
						OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, currentValue));
						break;
					case UserAction.ClickedBeetweenFirstArrowAndSlider:						
						break;
					case UserAction.ClickedBeetweenSliderAndSecondArrow:
						break;
				}
				// Repaints to remove any pressed-arrow image, then resets the action so later
				// mouse moves no longer drag the slider.
				if (currenUserAction != UserAction.NoAction)
					Invalidate();
				currenUserAction = UserAction.NoAction;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (handleReturnAsTab)
			{
				// Return (character 13) is marked handled before the base call, so KeyPress
				// subscribers see Handled already set.
				if(e.KeyChar == (char)13)
				{
					Utils.SimulateTab(this);
					e.Handled = true;
				}
			}
			base.OnKeyPress (e);
		}
		#endregion
		#endregion

		#region Öffentliche Eigenschaften und Methoden

		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
		[Category("Data")]
		[DefaultValue(null)]
		public string ToolTip {
			get{return toolTip;}
			set{
				toolTip = value;
				// Setting the text also registers it with the static Globals.toolTip for this
				// control.
				Globals.toolTip.SetToolTip(this, value);
			}
		}

		[Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool HandleReturnAsTab
		{
			get{return handleReturnAsTab;}
			set{handleReturnAsTab = value;}			
		}

		#endregion		
	}
}
