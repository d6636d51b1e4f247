using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Controls;


namespace AlneTia.Forms
{
	/// <summary>
	/// Splash window with optional fade in and out, status text, progress bar, version and cancel
	/// button.
	/// </summary>
	[Obsolete("Use AOSplashForm")]
	public class AOSplashscreen : System.Windows.Forms.Form
	{
		// Steuerelemente
		private AlneTia.Controls.AOLabel lblStatus;
		protected AlneTia.Controls.AOLabel lblVersion;
		private AlneTia.Controls.AOLabel lblCopyright;
		private AlneTia.Controls.AOLabel lblAdresse;
		private AlneTia.Controls.AOLinkLabel aoLinkLabel1;
		internal AlneTia.Controls.AOProgressBar progressBar;
		private AlneTia.Controls.AOButton btnCancel;
		protected System.Windows.Forms.Panel pnlCopyright;

		// Strukturvariablen Fading
		private bool fadeInAndOut = true;
		/// <summary>
		/// Fade step count. Zero or less skips the stepped fade, so Show jumps straight to full
		/// opacity and closing has no fade.
		/// </summary>
		private int opacitySteps = 50;
		private int opacityStepBreak = 0;
		private Version version = null;
		private Color borderColor = AlneTia.Controls.Globals.DefaultBorderColor;
		private int borderSize;

		private delegate void setOpacityHandler(float opacity);
		
		/// <summary>
		/// Runs only InitializeComponent, so the cancel text, owner lookup and icon from initialize
		/// are not applied. borderSize stays 0, so no border is drawn.
		/// </summary>
		internal AOSplashscreen()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			InitializeComponent();
		}

