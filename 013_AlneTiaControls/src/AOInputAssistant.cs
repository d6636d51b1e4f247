/*
 * Shows a floating help balloon next to the control that has focus: a bordered label with text
 * supplied by HelpText subscribers, and an arrow-shaped panel pointing from the label to the
 * control. SetEnableHelp walks a container's control tree. It wires Enter and Leave on leaf
 * controls, and ControlAdded and ControlRemoved on children, so controls added later are wired
 * too. Entering a control calls DisplayHelp and subscribes Move and Resize, so the balloon follows
 * the control until Leave. The label, the arrow, the last top-level control and the Enable switch
 * are static, so all instances share one balloon and one on/off state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;

namespace AlneTia.Controls
{
	#region AOInputAssistant
	[ProvideProperty("EnableHelp", typeof(Form)),
	ToolboxBitmapAttribute(typeof(AOInputAssistant), "Components.AOInputAssistant.AOInputAssistant.bmp"),
	DefaultEvent("HelpText_Changed")]
	public class AOInputAssistant : System.ComponentModel.Component, IExtenderProvider
	{
		#region Fields (8)

		/// <summary>
		/// One label and one arrow serve every instance; DisplayHelp moves them onto whichever form
		/// it last served.
		/// </summary>
		private static HelpTextBox		helpLabel				= new HelpTextBox();

		private static ArrowPanel		pictureBox1				= new ArrowPanel();

		private Color					helpLabelBackColor		= SystemColors.Info;
		private Color					helpLabelBorderColor	= SystemColors.ActiveCaption;
		private Color					helpLabelTextColor		= SystemColors.InfoText;

		private bool					enableHelp				= false;
		/// <summary>
		/// Top-level control of the most recently helped control; DisplayHelp uses it for
		/// measuring, for bounds checks and as the balloon's parent.
		/// </summary>
		private static Control			mainForm				= null;

		/// <summary>
		/// Process-wide switch read by DisplayHelp; while it is false, entering a control only
		/// hides the balloon.
		/// </summary>
		private static bool enable = false;

		#endregion Fields

		#region Constructors (2)

		public AOInputAssistant()
		{
			
		}

		/// <summary>
		/// The 40x40 size drives DisplayHelp's offsets until DrawArrow resizes the panel to the
		/// rotated arrow's bounds.
		/// </summary>
		static AOInputAssistant()
		{
			helpLabel.Name = "helpLabel";
			helpLabel.TabStop = false;
			helpLabel.Enabled = false;
			pictureBox1.Size = new Size(40, 40);
		}

		#endregion Constructors

		#region Delegates and Events (2)

		// Delegates (1) 

		/// <summary>
		/// Eventhandler for requesting the help information of the given control
		/// </summary>
		public delegate void HelpTextEventHandler(object sender, HelpTextEventArgs e);

		// Events (1) 

		/// <summary>
		/// EventHandler for requesting the help information of the given control
		/// </summary>
		public event HelpTextEventHandler HelpText;

		#endregion Delegates and Events

		#region Methods (13)

		// Public Methods (3) 

		[DefaultValue(false)]
		public bool GetEnableHelp(Form form)
		{
				// Returns the last value passed to SetEnableHelp on this instance; the flag is
				// kept per assistant, not per form.
				return enableHelp;
		}

		/// <summary>
		/// Wires the help handlers below control when addEvent is true and unwires them when it is
		/// false. A child with its own children that is not marked to skip is recursed into; every
		/// other child counts as a leaf and gets Enter and Leave plus the top-level form's
		/// Activated and Deactivate. The cast requires TopLevelControl to be a Form or null.
		/// </summary>
		private void setValues(Control control, bool addEvent)
		{
			Form parentForm = (Form)control.TopLevelControl;

			foreach (Control c in control.Controls)
			{
				if (addEvent == true)
				{
					if (c.HasChildren == true && Utils.SkipChildControls(c) == false)
					{

						setValues(c, true);
					}
					else
					{
						c.Enter += new EventHandler(control_Enter);
						c.Leave += new EventHandler(control_Leave);

						parentForm.Deactivate += new EventHandler(mainForm_Deactivate);
						parentForm.Activated += new EventHandler(mainForm_Activated);
					}

					// ControlAdded and ControlRemoved apply the same leaf-or-recurse rule to
					// controls inserted or removed later.
					if (c.Controls != null)
					{
						c.ControlAdded += new ControlEventHandler(ControlAdded);
						c.ControlRemoved += new ControlEventHandler(ControlRemoved);
					}
				}
				else
				{
					if (c.HasChildren == true && Utils.SkipChildControls(c) == false)
					{
						setValues(c, false);
					}
					else
					{
						c.Enter -= new EventHandler(control_Enter);
						c.Leave -= new EventHandler(control_Leave);

						if (parentForm != null)
						{
							parentForm.Deactivate -= new EventHandler(mainForm_Deactivate);
							parentForm.Activated -= new EventHandler(mainForm_Activated);
						}
					}
				}
			}
		}

		/// <summary>
		/// In design mode only the flag is stored, so designer controls never get help handlers.
		/// </summary>
		public void SetEnableHelp(Control control, bool value)
		{
			enableHelp = value;

			if (DesignMode == false)
			{
				setValues(control, value);
			}
		}

		public bool CanExtend(object target)
		{
			if (!(target is Control) || (target is HelpProvider)) 
			{
				return false;
			}
			else 
			{
				return true;
			}
		}

		// Private Methods (10) 

		private void control_Enter(object sender, EventArgs e)
		{
			Control c = (Control)sender;

			DisplayHelp(c);

			// Move and Resize are watched only while the control has focus; control_Leave removes
			// them again.
			c.Move +=new EventHandler(control_Moved);
			c.Resize +=new EventHandler(control_Resized);

		}

		private void control_Leave(object sender, EventArgs e)
		{
			Control c = (Control)sender;

			c.Move -=new EventHandler(control_Moved);
			c.Resize -=new EventHandler(control_Resized);
		}
		private void control_Moved(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			DisplayHelp(c);
		}
		private void control_Resized(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			DisplayHelp(c);
		}
		private void mainForm_Deactivate(object sender, EventArgs e)
		{
			helpLabel.Hide();
			pictureBox1.Hide();
			Events.Dispose();
		}

		private void mainForm_Activated(object sender, EventArgs e)
		{
			helpLabel.Show();
			pictureBox1.Show();
		}

		private void ControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control.HasChildren == true && Utils.SkipChildControls(e.Control) == false)
			{
				setValues(e.Control, true);
			}
			else
			{
				e.Control.Enter += new EventHandler(control_Enter);
				e.Control.Leave += new EventHandler(control_Leave);
			}
		}

		private void ControlRemoved(object sender, ControlEventArgs e)
		{
			if (e.Control.HasChildren == true && Utils.SkipChildControls(e.Control) == false)
			{
				setValues(e.Control, false);
			}
			else
			{
				e.Control.Enter -= new EventHandler(control_Enter);
				e.Control.Leave -= new EventHandler(control_Leave);
			}
		}

		/// <summary>
		/// Asks HelpText subscribers for the text and measures it. It then picks the arrow's
		/// vertical and horizontal side from the free space around the control and rotates the
		/// arrow to match.
		/// </summary>
		private void DisplayHelp(Control control)
		{
			if (enable == false)
			{
				pictureBox1.Hide();
				helpLabel.Hide();
			}
			else
			{
				mainForm = control.TopLevelControl;

				HelpTextEventArgs helpArgs = new HelpTextEventArgs(control);

				if(HelpText != null)
				{
					HelpText(this, helpArgs);
				}

				// helpArgs.HelpText starts as null, so a HelpText subscriber has to set it.
				// Otherwise no help is shown.
				if (string.IsNullOrEmpty(helpArgs.HelpText))
				{
					return;
				}

				string helpString = helpArgs.HelpText;

				SizeF sizeF = new SizeF();

				using(Graphics gr = mainForm.CreateGraphics())
				{
					sizeF = gr.MeasureString(helpString, helpLabel.Font);
				}

				bool arrowAbove = false;

				int helpLabelwidth = (int) sizeF.Width + 50;
				Point point = Point.Empty;
				Point pictureBoxPoint = Point.Empty;

				Point cPoint = control.PointToScreen(new Point(0,0));
				point = control.TopLevelControl.PointToClient(cPoint);

				pictureBoxPoint = point;

				// The angle starts at 0, the arrow pointing right. ±90 points it down or up and
				// ±45 tilts it toward the control; for example, above and to the right gives 90 +
				// 45 = 135.
				int pictureBoxAngle = 0;

				//Testing the Y-Coordinate
				if (mainForm.ClientSize.Height - (point.Y + control.Height) < point.Y)
				{
					// Arrow is above Control 
					arrowAbove = true;
					// The balloon goes above the control when there is less room below than above.
					// Example: client height 400, control Y 300, height 20; below is 80 and above
					// is 300, so the arrow's Y becomes 300 − arrow height.
					pictureBoxAngle += 90;

					pictureBoxPoint.Y = pictureBoxPoint.Y - pictureBox1.Height ;
					point.Y = point.Y - (pictureBox1.Height + 20);
				}
				else
				{
					// Arrow is under control

					arrowAbove = false;

					pictureBoxAngle -= 90;
					pictureBoxPoint.Y = pictureBoxPoint.Y + control.Height;
					point.Y = point.Y + (pictureBox1.Height + control.Height);
				}
		
				//Testing the X-Coordinate

				bool arrowOnLeftSide = false;

				// The arrow goes on the left when there is more room left than right, or when the
				// control starts left of the client area.
				if (point.X > mainForm.ClientSize.Width - (point.X + control.Width) || (point.X < 0))
				{
					// Arrow is on left side

					if (arrowAbove)
					{
						pictureBoxAngle = pictureBoxAngle - 45;
					}
					else
					{
						pictureBoxAngle = pictureBoxAngle + 45;
					}
					arrowOnLeftSide = true;

					pictureBoxPoint.X = pictureBoxPoint.X - pictureBox1.Width ;
					point.X = point.X - (helpLabelwidth + pictureBox1.Width);
				}
				else
				{
					// Arrow is on right side

					if (arrowAbove)
					{
						pictureBoxAngle = pictureBoxAngle + 45;
					}
					else 
					{
						pictureBoxAngle = pictureBoxAngle - 45;
					}

					arrowOnLeftSide = false;

					pictureBoxPoint.X = pictureBoxPoint.X + control.Width;
					point.X = point.X + (pictureBox1.Width + control.Width);
				}

				// If the label would end within 50 pixels of the right edge or start off the left
				// edge, the arrow moves to the label's position and the label shifts right past
				// it. On the left side, both are flipped to the right and the arrow turns another
				// 90 degrees.
				if ((mainForm.ClientSize.Width - (point.X + control.Width)) < 50 || (point.X < 0))
				{
					pictureBoxPoint.X = point.X;
					point.X = point.X + pictureBox1.Width;
		
					if (arrowOnLeftSide == true)
					{
						point.X = point.X + helpLabelwidth + pictureBox1.Width;
						pictureBoxPoint.X = point.X - pictureBox1.Width;
						
						if (arrowAbove)
						{
							pictureBoxAngle = pictureBoxAngle + 90;
						}
						else
						{
							pictureBoxAngle = pictureBoxAngle - 90;
						}
					}
				}

				pictureBox1.Location = pictureBoxPoint;
				helpLabel.Location = point;

				int helpLabelY		=	helpLabel.Location.Y;
				int helpLabelX		=	helpLabel.Location.X;

				// The measured text height plus 7; the loops below double it each time they halve
				// the width.
				int helpLabelHeight	=	(int) sizeF.Height + 7;

				helpLabel.Width = helpLabelwidth;
		
				// Controls under 2 pixels in either dimension get no visible balloon, though it is
				// still positioned.
				if (control.Width < 2 || control.Height < 2 )
				{
					helpLabel.Hide();
					pictureBox1.Hide();
				}
				else
				{
					helpLabel.Show();
					pictureBox1.Show();
				}

				bool boolAdd = false;

				if (control.Width > 0)
				{
					if (helpLabelX > 0)
					{
						if(!(helpLabelX > mainForm.Width))
						{
							// Halves the width and doubles the height until the label's right edge
							// fits the form. SetBounds changes helpLabel.Width, and that change
							// ends the loop. Example: X 200, width 300, form 400; 500 > 400, so
							// the width becomes 150 and 350 fits.
							while ((helpLabelX + helpLabel.Width) > mainForm.Width)
							{
								helpLabel.SetBounds(helpLabelX, helpLabelY, helpLabel.Width / 2, helpLabelHeight = helpLabelHeight + helpLabelHeight);
								if (control.Width > 250)
								{
									helpLabelX = helpLabelX - control.Width;
									boolAdd = true;
								}
							}
							if (boolAdd == true)
								helpLabelX = helpLabelX + control.Width;
						}
					}

					// Moves a label that starts off the left edge right by half its width and then
					// halves the width: X −60 with width 200 becomes X 40 with width 100.
					while (helpLabelX < 0 && arrowOnLeftSide == false && helpLabel.Width > 1)
					{
						helpLabel.SetBounds(helpLabelX = helpLabelX + helpLabel.Width / 2, helpLabelY, helpLabel.Width / 2, helpLabelHeight = helpLabelHeight + helpLabelHeight);
					}
				}

				helpLabel.Height		= helpLabelHeight;

				// A label taller than 20 above the control is lifted by half its height from its
				// original Y.
				if (arrowAbove)
				{
					if (helpLabelHeight > 20)
						helpLabel.SetBounds(helpLabelX, helpLabelY - helpLabelHeight / 2, helpLabel.Width, helpLabel.Height);
				}

				pictureBox1.DrawArrow(pictureBoxAngle);

				helpLabel.Text	= helpString;

				 
				
				// Adding the shared controls to mainForm moves them off any earlier form;
				// BringToFront then stacks them above this form's other controls.
				mainForm.Controls.Add(helpLabel);
				mainForm.Controls.Add(pictureBox1);

				helpLabel.BringToFront();
				pictureBox1.BringToFront();

				pictureBox1.Refresh();
			}
		}

	private class ArrowPanel : Panel
	{
		#region Fields (3)

		GraphicsPath	graphicsPath		= new GraphicsPath();
		Matrix			translateMatrix		= new Matrix();

		private Color arrowBorderColor = SystemColors.ActiveCaption;

		#endregion Fields

		#region Properties (1)

		public Color ArrowBorderColor
		{
			get
			{
				return arrowBorderColor;
			} 
			set
			{
				arrowBorderColor = value;
			}
		}

		#endregion Properties

			
		#region Constructors (1)

		public ArrowPanel()
		{
			InitialiseGraphicPath();

		}

		#endregion Constructors

		#region Methods (3)

		// Protected Methods (1) 

		protected override void OnPaint(PaintEventArgs e)
		{
			using(Pen arrowBorder = new Pen(arrowBorderColor, 2))
			{
				e.Graphics.DrawPath(arrowBorder, graphicsPath);
			}

			base.OnPaint (e);
		}

		// Public Methods (1) 

		public void DrawArrow(int angle)
		{
			// Restarting from the unrotated polygon keeps rotations from adding up across calls.
			// Translating by minus the bounds' top-left moves the path to 0,0, whatever
			// translation the matrix kept from the previous call.
			InitialiseGraphicPath();

			translateMatrix.Rotate(angle);

			graphicsPath.Transform(translateMatrix);

			RectangleF rect = graphicsPath.GetBounds();

			translateMatrix.Reset();
			translateMatrix.Translate(-rect.Left, -rect.Top);
			graphicsPath.Transform(translateMatrix);

			Size size			= Size.Round(rect.Size);
			this.Size			= new Size(size.Width + 1, size.Height + 1);

			this.BackColor		= SystemColors.Info;

			Region region		= new System.Drawing.Region(graphicsPath);

			this.Region = region;


		}

		// Private Methods (1) 

		private void InitialiseGraphicPath()
		{
			graphicsPath.Reset();
			
			// The base arrow points right with its tip at (40,8).
			Point [] pts3 = {new Point(40,8), 
								new Point(28,0), 
								new Point(28,4),
								new Point(0, 0),
								new Point(0, 12),
								new Point(0, 16),
								new Point(28,12),
								new Point(28,16)};

			graphicsPath.AddPolygon(pts3);

			Region region = new System.Drawing.Region(graphicsPath);
		}

		#endregion Methods
	}
  
	/// <summary>
	/// A label that draws a one-pixel border in TextBorderColor inside its bounds.
	/// </summary>
	private class HelpTextBox : Label
	{
		#region Fields (1)

		private Color textBorderColor = SystemColors.ActiveCaption;

		#endregion Fields 

		#region Properties (1) 

		public Color TextBorderColor
		{
			get
			{
				return textBorderColor;
			}
			set
			{
				textBorderColor = value;
			}
		}

		#endregion Properties 

		#region Constructors (1) 

		public HelpTextBox() : base()
		{

		}

		#endregion Constructors 

		#region Methods (1) 

		// Protected Methods (1) 

		// Event-handling procedure. 
		protected override void OnPaint(PaintEventArgs e)
		{
			using (Pen textBorder = new Pen(textBorderColor, 1))
			{
				e.Graphics.DrawRectangle(textBorder, 0, 0, this.Width - 1, this.Height - 1);
			}

			base.OnPaint (e);
		}

		#endregion Methods 
	}
		#endregion Methods 

		#region Properties (4) 

		/// <summary>
		/// These setters write to the shared static label and arrow, so they change the balloon for
		/// every assistant.
		/// </summary>
		public Color BackColor
		{
			get
			{
				return helpLabelBackColor;
			} 
			set
			{
				helpLabelBackColor = value;

				pictureBox1.BackColor = value;
				helpLabel.BackColor = value;
			}
		}
		
		public Color BorderColor
		{
			get
			{
				return helpLabelBorderColor;
			}
			set
			{
				helpLabelBorderColor = value;

				pictureBox1.ArrowBorderColor = value;
				helpLabel.TextBorderColor = value;
			}

		}

		public Color ForeColor
		{
			get
			{
				return helpLabelTextColor;
			}
			set
			{
				helpLabelTextColor = value;

				pictureBox1.ForeColor = value;
				helpLabel.ForeColor = value;
			}
		}

		public static bool Enable
		{
			get
			{
				return enable;
			}
			set
			{
				enable = value;
			}
		}

		#endregion Properties 
	}
	#endregion

	#region Helper Classes

	#region HelpTextEventArgs
	/// <summary>
	/// Helper-class containing the control and the help information for the given control
	/// </summary>
	public class HelpTextEventArgs : EventArgs
	{
		#region Fields (1) 

		private string helpText;

		#endregion Fields 

		#region Properties (2) 

		/// <summary>
		/// The control that triggered the request, so a HelpText handler can choose text for it.
		/// </summary>
		public readonly System.Windows.Forms.Control ActiveControl;

		public string HelpText
		{
			get 
			{
				return helpText;
			}
			set 
			{
				helpText = value ;
			}
		}

		#endregion Properties 

		#region Constructors (1) 

		public HelpTextEventArgs(System.Windows.Forms.Control activeControl) : base()
		{
			this.ActiveControl = activeControl;
		}

		#endregion Constructors 
	}
	#endregion
	#endregion
}
