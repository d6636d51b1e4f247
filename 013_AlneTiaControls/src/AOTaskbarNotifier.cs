/*
 * Shows queued notification messages one at a time in popup forms, driven by a background worker
 * thread. AddMessage puts a message in a shared queue and starts the worker if none is running.
 * The worker takes the oldest message, creates a TaskbarNotifierForm for it, copies the
 * close-button settings onto the form and hooks its events, and then polls until the form's closed
 * event clears the showing flag. The queue object also serves as the lock for the worker-thread
 * field, so adding a message and the worker stopping cannot overlap. Clicks on title or message
 * start a configured process, or else raise a public event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using AlneTia.Controls.Resources;
using AlneTia.Forms;

namespace AlneTia.Controls
{
	public class AOTaskbarNotifier : System.ComponentModel.Component
	{
		#region Private Fields

		/// <summary>
		/// Messages wait here in first-in-first-out order until the worker dequeues them. Every
		/// access is inside lock(messageQueue), and the same lock also guards notifyThread.
		/// </summary>
		private Queue<TaskbarNotifierMessage> messageQueue = new Queue<TaskbarNotifierMessage>();

		private Thread notifyThread;
		/// <summary>
		/// The worker sets this to true when it shows a form, and taskbarNotifierForm_Closed sets
		/// it back to false. While it is true, the worker only sleeps and checks it again, which
		/// keeps one popup on screen at a time.
		/// </summary>
		private bool showingMessage = false;

		#endregion


		#region Public Properties

		private Bitmap backgroundBitmap;

		[Description("Gibt das Bitmap an das im Hintergrund angezeigt wird")]
		public Bitmap BackgroundBitmap
		{
			get { return backgroundBitmap; }
			set
			{
				if (value == null) throw new ArgumentNullException("BackgroundBitmap must not be null");
				// Only 32-bit ARGB bitmaps pass this check. Any other pixel format throws, even
				// when the image is otherwise valid.
				if (value.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb) throw new ArgumentException("BackgroundBitmap must be a bitmap with 32 BPP and alpha canal");
				backgroundBitmap = value;
			}
		}

		private Bitmap logoBitmap;

		[Description("Gibt das Bitmap an, das im oberen Bereich des Notifier als Logo angezeigt wird")]
		public Bitmap LogoBitmap
		{
			get { return logoBitmap; }
			set { logoBitmap = value; }
		}

		private Point logoLocation = new Point(22, 115);

		[Description("Gibt die Position des Logo-Bitmap an")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(typeof(Point), "22, 115")]
		[System.ComponentModel.Browsable(false)]
		public Point LogoLocation
		{
			get { return logoLocation; }
			set { logoLocation = value; }
		}

		private Color backColor = Color.White;

		[Description("Die Hintergrundfarbe (falls kein Hintergrundbild verwendet wird)")]
		[DefaultValue(typeof(Color), "White")]
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		private Bitmap normalCloseBitmap;

		[Description("Gibt das Bitmap an, das für den Schließen-Schalter im normalen Zustand verwendet wird")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public Bitmap NormalCloseBitmap
		{
			get { return normalCloseBitmap; }
			set
			{
				if (value == null) throw new ArgumentException("NormalCloseBitmap must not be null");
				normalCloseBitmap = value;
			}
		}

		private Bitmap highlightedCloseBitmap;

		[Description("Gibt das Bitmap an, das für den Schließen-Schalter im hervorgehobenen Zustand verwendet wird")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public Bitmap HighlightedCloseBitmap
		{
			get { return highlightedCloseBitmap; }
			set
			{
				if (value == null) throw new ArgumentException("HighlightedCloseBitmap must not be null");
				highlightedCloseBitmap = value;
			}
		}

		private Bitmap pressedCloseBitmap;

		[Description("Gibt das Bitmap an, das für den Schließen-Schalter im betätigten Zustand verwendet wird")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public Bitmap PressedCloseBitmap
		{
			get { return pressedCloseBitmap; }
			set
			{
				if (value == null) throw new ArgumentException("PressedCloseBitmap must not be null");
				pressedCloseBitmap = value;
			}
		}

		/// <summary>
		/// Per its description, this offset is measured from the right edge, so with the defaults
		/// the 11x11 button starts 21 pixels in from the right and 6 pixels down.
		/// </summary>
		private Point closeButtonOffset = new Point(21, 6);

		[Description("Gibt den Offset des Schließen-Schalters relativ zum rechten Rand an")]
		[DefaultValue(typeof(Point), "21, 6")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public Point CloseButtonOffset
		{
			get { return closeButtonOffset; }
			set { closeButtonOffset = value; }
		}

		private Size closeButtonSize = new Size(11, 11);

		[Description("Gibt die Größe des Schließen-Schalters an")]
		[DefaultValue(typeof(Size), "11, 11")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public Size CloseButtonSize
		{
			get { return closeButtonSize; }
			set { closeButtonSize = value; }
		}

		private Font titleFont = new Font("Tahoma", 10, FontStyle.Bold);

		[Description("Die Schriftart für den Titel")]
		[DefaultValue(typeof(Font), "Tahoma; 10pt; style=Bold")]
		public Font TitleFont
		{
			get { return titleFont; }
			set { titleFont = value; }
		}

		private Font messageFont = new Font("Tahoma", 8, FontStyle.Bold);

		[Description("Die Schriftart für die Nachricht")]
		[DefaultValue(typeof(Font), "Tahoma; 8pt; style=Bold")]
		public Font MessageFont
		{
			get { return messageFont; }
			set { messageFont = value; }
		}

		private Color normalTitleColor = Color.Black;

		[Description("Gibt die normale Titelfarbe an")]
		[DefaultValue(typeof(Color), "Black")]
		public Color NormalTitleColor
		{
			get { return normalTitleColor; }
			set { normalTitleColor = value; }
		}

		private Color hoverTitleColor = Color.Navy;

		[Description("Gibt die Titelfarbe beim Überfahren mit der Maus an")]
		[DefaultValue(typeof(Color), "Navy")]
		public Color HoverTitleColor
		{
			get { return hoverTitleColor; }
			set { hoverTitleColor = value; }
		}

		private Color normalMessageColor = Color.Black;

		[Description("Gibt die normale Farbe der Nachricht an")]
		[DefaultValue(typeof(Color), "Black")]
		public Color NormalMessageColor
		{
			get { return normalMessageColor; }
			set { normalMessageColor = value; }
		}

		private Color hoverMessageColor = Color.Navy;

		[Description("Gibt die Farbe der Nachricht beim Überfahren mit der Maus an")]
		[DefaultValue(typeof(Color), "Navy")]
		public Color HoverMessageColor
		{
			get { return hoverMessageColor; }
			set { hoverMessageColor = value; }
		}

		private bool keepVisibleOnMouseOver = true;

		[Description("Gibt an, ob das Formular sichtbar bleiben soll wenn die Maus darüber liegt")]
		[DefaultValue(true)]
		public bool KeepVisibleOnMousOver
		{
			get { return keepVisibleOnMouseOver; }
			set { keepVisibleOnMouseOver = value; }
		}

		private bool reShowOnMouseOver = true;

		[Description("Gibt an ob das Fenster wieder aufklappt wenn die Maus darüberfährt")]
		[DefaultValue(true)]
		public bool ReShowOnMouseOver
		{
			get { return reShowOnMouseOver; }
			set { reShowOnMouseOver = value; }
		}

		private Rectangle titleRectangle = new Rectangle(20, 25, 135, 24);

		[Description("Gibt das Rechteck an, in dem der Titel ausgegeben wird")]
		[DefaultValue(typeof(Rectangle), "20, 25, 135, 24")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public Rectangle TitleRectangle
		{
			get { return titleRectangle; }
			set { titleRectangle = value; }
		}

		private Rectangle messageRectangle = new Rectangle(20, 54, 135, 40);

		[Description("Gibt das Rechteck an, in dem die Nachricht ausgegeben wird")]
		[DefaultValue(typeof(Rectangle), "20, 54, 135, 40")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public Rectangle MessageRectangle
		{
			get { return messageRectangle; }
			set { messageRectangle = value; }
		}

		private bool enableSelectionRectangle = true;

		[Description("Gibt an, ob die Nachricht bei einer Mausberührung in einem Rechteck angezeigt wird")]
		[DefaultValue(true)]
		public bool EnableSelectionRectangle
		{
			get { return enableSelectionRectangle; }
			set { enableSelectionRectangle = value; }
		}

		private int fadeInTime = 1000;

		[Description("Gibt die Millisekunden an, die das Formular zum Einblenden benötigt")]
		[DefaultValue(1000)]
		public int FadeInTime
		{
			get { return fadeInTime; }
			set { fadeInTime = value; }
		}

		private int visibleTime = 5000;

		[Description("Gibt die Millisekunden an, die das Formular sichtbar ist")]
		[DefaultValue(5000)]
		public int VisibleTime
		{
			get { return visibleTime; }
			set { visibleTime = value; }
		}

		private int fadeOutTime = 1000;

		[Description("Gibt die Millisekunden an, die das Formular zum Ausblenden benötigt")]
		[DefaultValue(1000)]
		public int FadeOutTime
		{
			get { return fadeOutTime; }
			set { fadeOutTime = value; }
		}

		private bool fadeIn = false;

		[Description("Gibt an, ob der Notifier eingeblendet wird. Bei false wird der Notifier in den Bildschirm geschoben")]
		[DefaultValue(false)]
		public bool FadeIn
		{
			get { return fadeIn; }
			set { fadeIn = value; }
		}

		private bool fadeOut = false;

		[Description("Gibt an, ob der Notifier ausgeblendet wird. Bei false wird der Notifier aus dem Bildschirm heraus geschoben")]
		[DefaultValue(false)]
		public bool FadeOut
		{
			get { return fadeOut; }
			set { fadeOut = value; }
		}

		[Description("Gibt an, ob der Notifier ein- und ausgeblendet wird. Bei false wird der Notifier in den Bildschirm und heraus geschoben")]
		[DefaultValue(false)]
		public bool FadeInAndOut
		{
			// This reads true only when both flags are set. For example, FadeIn=true and
			// FadeOut=false reads false, and then writing false here also clears FadeIn.
			get { return fadeIn && fadeOut; }
			set
			{
				fadeIn = value;
				fadeOut = value;
			}
		}

		#endregion


		#region Construction

		public AOTaskbarNotifier()
		{
			// The background and logo go straight into the fields, so the BackgroundBitmap
			// setter's pixel-format check does not run on the resource image. The three
			// close-button images go through their setters, which throw if a resource comes back
			// null.
			this.backgroundBitmap = Images_AOTaskbarNotifier.Background;
			this.logoBitmap = Images_AOTaskbarNotifier.Logo;
			this.NormalCloseBitmap = Images_AOTaskbarNotifier.CloseButtonNormal;
			this.HighlightedCloseBitmap = Images_AOTaskbarNotifier.CloseButtonMouseOver;
			this.PressedCloseBitmap = Images_AOTaskbarNotifier.CloseButtonPressed;
		}

		#endregion


		#region Events

		public delegate TaskbarNotifierMessage AddMessageHandler(TaskbarNotifierMessage message);

		public event TaskbarNotifierEventHandler TitleClicked = null;
		/// <summary>
		/// This is protected, so derived classes can raise the event too. Subscribers get the
		/// clicked message wrapped in TaskbarNotifierEventArgs, with this component as the sender.
		/// </summary>
		protected void OnTitleClicked(TaskbarNotifierMessage message)
		{
			if (TitleClicked != null) TitleClicked(this, new TaskbarNotifierEventArgs(message));
		}

		public event TaskbarNotifierEventHandler MessageClicked = null;
		protected void OnMessageClicked(TaskbarNotifierMessage message)
		{
			if (MessageClicked != null) MessageClicked(this, new TaskbarNotifierEventArgs(message));
		}

		/// <summary>
		/// The form's title click comes here. If the message has a TitleProcessStartInfo, that
		/// process is started and the public TitleClicked event is not raised. Only messages
		/// without one reach subscribers.
		/// </summary>
		private void taskbarNotifierForm_TitleClicked(object sender, TaskbarNotifierEventArgs e)
		{
			if (e.Message.TitleProcessStartInfo != null)
			{
				try
				{
					System.Diagnostics.Process.Start(e.Message.TitleProcessStartInfo);
				}
				catch (Exception ex)
				{
                    // If the process fails to start, an error dialog replaces the exception. Its
                    // text is a resource string formatted with the file name and the exception
                    // message, so nothing is thrown back to the form.
                    AOMessageDialog.ShowError(Globals.ResourceHandler.GetString("title_TaskbarNotifierMessages"),
                        Globals.ResourceHandler.GetString("error_CannotStartProcess",
                            e.Message.TitleProcessStartInfo.FileName, ex.Message));
				}
			}
			else OnTitleClicked(e.Message);
		}

		/// <summary>
		/// This works like the title handler but reads MessageProcessStartInfo and, when that is
		/// null, raises MessageClicked.
		/// </summary>
		private void taskbarNotifierForm_MessageClicked(object sender, TaskbarNotifierEventArgs e)
		{
			if (e.Message.MessageProcessStartInfo != null)
			{
				try
				{
					System.Diagnostics.Process.Start(e.Message.MessageProcessStartInfo);
				}
				catch (Exception ex)
				{
                    AOMessageDialog.ShowError(Globals.ResourceHandler.GetString("title_TaskbarNotifierMessages"),
                        Globals.ResourceHandler.GetString("error_CannotStartProcess",
                            e.Message.MessageProcessStartInfo.FileName, ex.Message));
				}
			}
			else OnMessageClicked(e.Message);
		}

		/// <summary>
		/// Clearing the flag is the only way the worker moves on. If a form never raises
		/// NotifierClosed, later messages stay in the queue.
		/// </summary>
		private void taskbarNotifierForm_Closed(object sender, TaskbarNotifierEventArgs e)
		{
			showingMessage = false;
		}

		#endregion


		#region Public Members

		/// <summary>
		/// Callers may run on any thread. Enqueuing and the thread check each take the lock, so a
		/// message added while the worker is stopping is either dequeued by that worker or makes
		/// this call start a new one.
		/// </summary>
		public void AddMessage(TaskbarNotifierMessage message)
		{
			lock (messageQueue)
			{
				messageQueue.Enqueue(message);
			}

			StartNotifyThreadIfNecessary();
		}

		#endregion


		#region Helper Methods

		private void StartNotifyThreadIfNecessary()
		{
			// A new thread is started only when none exists or the existing one has ended. The
			// worker clears the field under the same lock when it decides to stop.
			lock (messageQueue)
			{
				// The worker sets the field to null before it leaves its loop, so a thread that is
				// still finishing has already given up its slot and a new one can start at once.
				if (notifyThread == null || !notifyThread.IsAlive)
				{
					notifyThread = new Thread(new ThreadStart(HandleMessages));
					// As a background thread, the worker does not keep the process alive at exit,
					// and any messages still queued are then dropped.
					notifyThread.IsBackground = true;
					notifyThread.Priority = ThreadPriority.Lowest;

					notifyThread.Start();
				}
			}
		}

		/// <summary>
		/// This loops until it finds the queue empty while no form is showing. Each pass that finds
		/// a form still open sleeps 200 ms and checks again.
		/// </summary>
		private void HandleMessages()
		{
			while (true)
			{
				if (!showingMessage)
				{
					// There is a message to show and currently no messsage is shown...
					TaskbarNotifierMessage message = null;
					lock (messageQueue)
					{
						// An empty queue here ends the loop.
						if (messageQueue.Count > 0)
						{
							message = messageQueue.Dequeue();
						}
						else
						{
							// Clearing the field while still holding the lock means that any
							// AddMessage after this point finds no thread and starts a fresh one.
							// Without this, the message could sit in the queue until the next
							// AddMessage call.
							notifyThread = null;
							break;
						}
					}

					// Display the message...
					this.showingMessage = true;
					// The form is created and shown on this worker thread and is handed the
					// component itself as well as the message. Only the close-button settings
					// below are copied onto the form explicitly.
					TaskbarNotifierForm notifierForm = new TaskbarNotifierForm(this, message);

					notifierForm.CloseButtonOffset = this.CloseButtonOffset;
					notifierForm.NormalCloseBitmap = this.NormalCloseBitmap;
					notifierForm.HighlightedCloseBitmap = this.HighlightedCloseBitmap;
					notifierForm.PressedCloseBitmap = this.PressedCloseBitmap;
					notifierForm.CloseButtonSize = this.CloseButtonSize;

					// These handlers run for each form, and a new set is attached to every form
					// the worker creates.
					notifierForm.NotifierClosed += new TaskbarNotifierEventHandler(taskbarNotifierForm_Closed);
					notifierForm.TitleClicked += new TaskbarNotifierEventHandler(taskbarNotifierForm_TitleClicked);
					notifierForm.MessageClicked += new TaskbarNotifierEventHandler(taskbarNotifierForm_MessageClicked);
					notifierForm.Show();
					// Short pause after showing the form.
					Thread.Sleep(200);
				}
				// This is the polling interval. After a form is shown the loop sleeps 200 ms twice
				// before the next check, so at least 400 ms pass between showing one form and
				// noticing it has closed.
				Thread.Sleep(200);
			}
		}

		#endregion
	}

	#region EventArgs-Klasse

	/// <summary>
	/// These are the event arguments for both the form's events and this component's public
	/// TitleClicked and MessageClicked events.
	/// </summary>
	public class TaskbarNotifierEventArgs : System.EventArgs
	{
		/// <summary>
		/// This is a public field rather than a property, so handlers can replace the message that
		/// later handlers see.
		/// </summary>
		public TaskbarNotifierMessage Message;

		public TaskbarNotifierEventArgs(TaskbarNotifierMessage message)
		{
			this.Message = message;
		}
	}

	#endregion
}
