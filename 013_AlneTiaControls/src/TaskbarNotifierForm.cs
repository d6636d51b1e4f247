/*
 * Shows one notification in a topmost layered window at the bottom right of the primary screen's
 * working area, animated by a timer. Show sets the Appearing state, starts the timer and runs a
 * message loop for the form. On each tick, timer_Tick measures the time since stateStart, moves
 * through Appearing, Visible and Disappearing, calls Apply to slide or fade the window, and closes
 * the form at the end. Mouse moves set the hover flags that painting uses for colours and the
 * selection frame. Mouse-up raises TitleClicked or MessageClicked, and closing stops the timer
 * before raising NotifierClosed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using AlneTia.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// The window AOTaskbarNotifier shows for one message at the bottom right of the screen. It
	/// slides in (or fades in), stays for the visible time and slides (or fades) out; the mouse
	/// over it keeps it visible if the notifier says so.
	/// </summary>
	internal class TaskbarNotifierForm : AOLayeredForm
	{
		/// <summary>
		/// Tick period in milliseconds. Progress is computed from elapsed clock time, so a late
		/// tick does not slow the animation.
		/// </summary>
		private const int TIMER_INTERVAL = 25;

		private AOTaskbarNotifier notifier;
		private TaskbarNotifierMessage message;
		private TaskbarNotifierStates state = TaskbarNotifierStates.Hidden;
		private Timer timer;
		/// <summary>
		/// Time the current state began. SetState sets it, and the Visible case resets only this
		/// field to restart the countdown.
		/// </summary>
		private DateTime stateStart;
		private Rectangle workingArea;
		private bool mouseOverTitle = false;
		private bool mouseOverMessage = false;

		public event TaskbarNotifierEventHandler NotifierClosed;
		public event TaskbarNotifierEventHandler TitleClicked;
		public event TaskbarNotifierEventHandler MessageClicked;

		public TaskbarNotifierForm(AOTaskbarNotifier notifier, TaskbarNotifierMessage message)
		{
			this.notifier = notifier;
			this.message = message;
			((Form)this).StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			TopMost = true;
			ShowCloseButton = true;
			if (notifier.BackgroundBitmap != null)
			{
				BackgroundImage = notifier.BackgroundBitmap;
			}
			else
			{
				BackColor = notifier.BackColor;
				Size = new Size(180, 130);
			}
			workingArea = Screen.PrimaryScreen.WorkingArea;
			// Starts just below the working area, fully hidden, until Apply raises it.
			Left = workingArea.Right - Width;
			Top = workingArea.Bottom;
			timer = new Timer();
			timer.Interval = TIMER_INTERVAL;
			timer.Tick += new EventHandler(timer_Tick);
		}

		/// <summary>
		/// Shows the window and runs its message loop on the calling thread until it is closed.
		/// </summary>
		public new void Show()
		{
			SetState(TaskbarNotifierStates.Appearing);
			ShowInternal(true);
			timer.Start();
			Application.Run(new ApplicationContext(this));
		}

		private void SetState(TaskbarNotifierStates newState)
		{
			state = newState;
			stateStart = DateTime.Now;
		}

		/// <summary>
		/// Moves or fades the window according to its state and the elapsed time.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			double elapsed = (DateTime.Now - stateStart).TotalMilliseconds;
			switch (state)
			{
				case TaskbarNotifierStates.Appearing:
					// Example: FadeInTime 500 and elapsed 250 give shown 0.5. Math.Max(1, …)
					// avoids dividing by zero, so a zero time completes on the next tick.
					double shown = Math.Min(1.0, elapsed / Math.Max(1, notifier.FadeInTime));
					Apply(shown, notifier.FadeIn);
					if (shown >= 1.0)
						SetState(TaskbarNotifierStates.Visible);
					break;
				case TaskbarNotifierStates.Visible:
					// While the mouse stays over the form, the countdown restarts on every tick,
					// so VisibleTime counts from when the mouse leaves.
					if (notifier.KeepVisibleOnMousOver && MouseIsOverForm)
						stateStart = DateTime.Now;
					else if (elapsed >= notifier.VisibleTime)
						SetState(TaskbarNotifierStates.Disappearing);
					break;
				case TaskbarNotifierStates.Disappearing:
					if (notifier.ReShowOnMouseOver && MouseIsOverForm)
					{
						SetState(TaskbarNotifierStates.Visible);
						// Shows the window fully again, using the same slide-or-fade mode as the
						// hiding.
						Apply(1.0, notifier.FadeOut);
						break;
					}
					// Example: FadeOutTime 1000 and elapsed 250 give hidden 0.25, so Apply gets
					// 0.75.
					double hidden = Math.Min(1.0, elapsed / Math.Max(1, notifier.FadeOutTime));
					Apply(1.0 - hidden, notifier.FadeOut);
					if (hidden >= 1.0)
						Close();
					break;
			}
		}

		/// <summary>
		/// Shows the given part (0 to 1) of the window: as opacity when fading, else by sliding it
		/// up from the bottom of the working area.
		/// </summary>
		private void Apply(double part, bool fade)
		{
			if (fade)
			{
				// When fading, the window sits at full height and only the opacity changes. For
				// example, a computed opacity of 200 times 0.5 gives 100, and the byte cast
				// truncates.
				Top = workingArea.Bottom - Height;
				currentOpacityWhileFading = (byte)(calculatedOpacityForLayeredWindow * part);
			}
			else
			{
				// When sliding, Height 130 and part 0.5 put Top 65 pixels above the bottom, so
				// half the window shows at full opacity.
				Top = workingArea.Bottom - (int)(Height * part);
				currentOpacityWhileFading = calculatedOpacityForLayeredWindow;
			}
			PaintForm();
		}

		protected override void PaintAdditionalObjects(Graphics g, Bitmap backgroundBitmap)
		{
			base.PaintAdditionalObjects(g, backgroundBitmap);
			if (notifier.LogoBitmap != null)
				g.DrawImage(notifier.LogoBitmap, notifier.LogoLocation);
			using (Brush titleBrush = new SolidBrush(mouseOverTitle ? notifier.HoverTitleColor : notifier.NormalTitleColor))
				g.DrawString(message.Title, notifier.TitleFont, titleBrush, notifier.TitleRectangle);
			using (Brush messageBrush = new SolidBrush(mouseOverMessage ? notifier.HoverMessageColor : notifier.NormalMessageColor))
				g.DrawString(message.Message, notifier.MessageFont, messageBrush, notifier.MessageRectangle);
			if (notifier.EnableSelectionRectangle && (mouseOverTitle || mouseOverMessage))
			{
				using (Pen pen = new Pen(mouseOverTitle ? notifier.HoverTitleColor : notifier.HoverMessageColor))
				{
					Rectangle r = mouseOverTitle ? notifier.TitleRectangle : notifier.MessageRectangle;
					// DrawRectangle covers Width+1 pixels, so Width+3 from X-2 leaves a 2-pixel
					// margin on every side.
					g.DrawRectangle(pen, r.X - 2, r.Y - 2, r.Width + 3, r.Height + 3);
				}
			}
		}

		protected override void HandleMouseMove(Point mousePosition, out bool mustRefresh)
		{
			base.HandleMouseMove(mousePosition, out mustRefresh);
			bool overTitle = notifier.TitleRectangle.Contains(mousePosition);
			bool overMessage = notifier.MessageRectangle.Contains(mousePosition);
			// Repaints only when the hover state changes, not on every mouse move.
			if (overTitle != mouseOverTitle || overMessage != mouseOverMessage)
			{
				mouseOverTitle = overTitle;
				mouseOverMessage = overMessage;
				Cursor = (overTitle || overMessage) ? Cursors.Hand : Cursors.Default;
				mustRefresh = true;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The title is checked first, so where the rectangles overlap the title wins. Each
			// event fires only when it has a handler.
			if (notifier.TitleRectangle.Contains(e.Location) && TitleClicked != null)
				TitleClicked(this, new TaskbarNotifierEventArgs(message));
			else if (notifier.MessageRectangle.Contains(e.Location) && MessageClicked != null)
				MessageClicked(this, new TaskbarNotifierEventArgs(message));
			base.OnMouseUp(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Stopped first so no tick runs against the closing form.
			timer.Stop();
			base.OnFormClosed(e);
			if (NotifierClosed != null)
				NotifierClosed(this, new TaskbarNotifierEventArgs(message));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
