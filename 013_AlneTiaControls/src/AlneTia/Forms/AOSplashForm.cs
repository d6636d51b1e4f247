using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

using AlneTia.Controls;

namespace AlneTia.Forms
{
	/// <summary>
	/// Splash window on a layered form: the background bitmap with the copyright lines (and their
	/// hyperlink), the hotline numbers and optionally the version drawn onto it. It can fade in
	/// when shown and fade out when closed. Successor of AOSplashscreen.
	/// </summary>
	public class AOSplashForm : AOLayeredForm
	{
		#region constants
		private const int TEXT_MARGIN = 20;
		private const int LINE_HEIGHT = 14;
		/// <summary>
		/// Milliseconds per fade step: the default 500 ms fade runs as 20 steps of 25 ms.
		/// </summary>
		private const int FADE_STEP_TIME = 25;
		#endregion

		#region fields
		/// <summary>
		/// True while the constructor runs; derived forms skip their own drawing until then.
		/// </summary>
		protected bool initializing = true;

		private CopyrightInfo copyrightInfo;
		private HotlineInfo hotlineInfo;
		private bool fadeInAndOut = true;
		private int fadeInTime = 500;
		private int fadeOutTime = 500;
		private bool showVersionLabel = true;
		/// <summary>
		/// Stays empty until a paint draws a hyperlink; an empty rectangle contains no point, so
		/// hover and click do nothing before that.
		/// </summary>
		private RectangleF hyperlinkRectangle = RectangleF.Empty;
		private bool mouseIsOverHyperlink = false;
		/// <summary>
		/// Set by ShowDialog and cleared by OnShown, so the deferred fade-in runs only once.
		/// </summary>
		private bool fadeInOnShown = false;
		#endregion

		#region constructor
		public AOSplashForm(Bitmap backgroundImage, Form owner, AOLayeredForm.FormStartPosition startPosition, CopyrightInfo copyrightInfo, HotlineInfo hotlineInfo)
		{
			this.copyrightInfo = copyrightInfo;
			this.hotlineInfo = hotlineInfo;
			// The position is computed by AOLayeredForm.StartPosition; the window itself is placed
			// manually.
			((Form)this).StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			if (owner != null)
			{
				Owner = owner;
			}
			BackgroundImage = backgroundImage;
			StartPosition = (System.Windows.Forms.FormStartPosition)startPosition;
			// Cleared only after every field is set, so derived drawing sees a fully built form.
			initializing = false;
		}
		#endregion

		#region properties
		[Description("Bestimmt, ob das Formular beim Öffnen ein- und beim Schließen ausgeblendet wird")]
		[DefaultValue(true)]
		public bool FadeInAndOut
		{
			get { return fadeInAndOut; }
			set { fadeInAndOut = value; }
		}

		[Description("Die Dauer des Einblendens in Millisekunden")]
		[DefaultValue(500)]
		public int FadeInTime
		{
			get { return fadeInTime; }
			set { fadeInTime = value; }
		}

		[Description("Die Dauer des Ausblendens in Millisekunden")]
		[DefaultValue(500)]
		public int FadeOutTime
		{
			get { return fadeOutTime; }
			set { fadeOutTime = value; }
		}

		[Description("Bestimmt, ob die Versionsnummer der Anwendung angezeigt wird")]
		[DefaultValue(true)]
		public bool ShowVersionLabel
		{
			get { return showVersionLabel; }
			set
			{
				showVersionLabel = value;
				// A hidden form is not repainted here; the new value takes effect at its next
				// paint.
				if (Visible)
					PaintForm();
			}
		}
		#endregion

		#region show and close
		/// <summary>
		/// Shows the form; with FadeInAndOut it fades in before the call returns.
		/// </summary>
		public new void Show()
		{
			if (fadeInAndOut)
			{
				// The alpha is zeroed before the window appears, so the form does not flash at
				// full opacity before the fade starts.
				currentOpacityWhileFading = 0;
				ShowInternal(false);
				PaintForm();
				// Runs on the calling thread with sleeps, so Show returns about fadeInTime
				// milliseconds later.
				Fade(0, calculatedOpacityForLayeredWindow, fadeInTime);
			}
			else
			{
				ShowInternal(true);
			}
		}

		/// <summary>
		/// Shows the form modal; with FadeInAndOut it fades in once it is on screen.
		/// </summary>
		public new void ShowDialog()
		{
			ShowDialog(null);
		}

