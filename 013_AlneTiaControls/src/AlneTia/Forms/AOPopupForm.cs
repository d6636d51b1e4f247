/*
 * A base popup window that draws a one-pixel frame. While CloseOnDeactivation is true, it hides
 * itself when it loses focus and reactivates the form holding its parent control. Both
 * constructors go through Initialize, which removes the minimize and maximize boxes, keeps the
 * window out of the taskbar and leaves placement to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Controls;

namespace AlneTia.Forms
{
	public class AOPopupForm : Form
	{
		private bool drawBorder;
		private Color borderColor = Globals.DefaultBorderColor;
		public bool CloseOnDeactivation = true;
		private Form parentForm = null;

		#region Eigenschaften
		[Description("Definiert die Farbe des Rahmens")]
		[Category("Appearance"), DefaultValue(typeof(Color),"176,178,183")]
		public Color BorderColor
		{
			get
			{
				return this.borderColor;
			}
			set
			{
				this.borderColor = value;
				this.Invalidate();
			}
		}
		
		[Description("Bestimmt, ob der Rahmen gezeichnet wird")]
		[Category("Appearance"), DefaultValue(true)]
		public bool DrawBorder
		{
			get
			{
				return this.drawBorder;
			}
			set
			{
				this.drawBorder = value;
				this.Invalidate();
			}
		}
		#endregion


		#region Konstruktoren
		public AOPopupForm()
		{
			Initialize(null);
		}
		
		public AOPopupForm(Control parent)
		{
			Initialize(parent);
		}
		#endregion

		#region Initialisierung
		private void Initialize(Control parent)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.drawBorder = true;

			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;

			this.ShowInTaskbar = false;
			// With Manual placement the caller must set Location before showing; otherwise the
			// popup opens at the screen origin.
			this.StartPosition = FormStartPosition.Manual;

			// Parentform finden
			if (parent != null)
			{
				// FindForm resolves a control that sits inside a form. parentForm stays null
				// without a parent or a hosting form, and then nothing is reactivated on hide.
				if (parent is Form)
					parentForm = (Form)parent;
				else
					parentForm = parent.FindForm();
			}
			this.borderColor = AlneTia.Controls.Globals.DefaultBorderColor;
		}
		#endregion


		#region Paint-Funktionen
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);

			// Border zeichnen
			if (this.drawBorder)
			{
				// Width-1 and Height-1 keep the right and bottom lines inside the client area,
				// because a one-pixel pen covers width+1 pixels. For example, a 222-wide client
				// gives x from 0 to 221.
				e.Graphics.DrawRectangle(new Pen(this.borderColor,1), 0,0,this.ClientRectangle.Width-1,this.ClientRectangle.Height-1);
			}
		}
		#endregion


		#region Events
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate (e);

			if (this.CloseOnDeactivation)
			{
				CancelEventArgs cancelEventArgs = new CancelEventArgs();
				cancelEventArgs.Cancel = false;
				// base.OnClosing only raises the Closing event, so Closing handlers can set Cancel
				// to keep the popup shown. The call is non-virtual, so an OnClosing override is
				// not consulted here.
				base.OnClosing(cancelEventArgs);

				// Wenn die vererbende Klasse nicht das schließen unterbindet dann im Parentform aktivieren
				// und den Popupform verstecken
				if (!cancelEventArgs.Cancel)
				{		
					// Hide rather than Close keeps the instance undisposed so it can be shown
					// again.
					this.Hide();
					// Parent-Fenster wieder aktivieren
					if (parentForm != null)
					{
						parentForm.Activate();
					}
				}
			}
		}
		#endregion



		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// AOPopupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "AOPopupForm";
			this.Load += new System.EventHandler(this.AOPopupForm_Load);

		}
		#endregion

		private void AOPopupForm_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
