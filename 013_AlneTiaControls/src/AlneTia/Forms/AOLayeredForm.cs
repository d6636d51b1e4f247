/*
 * Shows a borderless form whose look comes from a 32bpp ARGB bitmap with per-pixel alpha. On
 * Windows it pushes that bitmap to the screen through UpdateLayeredWindow, applying a constant
 * opacity on top. Each repaint draws on a fresh copy of the background (or a BackColor-filled
 * bitmap the size of the form). Derived classes add drawing through PaintAdditionalObjects, and an
 * optional close button shows the bitmap for its hover or pressed state. The mouse overrides track
 * the button, repaint only when its state changes, and close the form on release over it. On other
 * platforms the finished picture becomes the base background image instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlneTia.Forms {

	public class AOLayeredForm : Form {

		#region Initialization

		/// <summary>
		/// The constant alpha passed to UpdateLayeredWindow. The Show methods and the Opacity
		/// setter reset it to calculatedOpacityForLayeredWindow. It starts at 0, so a paint before
		/// either runs (for example from the BackgroundImage setter) draws the window fully
		/// transparent.
		/// </summary>
		protected byte currentOpacityWhileFading = 0;
		bool mouseIsDown = false;
		double opacity = 1.0;
		/// <summary>
		/// Derived from Opacity by truncating value * 255: 1.0 gives 255 and 0.5 gives 127.
		/// </summary>
		protected byte calculatedOpacityForLayeredWindow = 255; // We store the opacity as byte for better performance

		private IContainer components = null;

		/// <summary>
		/// Creates a new instance of the AOLayeredForm class with the default font.
		/// </summary>
		public AOLayeredForm() {
			//
			// Required by the Designer
			//
			InitializeComponent();
			this.Font = AlneTia.Controls.Globals.DefaultFont;
			// These go through the property setters, which reject null, so all three close bitmaps
			// are non-null from here on.
			NormalCloseBitmap = AlneTia.Controls.Resources.Images_AOLayeredForm.CloseButtonNormal;
			HighlightedCloseBitmap = AlneTia.Controls.Resources.Images_AOLayeredForm.CloseButtonHighlighted;
			PressedCloseBitmap = AlneTia.Controls.Resources.Images_AOLayeredForm.CloseButtonPressed;

		}

		/// <summary>
		/// This function is called by the paint method. It can be overridden by the inherited form to paint additional objects.
		/// </summary>
		/// <param name="g">The graphics to draw on.</param>
		/// <param name="backgroundBitmap">The background bitmap of the form. Drawing on Graphics g operates on this bitmap.</param>
		protected virtual void PaintAdditionalObjects(Graphics g, Bitmap backgroundBitmap) { }

		/// <summary>
		/// Shows the form.
		/// </summary>
		/// <param name="noFocus">True, if the form should not be focused. False otherwise.</param>
		public new void Show(bool noFocus) {
			// On Windows the window is first shown without activation; the call to Show below
			// still runs, setting the opacity and painting.
			if(noFocus && LayeredWindowsSupported) {
				ShowWindow(Handle, 4); // SW_SHOWNOACTIVATE
			}
			Show();
		}

		/// <summary>
		/// Shows the form.
		/// </summary>
		public new void Show() {
			ShowInternal(true);
		}

		/// <summary>
		/// Shows the form modal.
		/// </summary>
		public new void ShowDialog() {
			ShowDialog(null);
		}

		/// <summary>
		/// Shows the form modal.
		/// </summary>
		public new void ShowDialog(IWin32Window owner) {
			// The opacity is set and the form painted before base.ShowDialog, because that call
			// does not return until the dialog closes.
			currentOpacityWhileFading = calculatedOpacityForLayeredWindow;
			PaintForm();
			base.ShowDialog(owner);
		}

		#endregion

		#region Events

		/// <summary>
		/// Raises the MouseEnter event.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e) {


			base.OnMouseEnter(e);

			mouseIsOverForm = true;
			PaintForm();

		}

		/// <summary>
		/// Raises the MouseLeave event.
		/// </summary>
		protected override void OnMouseLeave(EventArgs ea) {
			base.OnMouseLeave(ea);

			mouseIsOverForm = false;
			// Hover over the button is cleared too, so leaving the form straight from the close
			// button does not leave it drawn highlighted.
			mouseIsOverCloseButton = false;
			PaintForm();
		}

		/// <summary>
		/// Raises the MouseMove event.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);


			bool mustRefresh;
			// HandleMouseMove reports whether the close-button hover state flipped; the form
			// repaints only then, not on every move.
			HandleMouseMove(e.Location, out mustRefresh);

			if(mustRefresh) {
				PaintForm();
			}
		}

		/// <summary>
		/// Raises the MouseDown event.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);

			mouseIsDown = true;
			// A repaint is needed only over the button, so that DrawCloseButton can switch to the
			// pressed bitmap.
			if(mouseIsOverCloseButton) {
				PaintForm();
			}
		}

		/// <summary>
		/// Raises the MouseUp event.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);

			// The flag is cleared before Close, so the form closes on release over the button even
			// if the press began elsewhere.
			mouseIsDown = false;
			if(mouseIsOverCloseButton) {
				Close();
			}
		}


		#endregion

		#region Methods

		/// <summary>
		/// With paintForm false the base window is shown but neither the fade opacity nor the
		/// content is touched, leaving both to the caller.
		/// </summary>
		protected void ShowInternal(bool paintForm) {
			base.Show();
			if(paintForm) {
				currentOpacityWhileFading = calculatedOpacityForLayeredWindow;
				PaintForm();
			}
		}


		/// <summary>
		/// Paints the form.
		/// </summary>
		protected void PaintForm() {

			if(backgroundBitmap != null) {
				// Drawing on a clone keeps backgroundBitmap unchanged, so the close button and any
				// extra objects do not pile up across repaints; the clone is disposed when this
				// block ends.
				using(Bitmap background = (Bitmap)backgroundBitmap.Clone()) {
					using(Graphics g = Graphics.FromImage(background)) {
						PaintForm(background, g);
					}
				}
			} else {
				// Without a background the form's own size is used, filled with BackColor.
				using(Bitmap p = new Bitmap(this.Width, this.Height)) {
					using(Graphics g = Graphics.FromImage(p)) {
						g.Clear(this.BackColor);
						PaintForm(p, g);
					}
				}
			}
		}

		/// <summary>
		/// Runs the shared drawing (additional objects, then the close button) on g, then presents
		/// backgroundBitmap either as a layered window or as the base background image.
		/// </summary>
		private void PaintForm(Bitmap backgroundBitmap, Graphics g) {

			if(!LayeredWindowsSupported) {
				// Without user32/gdi32 (Mono on Linux) the finished picture becomes the form's plain
				// background image; the per-pixel alpha blends with BackColor and the opacity is not applied.
				PaintAdditionalObjects(g, backgroundBitmap);
				if(ShowCloseButton) {
					DrawCloseButton(g);
				}
				// Each paint installs a new clone, so the previous image is disposed only after it
				// has been replaced. The working bitmap itself is disposed by the caller's using
				// block.
				Image oldImage = base.BackgroundImage;
				base.BackgroundImage = (Bitmap)backgroundBitmap.Clone();
				if(oldImage != null) {
					oldImage.Dispose();
				}
				return;
			}

			// The screen DC is the destination for UpdateLayeredWindow; the compatible memory DC
			// holds the bitmap as the source.
			IntPtr Origin = GetDC(IntPtr.Zero);
			IntPtr DisplayContext = CreateCompatibleDC(Origin);

			PaintAdditionalObjects(g, backgroundBitmap);
			if(ShowCloseButton) {
				DrawCloseButton(g);
			}

			IntPtr oldImageHandle = IntPtr.Zero;
			IntPtr newImageHandle = IntPtr.Zero;
			try {
				// Passing a fully transparent background colour to GetHbitmap keeps the alpha
				// channel in the GDI bitmap.
				newImageHandle = backgroundBitmap.GetHbitmap(Color.FromArgb(0)); // we want to keep alpha!
				oldImageHandle = SelectObject(DisplayContext, newImageHandle);
				Size formSize = new Size(backgroundBitmap.Width, backgroundBitmap.Height);
				Point displayPoint = new Point(0, 0);
				Point formLocation = new Point(this.Left, this.Top);
				BLENDFUNCTION blend = new BLENDFUNCTION();
				blend.BlendOp = AC_SRC_OVER;
				blend.BlendFlags = 0;
				// SourceConstantAlpha scales the whole window, while AC_SRC_ALPHA makes the
				// bitmap's own per-pixel alpha apply as well. The window is moved to Left/Top and
				// sized to the bitmap in the same call.
				blend.SourceConstantAlpha = currentOpacityWhileFading;
				blend.AlphaFormat = AC_SRC_ALPHA;
				UpdateLayeredWindow(this.Handle, Origin, ref formLocation, ref formSize, DisplayContext, ref displayPoint, 0, ref blend, ULW_ALPHA);
			} finally {
				// The old object is selected back into the memory DC before the HBITMAP is
				// deleted, since GDI objects must not be deleted while selected. The memory DC
				// goes last. If GetHbitmap failed, only the DCs are released.
				ReleaseDC(IntPtr.Zero, Origin);
				if(newImageHandle != IntPtr.Zero) {
					SelectObject(DisplayContext, oldImageHandle);
					DeleteObject(newImageHandle);
				}
				DeleteDC(DisplayContext);
			}
		}


		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("gdi32.dll", SetLastError = true)]
		private static extern IntPtr CreateCompatibleDC(IntPtr hDC);

		[DllImport("gdi32.dll", SetLastError = true)]
		private static extern bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pptSrc, Int32 crKey, ref BLENDFUNCTION pblend, Int32 dwFlags);

		[DllImport("gdi32.dll", SetLastError = true)]
		private static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Layered windows (UpdateLayeredWindow) exist only on Windows.
		/// </summary>
		private static readonly bool LayeredWindowsSupported = Environment.OSVersion.Platform == PlatformID.Win32NT;

		private const byte AC_SRC_OVER = 0;
		private const byte AC_SRC_ALPHA = 1;

		private const Int32 ULW_ALPHA = 2;

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct BLENDFUNCTION {
			public byte BlendOp;
			public byte BlendFlags;
			public byte SourceConstantAlpha;
			public byte AlphaFormat;
		}

		/// <summary>
		/// Only on Windows, an extended window style flag is ORed into the creation parameters.
		/// PaintForm takes its UpdateLayeredWindow path under the same check.
		/// </summary>
		protected override CreateParams CreateParams {
			get {
				{
					CreateParams cp = base.CreateParams;
					if(LayeredWindowsSupported) {
						cp.ExStyle |= 0x00080000;
					}
					return cp;
				}
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPLACEMENT {
			public int length;
			public int flags;
			public int showCmd;
			public int ptMinPosition_x;
			public int ptMinPosition_y;
			public int ptMaxPosition_x;
			public int ptMaxPosition_y;
			public int rcNormalPosition_left;
			public int rcNormalPosition_top;
			public int rcNormalPosition_right;
			public int rcNormalPosition_bottom;
		}

		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
		public static extern int GetWindowPlacement(
			HandleRef hWnd,
			ref WINDOWPLACEMENT placement);

		[DllImport("User32.Dll")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		#endregion

		#region Member variables

		/// <summary>
		/// When null, PaintForm falls back to a BackColor-filled bitmap, and the BackgroundImage
		/// getter returns null.
		/// </summary>
		Bitmap backgroundBitmap;

		/// <summary>
		/// X is measured from the right edge of the client area, Y from the top; see
		/// GetCloseButtonLocation.
		/// </summary>
		Point closeButtonOffset = new Point(10, 10);
		Size closeButtonSize = new Size(11, 11);

		bool showCloseButton = false;
		Bitmap normalCloseBitmap;
		Bitmap highlightedCloseBitmap;
		Bitmap pressedCloseBitmap;

		bool mouseIsOverCloseButton = false;
		bool mouseIsOverForm = false;
		bool dontActivateOnShow = true;
		System.Windows.Forms.FormStartPosition startPosition = System.Windows.Forms.FormStartPosition.Manual;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the background image displayed in the control.
		/// </summary>
		[Description("Das Hintergrundbild")]
		public override Image BackgroundImage {
			get {
				return backgroundBitmap;
			}
			set {
				// null also fails this check, so the background cannot be cleared once it is set.
				if(!(value is Bitmap)) {
					throw new ArgumentException("Das Hintergrundbild muss ein Bitmap (mit 32 BPP und Alpha-Kanal) sein");
				}
				Bitmap valueBitmap = (Bitmap)value;

				if(valueBitmap.PixelFormat != PixelFormat.Format32bppArgb) {
					throw new ArgumentException("Das Hintergrundbild muss ein 32 BPP Bitmap mit Alpha-Kanal sein");
				}
				backgroundBitmap = valueBitmap;
				// The form takes the bitmap's size, so the layered window and the picture always
				// match in size.
				this.Size = new Size(valueBitmap.Width, valueBitmap.Height);
				PaintForm();
			}
		}

		protected override bool ShowWithoutActivation {
			get {
				return dontActivateOnShow;
			}
		}

		/// <summary>
		/// Gets or sets the opacity level of the form.
		/// </summary>
		public double Opacity {
			get {
				return opacity;
			}
			set {
				opacity = value;
				// (byte) truncates, so 0.5 gives 127; the setter does not clamp the value.
				calculatedOpacityForLayeredWindow = (byte)(value * 255);
				currentOpacityWhileFading = calculatedOpacityForLayeredWindow;

				if(this.Visible) {
					PaintForm();
				}

			}
		}

		/// <summary>
		/// Hides the base property. The base value stays Manual and the setter positions the form
		/// at once, using the current size and Owner, so those must be set first. The getter
		/// returns the stored value while the base is Manual.
		/// </summary>
		public new System.Windows.Forms.FormStartPosition StartPosition {
			get {
				return base.StartPosition == System.Windows.Forms.FormStartPosition.Manual ? startPosition : base.StartPosition;
			}
			set {
				switch(value) {
					case System.Windows.Forms.FormStartPosition.CenterParent:
						if(Owner != null) {
							// Example: owner at Left 100, width 800, form width 200 → Left = 100 +
							// (800 - 200) / 2 = 400.
							this.Left = Owner.Left + (Owner.Width - this.Width) / 2;
							this.Top = Owner.Top + (Owner.Height - this.Height) / 2;
						} else {
							this.Left = Screen.PrimaryScreen.Bounds.Left +
										(Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
							this.Top = Screen.PrimaryScreen.Bounds.Top +
										(Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
						}
						break;
					case System.Windows.Forms.FormStartPosition.CenterScreen:
						Screen screenToCenterOn = null;
						if(Owner != null) {
							// The form is centred on the first, leftmost screen that the owner
							// overlaps horizontally.
							ReadOnlyCollection<Screen> screensOfOwner = GetScreensOfForm(Owner);
							if(screensOfOwner.Count > 0) {
								screenToCenterOn = screensOfOwner[0];
							} else {
								screenToCenterOn = Screen.PrimaryScreen;
							}
						} else {
							screenToCenterOn = Screen.PrimaryScreen;
						}
						this.Left = screenToCenterOn.Bounds.Left +
									(screenToCenterOn.Bounds.Width - this.Width) / 2;
						this.Top = screenToCenterOn.Bounds.Top +
									(screenToCenterOn.Bounds.Height - this.Height) / 2;
						break;
					case System.Windows.Forms.FormStartPosition.Manual:
						break;
					case System.Windows.Forms.FormStartPosition.WindowsDefaultLocation:
					case System.Windows.Forms.FormStartPosition.WindowsDefaultBounds:
						// Throws before startPosition is stored, so the previous value stays.
						throw new NotSupportedException("Die Startpositionen WindowsDefaultBounds und WindowsDefaultLocation werden nicht unterstützt");
				}
				startPosition = value;
				base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			}
		}

		/// <summary>
		/// Determines whether the close button is shown in the top-right corner of the layered form.
		/// </summary>
		[Description("Gibt an, ob der Schließen-Schalter angezeigt wird")]
		public bool ShowCloseButton {
			get {
				return showCloseButton;
			}
			set {
				showCloseButton = value;
				// Changing visibility of the button repaints at once when visible; changes to the
				// close bitmaps, offset or size below take effect only at the next paint.
				if(this.Visible) {
					PaintForm();
				}
			}
		}

		[Description("Gibt das Bitmap an, das für den Schließen-Schalter im normalen Zustand verwendet wird")]
		public Bitmap NormalCloseBitmap {
			get {
				return normalCloseBitmap;
			}
			set {
				if(value == null) {
					throw new ArgumentException("NormalCloseBitmap must not be null");
				}
				normalCloseBitmap = value;
			}
		}

		[Description("Gibt das Bitmap an, das für den Schließen-Schalter im hervorgehobenen Zustand verwendet wird")]
		public Bitmap HighlightedCloseBitmap {
			get {
				return highlightedCloseBitmap;
			}
			set {
				if(value == null) {
					throw new ArgumentException("HighlightedCloseBitmap must not be null");
				}
				highlightedCloseBitmap = value;
			}
		}

		[Description("Gibt das Bitmap an, das für den Schließen-Schalter im betätigten Zustand verwendet wird")]
		public Bitmap PressedCloseBitmap {
			get {
				return pressedCloseBitmap;
			}
			set {
				if(value == null) {
					throw new ArgumentException("PressedCloseBitmap must not be null");
				}
				pressedCloseBitmap = value;
			}
		}

		/// <summary>
		/// Gets or sets the offset of the Close button relative to the right edge of the form.
		/// </summary>
		[Description("Gibt den Offset des Schließen-Schalters relativ zum rechten Rand an")]
		public Point CloseButtonOffset {
			get {
				return closeButtonOffset;
			}
			set {
				closeButtonOffset = value;
			}
		}

		/// <summary>
		/// Gets or sets the size of the Close button.
		/// </summary>
		[Description("Gibt die Größe des Schließen-Schalters an")]
		public Size CloseButtonSize {
			get {
				return closeButtonSize;
			}
			set {
				closeButtonSize = value;
			}
		}

		public bool MouseIsOverCloseButton {
			get { return mouseIsOverCloseButton; }
		}

		public bool MouseIsOverForm {
			get { return mouseIsOverForm; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the form must be activated when calling the Show method.
		/// </summary>
		[Description("Gibt an, ob das Formular beim Anzeigen nicht aktiviert werden soll.")]
		public bool DontActivateOnShow {
			get {
				return dontActivateOnShow;
			}
			set {
				dontActivateOnShow = value;
			}
		}

		#region Deactivated behaviour of base class

		#region BackgroundImageLayout

		/// <summary>
		/// Hidden from the designer and IntelliSense, but still forwards to the base class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout {
			get {
				return base.BackgroundImageLayout;
			}
			set {
				base.BackgroundImageLayout = value;
			}
		}

		#endregion

		#endregion

		#endregion

		#region Logic

		/// <summary>
		/// Uses strict inequalities, so border pixels count as outside. Example: client width 284,
		/// offset (10,10), size 11×11 gives location (263,10), so x 264..273 and y 11..20 count as
		/// inside. mustRefresh is set only on a transition, though the cursor is reset to Default
		/// on every move outside.
		/// </summary>
		protected virtual void HandleMouseMove(Point mousePosition, out bool mustRefresh) {
			mustRefresh = false;
			if(ShowCloseButton) {
				Point location = GetCloseButtonLocation();
				if(mousePosition.X > location.X && mousePosition.X < location.X + closeButtonSize.Width &&
					mousePosition.Y > location.Y && mousePosition.Y < location.Y + closeButtonSize.Height) {
					if(!mouseIsOverCloseButton) {
						mouseIsOverCloseButton = true;
						this.Cursor = Cursors.Hand;
						mustRefresh = true;
					}
				} else {
					if(mouseIsOverCloseButton) {
						mustRefresh = true;
					}
					mouseIsOverCloseButton = false;
					this.Cursor = Cursors.Default;
				}
			}
		}


		private void DrawCloseButton(Graphics g) {
			Bitmap bitmapToDraw = null;
			Point closeButtonLocation = GetCloseButtonLocation();
			Rectangle closeButtonRectangle = new Rectangle(closeButtonLocation, CloseButtonSize);
			// Pressed is shown only while the mouse is both down and over the button; otherwise
			// hover decides between highlighted and normal.
			if(mouseIsOverCloseButton) {
				if(mouseIsDown) {
					bitmapToDraw = PressedCloseBitmap;
				} else {
					bitmapToDraw = HighlightedCloseBitmap;
				}
			} else {
				bitmapToDraw = NormalCloseBitmap;
			}
			if(bitmapToDraw != null) {
				// Drawn at the bitmap's own size at the computed location.
				g.DrawImage(bitmapToDraw, closeButtonLocation.X, closeButtonLocation.Y);
			}
		}

		/// <summary>
		/// Gets the screens of form. This function can be called without handles being created.
		/// </summary>
		public ReadOnlyCollection<Screen> GetScreensOfForm(Form form) {
			List<Screen> screens = new List<Screen>();
			if(Screen.AllScreens.Length == 1) {
				screens.Add(Screen.PrimaryScreen);
			} else {
				// A copy is sorted by left edge. The result runs from the first screen whose right
				// edge reaches form.Left up to the first screen containing the form's right edge,
				// or the last screen if none does. Only X is considered. Example: screens at 0 and
				// 1920, both 1920 wide, form Left 1800, width 400 → start 0, right edge 2200 is in
				// screen 1, so both screens are returned.
				Screen[] sortedScreens = (Screen[])Screen.AllScreens.Clone();
				Array.Sort(sortedScreens,
					delegate(Screen x, Screen y) {
						return x.Bounds.Left.CompareTo(y.Bounds.Left);
					});

				// Find the index of the Screen, which right edge's X-coordinate is greater than the left edge of the form
				int startIndex = 0;
				for(int i = 0; i < sortedScreens.Length; i++) {
					if(form.Left <= sortedScreens[i].Bounds.Left + sortedScreens[i].Bounds.Width) {
						startIndex = i;
						break;
					}
				}

				// Find the index of the Screen, which left edge's X-coordinate is greater than the right edge of the form
				int endIndex = -1;
				for(int i = 0; i < sortedScreens.Length; i++) {
					int rightEdgeOfForm = form.Left + form.Width;
					if(rightEdgeOfForm >= sortedScreens[i].Bounds.Left &&
					   rightEdgeOfForm <= sortedScreens[i].Bounds.Left + sortedScreens[i].Bounds.Width) {
						endIndex = i;
						break;
					}
				}

				// Sanity check
				if(endIndex == -1) {
					endIndex = sortedScreens.Length - 1;
				}

				if(startIndex != endIndex) {
					screens.Add(sortedScreens[startIndex]);
					for(int i = startIndex + 1; i < endIndex; i++) {
						screens.Add(sortedScreens[i]);
					}
					screens.Add(sortedScreens[endIndex]);
				} else {
					screens.Add(sortedScreens[startIndex]);
				}
			}

			return new ReadOnlyCollection<Screen>(screens);
		}

		private Point GetCloseButtonLocation() {
			// The position is based on the client width, so it follows BackgroundImage resizes.
			return new Point(ClientRectangle.Width - closeButtonOffset.X - closeButtonSize.Width,
							 closeButtonOffset.Y);
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion


		#region Windows Form-Designer generated code

		private void InitializeComponent() {
			this.SuspendLayout();
			//
			// AOLayeredForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DemoForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "AOLayeredForm";
			this.ResumeLayout(false);

		}
		#endregion

		public enum FormStartPosition {
			CenterParent = 4,
			CenterScreen = 1,
			Manual = 0,
		}
	}
}