		#region Konstruktoren
		/// <summary>
		/// Instanziiert ein Splashscreenformular (unabhängig).
		/// </summary>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		public AOSplashscreen(Image backgroundImage, Color borderColor, int borderSize)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(null, null, null, backgroundImage, borderColor, borderSize, false);
		}

		/// <summary>
		/// Instanziiert ein Splashscreenformular (unabhängig).
		/// </summary>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		/// <param name="showCancelButton">Bestimmt, ob das Formular einen Abbruchschalter erhält.</param>
		public AOSplashscreen(Image backgroundImage, Color borderColor, int borderSize, bool showCancelButton)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(null, null, null, backgroundImage, borderColor, borderSize, showCancelButton);
		}

		/// <summary>
		/// Instanziiert ein Splashscreenformular (abhängig).
		/// </summary>
		/// <param name="owner">Das Formular, das das Splashscreenformular besitzt.</param>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		public AOSplashscreen(Form owner, Image backgroundImage, Color borderColor, int borderSize)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(owner, null, null, backgroundImage, borderColor, borderSize, false);
		}

		/// <summary>
		/// Instanziiert ein Splashscreenformular (abhängig).
		/// </summary>
		/// <param name="owner">Das Formular, das das Splashscreenformular besitzt.</param>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		/// <param name="showCancelButton">Bestimmt, ob das Formular einen Abbruchschalter erhält.</param>
		public AOSplashscreen(Form owner, Image backgroundImage, Color borderColor, int borderSize, bool showCancelButton)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(owner, null, null, backgroundImage, borderColor, borderSize, showCancelButton);
		}

		/// <summary>
		/// Instanziiert ein Splashscreenformular (unabhängig).
		/// </summary>
		/// <param name="icon">Das Icon des Dialogs in der Titelleiste.</param>
		/// <param name="caption">Die Beschriftung des Dialogs in der Titelleiste.</param>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		public AOSplashscreen(Icon icon, string caption, Image backgroundImage, Color borderColor, int borderSize)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(null, icon, caption, backgroundImage, borderColor, borderSize, false);
		}

		/// <summary>
		/// Instanziiert ein Splashscreenformular (unabhängig).
		/// </summary>
		/// <param name="icon">Das Icon des Dialogs in der Titelleiste.</param>
		/// <param name="caption">Die Beschriftung des Dialogs in der Titelleiste.</param>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		/// <param name="showCancelButton">Bestimmt, ob das Formular einen Abbruchschalter erhält.</param>
		public AOSplashscreen(Icon icon, string caption, Image backgroundImage, Color borderColor, int borderSize, bool showCancelButton)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(null, icon, caption, backgroundImage, borderColor, borderSize, showCancelButton);
		}

		/// <summary>
		/// Instanziiert ein Splashscreenformular (abhängig).
		/// </summary>
		/// <param name="owner">Das Formular, das das Splashscreenformular besitzt.</param>
		/// <param name="icon">Das Icon des Dialogs in der Titelleiste.</param>
		/// <param name="caption">Die Beschriftung des Dialogs in der Titelleiste.</param>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		public AOSplashscreen(Form owner, Icon icon, string caption, Image backgroundImage, Color borderColor, int borderSize)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(owner, icon, caption, backgroundImage, borderColor, borderSize, false);
		}

		/// <summary>
		/// Instanziiert ein Splashscreenformular (abhängig).
		/// </summary>
		/// <param name="owner">Das Formular, das das Splashscreenformular besitzt.</param>
		/// <param name="icon">Das Icon des Dialogs in der Titelleiste.</param>
		/// <param name="caption">Die Beschriftung des Dialogs in der Titelleiste.</param>
		/// <param name="backgroundImage">Das Hintergrundbild des Splashscreens.</param>
		/// <param name="borderColor">Die Farbe der Rahmenlinien des Splashscreens.</param>
		/// <param name="borderSize">Die Dicke der Rahmenlinien des Splashscreens.</param>
		/// <param name="showCancelButton">Bestimmt, ob das Formular einen Abbruchschalter erhält.</param>
		public AOSplashscreen(Form owner, Icon icon, string caption, Image backgroundImage, Color borderColor, int borderSize, bool showCancelButton)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			initialize(owner, icon, caption, backgroundImage, borderColor, borderSize, showCancelButton);
		}
		#endregion

		#region Initialisierungsmethode
		private void initialize(Form owner, Icon icon, string caption, Image backgroundImage, Color borderColor, int borderSize, bool showCancelButton)
		{
			// 
			// Vom Designer nicht unterstützter Code:
			// 
			InitializeComponent();
			this.btnCancel.Text = Globals.ResourceHandler.GetString("buttonText_Cancel");
			if (owner != null)
			{
				owner.AddOwnedForm(this);
			}
			#region Owner-Versuch
			// Owner-Versuch
			try
			{
				// Control.FromHandle returns null when the process main window is not a Form of
				// this application. Any failure here only skips the fallbacks below.
				Form checkForm = Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as Form;
				// Owner-Versuch
				if (checkForm != null)
				{
					if (owner == null)
					{
						// The main window becomes owner only when no owner was passed. Owned forms
						// stay above their owner and minimize with it.
						checkForm.AddOwnedForm(this);
					}
					if (icon == null)
					{
						icon = checkForm.Icon;
					}
					if (caption == null)
					{
						caption = checkForm.Text;
					}
				}
			}
			catch
			{
			}
			#endregion

			#region Eigenschaften festlegen
			// Icon und Takeinformation auswerten
			if (icon != null)
			{
				// A caption is shown only together with an icon. Without an icon the splash stays
				// out of the taskbar.
				this.Icon = icon;
				this.Text = caption;
			}
			else
			{
				this.ShowInTaskbar = false;
			}

			// Form-Eigenschaften festlegen
			if (backgroundImage != null)
			{
				BackgroundImage = backgroundImage;
				// The window takes the image's size, and controls anchored to the bottom or right
				// move with it.
				ClientSize = backgroundImage.Size;
			}
			this.borderSize = borderSize;
			this.borderColor = borderColor;
			// Runs after ClientSize so the progress bar width is computed from the cancel button's
			// final position.
			ShowCancelButton = showCancelButton;
			#endregion
			this.lblVersion.Text = "Version " +Application.ProductVersion;
		}
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Bestimmt, ob das Formular beim Öffnen ein- und beim schließen ausgeblendet wird.
		/// </summary>
		[Description("Bestimmt, ob das Formular beim Öffnen ein- und beim schließen ausgeblendet wird")]
		public bool FadeInAndOut
		{
			set{fadeInAndOut = value;}
			get{return fadeInAndOut;}
		}

		/// <summary>
		/// Die Anzahl der Schritte, in der die Deckkraft des Formulars beim Aufruf von
		/// <code>Show</code> erhöht und beim Aufruf von <code>Close</code> erniedrigt wird.
		/// </summary>
		[Description("Legt die Anzahl der Schritte fest, in der die Deckkraft des Formulars beim Aufruf von Show erhöht und beim Aufruf von Close erniedrigt wird")]
		public int OpacitySteps 
		{
			set{opacitySteps = value;}
			get{return opacitySteps;}
		}

		/// <summary>
		/// Der Zeitraum in Millisekunden zwischen den einzelnen Schritten
		/// der Einstellung der Deckkraft in <see cref="Show"/> und <see cref="Close"/>.
		/// Default: 0
		/// </summary>
		[Description("Legt die Pause zwischen den einzelnen Schritten der Einstellung der Deckkraft in Show und Close fest (in Millisekunden). Die Voreinstellung ist 0.")]
		public int OpacityStepBreak
		{
			// Fade duration is about OpacitySteps × OpacityStepBreak ms, plus the time each step
			// takes; 50 × 10 gives roughly 500 ms.
			set{opacityStepBreak = value;}
			get{return opacityStepBreak;}
		}

		/// <summary>
		/// Die Versionsnummer der Anwendung.
		/// </summary>
		[Description("Legt die Version der Anwendung fest")]
		public Version Version
		{
			set
			{
				// Null clears the stored version but leaves the label text unchanged.
				if (value != null)
				{
					lblVersion.Text = "Version " + value.ToString();
					// Refresh repaints at once, since the message loop may be blocked during
					// startup.
					lblVersion.Refresh();
				}
				version = value;
			}
			get {return version;}
		}

		/// <summary>
		/// Die Farbe des Rahmens.
		/// </summary>
		[Description("Definiert die Farbe des Rahmens")]
		[Category("Appearance"), DefaultValue(typeof(Color), "176,178,183")]
		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
			set
			{
				borderColor = value;
			}
		}
		
		/// <summary>
		/// Die Breite des Rahmens in Pixeln.
		/// </summary>
		[Description("Legt die Breite des Rahmens fest")]
		public int BorderSize
		{
			get
			{
				return borderSize;
			}
			set
			{
				borderSize = value;
			}
		}
		
		/// <summary>
		/// Ob die Schaltfläche zum Abbrechen sichtbar ist.
		/// </summary>
		[Description("Gibt an, ob der Schalter zum Abbrechen sichtbar ist")]
		[DefaultValue(false)]
		public bool ShowCancelButton
		{
			get
			{
				return btnCancel.Visible;
			}
			set
			{
				btnCancel.Visible = value;
				if (value)
				{
					// With the designer positions (button left 447, width 95, bar left 68),
					// 447-68-5 = 374 px leaves a 5 px gap before the button.
					progressBar.Width = btnCancel.Left - progressBar.Left - 5;
				}
				else
				{
					// Without the button, 447+95-68 = 474 px, so the bar ends where the button's
					// right edge would be.
					progressBar.Width = btnCancel.Left + btnCancel.Width - progressBar.Left;
				}
			}
		}

		/// <summary>
		/// Ob der Copyright-Bereich im Splashscreen angezeigt wird.
		/// </summary>
		[Description("Definiert, ob der Copyright-Bereich sichtbar ist")]
		public bool ShowCopyright
		{
			get
			{
				return pnlCopyright.Visible;
			}
			set
			{
				pnlCopyright.Visible = value;
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Feuert, wenn der Abbruchschalter geklickt wurde.
		/// </summary>
		public event EventHandler Cancel;
		#endregion

		#region öffentliche Methoden
		/// <summary>
		/// Blendet das Splashscreenformular ein.
		/// </summary>
		public new void Show()
		{
			if (fadeInAndOut)
			{
				// Setting opacity to 0 before the window appears avoids a fully opaque flash.
				// Refresh paints the controls before fading starts.
				this.Opacity = 0;
				base.Show();
				base.Refresh();
				// Runs on the calling thread and returns only after the whole fade.
				fadeIn();
			}
			else
			{
				base.Show();
			}
		}

		/// <summary>
		/// Blendet das Splashscreenformular modal ein.
		/// </summary>
		public new void ShowDialog()
		{
			// Splashscreen genau einmal einblenden
			if (fadeInAndOut)
			{
				Opacity = 0;
				// ShowDialog blocks until the form closes, so the fade runs on a background thread
				// that does not keep the process alive.
				ThreadStart threadStart = new ThreadStart(startFadeIn);
				Thread thread = new Thread(threadStart);
				thread.Name = "FadeIn";
				thread.IsBackground = true;
				thread.Start();
			}
			base.ShowDialog();
		}

		/// <summary>
		/// Setzt die Deckkraft des Formulars.
		/// Diese Methode wird für den Zugriff
		/// von einem anderen Thread aus benötigt.
		/// </summary>
		private void setOpacity(float opacity)
		{
			Opacity = opacity;
		}
		
		/// <summary>
		/// Startet den Einblendvorgang, erst nach kurzer Pause.
		/// </summary>
		private void startFadeIn()
		{
			// The pause gives ShowDialog time to create the window handle that Invoke needs.
			Thread.Sleep(50);
			try
			{
				fadeIn();
			}
			catch (ObjectDisposedException)
			{
				// Form was closed before the fade finished.
			}
			catch (InvalidOperationException)
			{
				// Window handle no longer exists.
			}
		}

		/// <summary>
		///	Blendet das Formular von der Deckkraft 0 auf 1 ein.
		///	<ul>
		///	<li>Die Schrittzahl ist in <code>opacitySteps</code> gespeichert.</li>
		///	<li>Die Pause zwischen den Schritten ist in <code>opacityStepBreak</code> gespeichert.</li>
		///	</ul>
		/// </summary>
		private void fadeIn()
		{
			setOpacityHandler setter = new setOpacityHandler(setOpacity);
			// Opacity runs 0, 1/steps, … (steps-1)/steps, and is then set to exactly 1. With 50
			// steps that is 0, 0.02, … 0.98, 1.
			for (int i = 0; i < opacitySteps; i++)
			{
				// die neue Deckkraft
				float opacity = (float)i / opacitySteps;
				// stellt sicher, dass alles synchronisiert passiert
				if (InvokeRequired)
				{
					// On the fade thread started by ShowDialog, Opacity must be set on the UI
					// thread.
					Invoke(setter, new Object[]{opacity});
				}
				else
				{
					Opacity = opacity;
				}
				// Wartezeit
				if (opacityStepBreak > 0)
				{
					Thread.Sleep(opacityStepBreak);
				}
			}
			// Also reached on the UI thread, where Invoke runs the setter directly.
			Invoke(setter, new Object[]{1});
		}

		/// <summary>
		/// Schließt das Splashscreenformular.
		/// </summary>
		public new void Close()
		{
			base.Close();
		}

		/// <summary>
		/// Setzt den Statustext im Splashscreenformular.
		/// </summary>
		public void SetStatus(string newStatus)
		{
			lblStatus.Text = newStatus;
			lblStatus.Refresh();
		}

		/// <summary>
		/// Setzt den Zustand der Fortschrittsanzeige.
		/// </summary>
		public void SetProgressValue(int percent)
		{
			if (!progressBar.Visible)
				progressBar.Visible = true;
			progressBar.Percent = percent;
			progressBar.Refresh();
			// DoEvents pumps messages, so a Cancel click can be handled while startup work runs
			// between progress updates.
			Application.DoEvents();
		}

		/// <summary>
		/// Setzt den Text in der Fortschrittsanzeige.
		/// </summary>
		public void SetProgressText(string text)
		{
			if (!progressBar.Visible)
				progressBar.Visible = true;
			progressBar.Text = text;
			progressBar.Refresh();
		}

		/// <summary>
		/// Verbirgt die Fortschrittsanzeige.
		/// </summary>
		public void HideProgress()
		{
			progressBar.Visible = false;
		}
		#endregion

		#region Ereignisse
		private void aoLinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("IExplore","http://www.vendor.example");
		}

		private void AOSplashscreen_Load(object sender, System.EventArgs e)
		{
			// Load fills the version from ProductVersion only when Version was not set before
			// showing.
			if (version == null)
			{
				Version = new Version(Application.ProductVersion);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Only raises Cancel; closing the splash is left to the handler.
			if (Cancel != null) Cancel(this, new EventArgs());
		}
		#endregion

		#region überschriebene Methoden
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (borderSize > 0)
			{
				using (Pen pen = new Pen(borderColor, borderSize))
				{
					// The pen is centered on the line, so the rectangle is inset by half its
					// width. With borderSize 4 it is drawn at (2,2) with size W-4 × H-4, covering
					// the outer 4 px on every edge.
					e.Graphics.DrawRectangle(pen,
						borderSize/2,
						borderSize/2,
						ClientRectangle.Width - borderSize,
						ClientRectangle.Height - borderSize
						);
				}
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (fadeInAndOut && !e.Cancel)
			{
				// Blocks the UI thread for the whole fade. Opacity falls from 1 down to 1/steps
				// before the window closes.
				for (int i = opacitySteps; i > 0; i--)
				{
					Opacity = (float)i / opacitySteps;
					if (opacityStepBreak > 0)
					{
						Thread.Sleep(opacityStepBreak);
					}
				}
			}
		}

		protected override void Dispose( bool disposing ){
			base.Dispose( disposing );
		} 
		#endregion

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlCopyright = new System.Windows.Forms.Panel();
			this.aoLinkLabel1 = new AlneTia.Controls.AOLinkLabel();
			this.lblAdresse = new AlneTia.Controls.AOLabel();
			this.lblCopyright = new AlneTia.Controls.AOLabel();
			this.lblVersion = new AlneTia.Controls.AOLabel();
			this.btnCancel = new AlneTia.Controls.AOButton();
			this.lblStatus = new AlneTia.Controls.AOLabel();
			this.progressBar = new AlneTia.Controls.AOProgressBar();
			this.pnlCopyright.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlCopyright
			// 
			this.pnlCopyright.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.pnlCopyright.BackColor = System.Drawing.Color.Transparent;
			this.pnlCopyright.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.aoLinkLabel1,
																					   this.lblAdresse,
																					   this.lblCopyright,
																					   this.lblVersion});
			this.pnlCopyright.Location = new System.Drawing.Point(68, 288);
			this.pnlCopyright.Name = "pnlCopyright";
			this.pnlCopyright.Size = new System.Drawing.Size(376, 40);
			this.pnlCopyright.TabIndex = 6;
			// 
			// aoLinkLabel1
			// 
			this.aoLinkLabel1.Cursor = System.Windows.Forms.Cursors.Default;
			this.aoLinkLabel1.LinkColor = System.Drawing.Color.DarkBlue;
			this.aoLinkLabel1.Location = new System.Drawing.Point(168, 24);
			this.aoLinkLabel1.Name = "aoLinkLabel1";
			this.aoLinkLabel1.Prefix = null;
			this.aoLinkLabel1.Size = new System.Drawing.Size(200, 23);
			this.aoLinkLabel1.Suffix = null;
			this.aoLinkLabel1.TabIndex = 4;
			this.aoLinkLabel1.Text = "www.vendor.example";
			this.aoLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aoLinkLabel1_LinkClicked);
			// 
			// lblAdresse
			// 
			this.lblAdresse.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
			this.lblAdresse.Image = null;
			this.lblAdresse.Location = new System.Drawing.Point(0, 24);
			this.lblAdresse.Name = "lblAdresse";
			this.lblAdresse.Prefix = null;
			this.lblAdresse.Size = new System.Drawing.Size(184, 16);
			this.lblAdresse.Suffix = null;
			this.lblAdresse.TabIndex = 3;
			this.lblAdresse.Text = "Musterweg 1 | 12345 Musterstadt |";
			// 
			// lblCopyright
			// 
			this.lblCopyright.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
			this.lblCopyright.Image = null;
			this.lblCopyright.Location = new System.Drawing.Point(72, 8);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Prefix = null;
			this.lblCopyright.Size = new System.Drawing.Size(300, 16);
			this.lblCopyright.Suffix = null;
			this.lblCopyright.TabIndex = 2;
			this.lblCopyright.Text = "| Copyright Sample Vendor Ltd";
			// 
			// lblVersion
			// 
			this.lblVersion.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
			this.lblVersion.Image = null;
			this.lblVersion.Location = new System.Drawing.Point(0, 8);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Prefix = null;
			this.lblVersion.Size = new System.Drawing.Size(72, 16);
			this.lblVersion.Suffix = null;
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "Version 0.0.0.0";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.ButtonSize = AlneTia.Controls.AOButtonSizes.Small;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.IconForNormalDisabledState = null;
			this.btnCancel.IconForNormalState = null;
			this.btnCancel.IconForPressedDisabledState = null;
			this.btnCancel.IconForPressedState = null;
			this.btnCancel.Location = new System.Drawing.Point(447, 223);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 28);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblStatus.Image = null;
			this.lblStatus.Location = new System.Drawing.Point(68, 256);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Prefix = null;
			this.lblStatus.Size = new System.Drawing.Size(492, 16);
			this.lblStatus.Suffix = null;
			this.lblStatus.TabIndex = 0;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.progressBar.Location = new System.Drawing.Point(68, 226);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(472, 20);
			this.progressBar.TabIndex = 5;
			this.progressBar.TabStop = false;
			this.progressBar.Value = 0;
			this.progressBar.Visible = false;
			// 
			// AOSplashscreen
			// 
			this.BackColor = System.Drawing.Color.FromArgb(192, 205, 215);
			this.ClientSize = new System.Drawing.Size(570, 345);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.pnlCopyright,
																		  this.lblStatus,
																		  this.progressBar});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "AOSplashscreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AlneTia";
			this.Load += new System.EventHandler(this.AOSplashscreen_Load);
			this.pnlCopyright.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