		public new void ShowDialog(IWin32Window owner)
		{
			if (fadeInAndOut)
			{
				currentOpacityWhileFading = 0;
				PaintForm();
				// ShowDialog does not return until the form closes, so the fade cannot follow it
				// here and is handed to OnShown.
				fadeInOnShown = true;
				((Form)this).ShowDialog(owner);
			}
			else
			{
				base.ShowDialog(owner);
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (fadeInOnShown)
			{
				fadeInOnShown = false;
				Fade(0, calculatedOpacityForLayeredWindow, fadeInTime);
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// The fade is skipped when a closing handler cancelled, or when the form is hidden or
			// has fading turned off.
			if (!e.Cancel && fadeInAndOut && Visible)
			{
				Fade(currentOpacityWhileFading, 0, fadeOutTime);
			}
		}

		/// <summary>
		/// Steps the window alpha from one value to the other within the given time, on the
		/// calling thread.
		/// </summary>
		private void Fade(byte from, byte to, int time)
		{
			// For time 500, steps = 20; for a time below 25, including 0, a single step jumps
			// straight to the target.
			int steps = Math.Max(1, time / FADE_STEP_TIME);
			for (int i = 1; i <= steps; i++)
			{
				// The step is interpolated in integers and ends exactly at the target: from 0 to
				// 255 in 20 steps, step 1 gives 12 and step 20 gives 255.
				currentOpacityWhileFading = (byte)(from + (to - from) * i / steps);
				PaintForm();
				// The remainder is dropped, so for time 510 each sleep is 25 ms and the fade takes
				// 500 ms.
				Thread.Sleep(time / steps);
			}
		}
		#endregion

		#region painting
		protected override void PaintAdditionalObjects(Graphics g, Bitmap backgroundBitmap)
		{
			base.PaintAdditionalObjects(g, backgroundBitmap);
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			Font font = Globals.DefaultFont;
			Font boldFont = Globals.DefaultBoldFont;

			using (Brush brush = new SolidBrush(Globals.DefaultLabelForeColor))
			{
				#region copyright (bottom left)
				if (copyrightInfo != null)
				{
					string[] lines = new string[] { copyrightInfo.Line1, copyrightInfo.Line2, copyrightInfo.Line3, copyrightInfo.Line4 };
					// Five rows are reserved: four lines plus the hyperlink. With a bitmap height
					// of 300, lines start at y 210, 224, 238 and 252, and the link is drawn at
					// 266. Empty lines still use their row.
					float y = backgroundBitmap.Height - TEXT_MARGIN - (lines.Length + 1) * LINE_HEIGHT;
					foreach (string line in lines)
					{
						if (!string.IsNullOrEmpty(line))
							g.DrawString(line, font, brush, TEXT_MARGIN, y);
						y += LINE_HEIGHT;
					}
					string hyperlink = copyrightInfo.Hyperlink;
					if (!string.IsNullOrEmpty(hyperlink))
					{
						using (Font linkFont = new Font(font, FontStyle.Underline))
						using (Brush linkBrush = new SolidBrush(mouseIsOverHyperlink ? copyrightInfo.HighlightedHyperlinkColor : Globals.DefaultLabelForeColor))
						{
							SizeF size = g.MeasureString(hyperlink, linkFont);
							// Recorded on each paint so the hit tests use the link's current size
							// and place.
							hyperlinkRectangle = new RectangleF(TEXT_MARGIN, y, size.Width, size.Height);
							g.DrawString(hyperlink, linkFont, linkBrush, TEXT_MARGIN, y);
						}
					}
				}
				#endregion

				#region hotline (bottom right)
				if (hotlineInfo != null)
				{
					string[] lines = new string[] { hotlineInfo.CustomerServiceHotlineCaption, hotlineInfo.CustomerServiceHotlineTelephone, hotlineInfo.TechnicalHotlineCaption, hotlineInfo.TechnicalHotlineTelephone };
					using (StringFormat format = new StringFormat())
					{
						format.Alignment = StringAlignment.Far;
						float y = backgroundBitmap.Height - TEXT_MARGIN - lines.Length * LINE_HEIGHT;
						for (int i = 0; i < lines.Length; i++)
						{
							if (!string.IsNullOrEmpty(lines[i]))
								g.DrawString(lines[i], i % 2 == 0 ? font : boldFont, brush, backgroundBitmap.Width - TEXT_MARGIN, y, format);
							y += LINE_HEIGHT;
						}
					}
				}
				#endregion

				if (showVersionLabel)
				{
					g.DrawString("Version " + Application.ProductVersion, font, brush, TEXT_MARGIN, TEXT_MARGIN);
				}
			}
		}
		#endregion

		#region hyperlink
		protected override void HandleMouseMove(Point mousePosition, out bool mustRefresh)
		{
			base.HandleMouseMove(mousePosition, out mustRefresh);
			// mustRefresh is raised only when the hover state flips, which redraws the link in its
			// new colour and avoids repainting on every move.
			bool overHyperlink = hyperlinkRectangle.Contains(mousePosition);
			if (overHyperlink != mouseIsOverHyperlink)
			{
				mouseIsOverHyperlink = overHyperlink;
				Cursor = overHyperlink ? Cursors.Hand : Cursors.Default;
				mustRefresh = true;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (copyrightInfo != null && hyperlinkRectangle.Contains(e.Location))
			{
				string url = copyrightInfo.Hyperlink;
				try
				{
					Process.Start(url.Contains("://") ? url : "http://" + url);
				}
				catch (Exception ex)
				{
					AOMessageDialog.ShowError(url, ex.Message);
				}
			}
		}
		#endregion
	}
}
