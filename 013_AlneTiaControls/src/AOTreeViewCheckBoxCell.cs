using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Eine Klasse für Zellen, die eine CheckBox enthalten.
	/// </summary>
	public class AOTreeViewCheckBoxCell : AOTreeViewCell, IReadOnlySupport
	{
		// fest eingebaute Felder
		private int width;	// Breite der Spalte
		/// <summary>
		/// These bitmaps are static, so every checkbox cell in the process shares them, and
		/// replacing one through its static property changes all cells at once.
		/// </summary>
		private static Bitmap normalBitmap;
		private static Bitmap indeterminateBitmap;
		private static Bitmap checkedBitmap;
		private static Bitmap normalFocussedBitmap;
		private static Bitmap indeterminateFocussedBitmap;
		private static Bitmap checkedFocussedBitmap;
		private static Bitmap normalDisabledBitmap;
		private static Bitmap indeterminateDisabledBitmap;
		private static Bitmap checkedDisabledBitmap;
		private bool mouseOver = false;

		// für die Bitmaps
		static AOTreeViewCheckBoxCell()
		{
			// ResourceManager.GetObject returns null for a missing entry, which leaves that field
			// null; Draw then falls back to the ControlPaint checkbox for that state.
			ResourceManager rm = new ResourceManager("AlneTia.Controls.Resources.Images_AOCheckBox", typeof(AOTreeViewCheckBoxCell).Assembly);
			normalBitmap = (Bitmap)rm.GetObject("cb-blue-normal.png");
			indeterminateBitmap = (Bitmap)rm.GetObject("cb-blue-undefined.png");
			checkedBitmap = (Bitmap)rm.GetObject("cb-blue-checked.png");
			normalFocussedBitmap = (Bitmap)rm.GetObject("cb-blue-focused.png");
			indeterminateFocussedBitmap = (Bitmap)rm.GetObject("cb-blue-undefined-focused.png");
			checkedFocussedBitmap = (Bitmap)rm.GetObject("cb-blue-checked-focused.png");
			normalDisabledBitmap = (Bitmap)rm.GetObject("cb-disabled.png");
			indeterminateDisabledBitmap = (Bitmap)rm.GetObject("cb-disabled-undefined.png");
			checkedDisabledBitmap = (Bitmap)rm.GetObject("cb-disabled-checked.png");
		}

		private bool threeState = false;
		private CheckState checkState = CheckState.Unchecked;
		private Color borderColor = Color.Transparent;
		private bool drawFocusRectangle = false;
		private int leftPadding = 2;
		private int innerMargin = 3;
		private bool showWideTextsInToolTip = true;
		private bool showHoverEffect = true;
		private bool readOnly = false;

		/// <summary>
		/// Instanziiert ein neues AOTreeViewCheckBoxCell.
		/// </summary>
		/// <param name="name"></param>
		public AOTreeViewCheckBoxCell(string name) : base(name)
		{
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewCheckBoxCell mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		/// <param name="text">Der Text der Zelle</param>
		/// <param name="width">Die Breite der Zelle</param>
		public AOTreeViewCheckBoxCell(string name, string text, int width) : this(name)
		{
			this.Text = text;
			this.width = width;
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewCheckBoxCell mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		/// <param name="text">Der Text der Zelle</param>
		/// <param name="width">Die Breite der Zelle</param>
		/// <param name="tag">Der Tag der Zelle</param>
		public AOTreeViewCheckBoxCell(string name, string text, int width, object tag) : this(name, text, width)
		{
			this.Tag = tag;
		}

		/// <summary>
		/// Die Höhe der Zelle.
		/// </summary>
		public override int Height
		{
			get
			{
				// The normal bitmap is the size reference for all nine states, so the other
				// bitmaps are expected to have the same dimensions; without it the height is a
				// fixed 20.
				if (normalBitmap != null)
					return (int)Math.Max(this.TreeView.fontHeight, normalBitmap.Height);	// existiert schon nach dem Konstruktor
				else
					return 20;
			}
		}

		/// <summary>
		/// Die Breite der Spalte.
		/// </summary>
		[Description("Gibt die Breite der Zelle an")]
		public int Width
		{
			get { return this.width; }
			set
			{
				if (this.width != value)
				{
					this.width = value;
					if (this.TreeView != null)
						this.TreeView.Refresh();	// neu zeichnen und das TreeView die Spaltenbreiten neu berechnen lassen
				}
			}
		}
		
		/// <summary>
		/// Bestimmt, ob die CheckBox aktiviert ist.
		/// </summary>
		[Description("Definiert, ob die ChecBox ein- oder ausgeschaltet ist")]
		[DefaultValue(false)]
		[Category("Data")]
		public bool Checked
		{
			get { return this.checkState == CheckState.Checked; }
			set
			{
				// Setting false also clears an indeterminate state, and the getter reports false
				// for Indeterminate. No CheckedChanged event is raised here; only a mouse click
				// raises it.
				if (value == true)
					this.checkState = System.Windows.Forms.CheckState.Checked;
				else
					this.checkState = System.Windows.Forms.CheckState.Unchecked;
				if (this.TreeView != null)
					TreeView.Invalidate();
			}
		}
		
		/// <summary>
		/// Bestimmt, ob der Anwender den dritten (indeterminate) Zustand einstellen darf
		/// (wird gemeinsam mit der <see cref="CheckState"/>-Eigenschaft benutzt)
		/// </summary>
		[Description("Gibt an, ob der Anwender den unbestimmten Zustand der CheckBox auswählen darf")]
		[DefaultValue(false)]
		public bool ThreeState
		{
			// This only affects the click cycle in nextCheckState; Indeterminate can still be set
			// through CheckState when this is false.
			get { return this.threeState; }
			set { this.threeState = value; }
		}
		
		/// <summary>
		/// Bestimmt den Zustand der CheckBox (deaktiviert, aktiviert, indeterminate).
		/// </summary>
		[Description("Gibt den Status der CheckBox an")]
		[DefaultValue(typeof(CheckState), "Unchecked")]
		public CheckState CheckState
		{
			get { return this.checkState; }
			set
			{
				// Only an actual change triggers a repaint. No event is raised for changes made in
				// code.
				if (this.checkState != value)
				{
					this.checkState = value;
					if (this.TreeView != null)
						TreeView.Invalidate();
				}
			}
		}
		
		/// <summary>
		/// Bestimmt die Farbe des Rahmens um die Grafik.
		/// </summary>
		[Description("Gibt die Farbe des Rahmens an")]
		[Category ("Appearance")]
		[DefaultValue(typeof(Color), "Transparent")]
		public Color BorderColor
		{
			get { return this.borderColor; }
			set
			{
				// Transparent is the value Draw treats as "no border".
				this.borderColor = value;
				if (this.TreeView != null)
					TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Bestimmt, ob beim Fokus-Erhalt ein Rechteck gezeichnet wird.
		/// </summary>
		[Description("Definiert, ob beim Fokuserhalt ein spezielles Fokus-Rechteck gezeichnet wird")]
		[DefaultValue(false)]
		[Category ("Appearance")]
		public bool DrawFocusRectangle
		{
			get { return this.drawFocusRectangle; }
			set
			{
				if (this.drawFocusRectangle != value)
				{
					this.drawFocusRectangle = value;
					if (this.TreeView != null)
						TreeView.Invalidate();
				}
			}
		}
		
		/// <summary>
		/// Gibt den Abstand zwischen dem linken Rand und dem Bitmap.
		/// </summary>
		[Description("Bestimmt den Abstand zwischen dem linken Rand und dem Bitmap")]
		[DefaultValue(2)]
		[Category ("Appearance")]
		public int LeftPadding
		{
			get { return this.leftPadding; }
			set
			{
				this.leftPadding = value;
				if (this.TreeView != null)
					TreeView.Invalidate();
			}
		}
		
		/// <summary>
		/// Gibt den Abstand zwischen dem Bitmap und dem Text.
		/// </summary>
		[Description("Bestimmt den Abstand zwischen dem Bitmap und dem Text")]
		[DefaultValue (3)]
		[Category ("Appearance")]
		public int InnerMargin
		{
			get { return this.innerMargin; }
			set
			{
				this.innerMargin = value;
				if (this.TreeView != null)
					TreeView.Invalidate();
			}
		}
		
		/// <summary>
		/// Das normale Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im normalen (unchecked, unfokussierten) Zustand gezeichnet wird ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap NormalBitmap
		{
			get { return normalBitmap; }
			set { normalBitmap = value; }
		}

		/// <summary>
		/// Das indeterminate-Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im unfokussierten Zwischenzustand gezeichnet wird ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap IndeterminateBitmap
		{
			get { return indeterminateBitmap; }
			set { indeterminateBitmap = value; }
		}

		/// <summary>
		/// Das checked Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im gecheckten, unfokussierten Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap CheckedBitmap
		{
			get { return checkedBitmap; }
			set { checkedBitmap = value; }
		}

		/// <summary>
		/// Das normale fokussierte Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im normalen (unchecked), fokussierten Zustand gezeichnet wird ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap NormalFocussedBitmap
		{
			get { return normalFocussedBitmap; }
			set { normalFocussedBitmap = value; }
		}

		/// <summary>
		/// Das fokussierte indeterminate-Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im fokussierten Zwischenzustand gezeichnet wird ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap IndeterminateFocussedBitmap
		{
			get { return indeterminateFocussedBitmap; }
			set { indeterminateFocussedBitmap = value; }
		}

		/// <summary>
		/// Das fokussierte checked Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im gecheckten fokussierten Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap CheckedFocussedBitmap
		{
			get { return checkedFocussedBitmap; }
			set { checkedFocussedBitmap = value; }
		}

		/// <summary>
		/// Das normale disabled Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im deaktivierten, normalen (unchecked) Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap NormalDisabledBitmap
		{
			get { return normalDisabledBitmap; }
			set { normalDisabledBitmap = value; }
		}

		/// <summary>
		/// Das disabled indeterminate-Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im deaktivierten Zwischenzustand gezeichnet wird ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap IndeterminateDisabledBitmap
		{
			get { return indeterminateDisabledBitmap; }
			set { indeterminateDisabledBitmap = value; }
		}

		/// <summary>
		/// Das disabled checked Bitmap.
		/// </summary>
		[Description("Verwaltet das Bitmap, das im deaktivierten, gechecketen Zustand gezeichnet wird")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static Bitmap CheckedDisabledBitmap
		{
			get { return checkedDisabledBitmap; }
			set { checkedDisabledBitmap = value; }
		}

		/// <summary>
		/// Zeichnet die Zelle im angegebenen Punkt mit der angegebenen Hintergrund- und Textfarbe.
		/// </summary>
		/// <param name="g">Das Graphicsobjekt, in das gezeichnet wird</param>
		/// <param name="p">Die Position, wo das Zeichnen beginnen soll</param>
		/// <param name="textBrush">Der Pinsel, der zur Textdarstellung verwendet wird</param>
		/// <param name="rowHeight">Die maximale Höhe aller Zeilen</param>
		public override void Draw(Graphics g, Point p, Brush textBrush, int rowHeight)
		{
			// This local shadows the width field and holds the width from GetWidth, which is at
			// least the padding and the box.
			int width = this.GetWidth();
			
			// r keeps the unshifted top of the row for the focus rectangle, so it must be built
			// before p.Y is moved down for vertical centering.
			Rectangle r = new Rectangle(p.X, p.Y, width, this.Height);
			// This centers the cell in the row; for example, rowHeight 24 and Height 16 give an
			// offset of 4.
			p.Y += (int)((rowHeight - this.Height) / 2f);

			bool drawIcon = true;
			if (borderColor != Color.Transparent)
			{
				using (Pen borderPen = new Pen(BorderColor, 2))
				{
					g.DrawRectangle(borderPen, p.X, p.Y, width, this.Height);
				}
			}

			if (this.Focused && DrawFocusRectangle)
			{
				ControlPaint.DrawFocusRectangle(g, r, Color.Black, Color.Tomato);
			}

			// Focus or hover take precedence over the disabled look, so a disabled cell that is
			// focused or hovered shows the focused bitmap.
			Bitmap bmp = null;
			switch (checkState)
			{
				case CheckState.Unchecked:
					if (this.Focused || (mouseOver && showHoverEffect))	bmp = normalFocussedBitmap;
					else if (!this.Enabled) bmp = normalDisabledBitmap;
					else bmp = normalBitmap;
					break;
				case CheckState.Indeterminate:
					if (this.Focused || (mouseOver && showHoverEffect))	bmp = IndeterminateFocussedBitmap;
					else if (!this.Enabled) bmp = IndeterminateDisabledBitmap;
					else bmp = IndeterminateBitmap;
					break;
				case CheckState.Checked:
					if (this.Focused || (mouseOver && showHoverEffect))	bmp = checkedFocussedBitmap;
					else if (!this.Enabled) bmp = checkedDisabledBitmap;
					else bmp = checkedBitmap;
					break;
			}

			// If a bitmap exists for the current state, it and the text are drawn here, and the
			// ControlPaint fallback below is skipped.
			if (bmp != null)
			{
				drawIcon = false;
				float newX = p.X + leftPadding;
				float newY = p.Y;

				if (bmp != null)
				{
					// Integer centering within the cell height; for example, Height 20 and a
					// 13-pixel bitmap give 3 pixels on top.
					newY = p.Y + (Height - bmp.Height) / 2;
					g.DrawImage(bmp, newX, newY);
					newX += bmp.Width + innerMargin;
				}
				// The text is centered using the tree's font height, independently of the bitmap,
				// so both stay centered even when their heights differ.
				newY = p.Y + (Height - TreeView.fontHeight) / 2;
	
				// With HotkeyPrefix.Show, an '&' in Text underlines the following character
				// instead of being drawn.
				StringFormat format = new StringFormat();
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				if (this.Enabled)
					g.DrawString(this.Text, TreeView.Font, textBrush, newX, newY, format);
				else
				{
					using (Brush b = new SolidBrush(Constants.DISABLED_CONTROL_TEXTCOLOR))
					{
						g.DrawString(this.Text, TreeView.Font, b, newX, newY, format);
					}
				}
			}
			
			// Fallback used when no bitmap is available for the state, for example when a resource
			// is missing or a static bitmap property was set to null.
			if (drawIcon)
			{
				float newX = p.X + leftPadding;
				// The fixed 13-pixel box is used only in this fallback; the width reported by
				// GetWidth still comes from the normal bitmap or the width field.
				int drawSize = 13;
				float newY = p.Y + (Height - drawSize) / 2;
				if (this.Enabled)
				{
					switch (this.checkState)
					{
						case CheckState.Unchecked:
							ControlPaint.DrawCheckBox(g, (int)newX, (int)newY, drawSize, drawSize, System.Windows.Forms.ButtonState.Normal);
							break;
						case CheckState.Indeterminate:
							// Indeterminate is shown as a grayed check mark, because ControlPaint
							// has no separate indeterminate state.
							ControlPaint.DrawCheckBox(g, (int)newX, (int)newY, drawSize, drawSize, System.Windows.Forms.ButtonState.Checked | System.Windows.Forms.ButtonState.Inactive);
							break;
						case CheckState.Checked:
							ControlPaint.DrawCheckBox(g, (int)newX, (int)newY, drawSize, drawSize, System.Windows.Forms.ButtonState.Checked);
							break;
					}

					if (this.Focused && drawFocusRectangle)
						ControlPaint.DrawFocusRectangle(g, r);
				}
				else
				{
					// A disabled cell in the fallback always shows an empty inactive box, whatever
					// its CheckState is.
					ControlPaint.DrawCheckBox(g, (int)newX, (int)newY, drawSize, drawSize, System.Windows.Forms.ButtonState.Inactive);
				}
				
				newX += drawSize + innerMargin;
				// The fallback centers the text on the measured height of "X" rather than on
				// fontHeight, so its position can differ slightly from the bitmap path.
				SizeF sizeF = g.MeasureString("X", this.TreeView.Font);
				newY = p.Y + (Height - sizeF.Height) / 2;
	
				StringFormat format = new StringFormat();
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				if (this.Enabled)
					g.DrawString(this.Text, this.TreeView.Font, textBrush, newX, newY, format);
				else
				{
					using (Brush b = new SolidBrush(Constants.DISABLED_CONTROL_TEXTCOLOR))
					{
						g.DrawString(this.Text, this.TreeView.Font, b, newX, newY, format);
					}
				}
			}
		}

		/// <summary>
		/// Gibt die aktuelle Breite der Zelle zurück.
		/// </summary>
		/// <returns>Die aktuelle Breite</returns>
		public override int GetWidth()
		{
			// The reported width is the configured width, but at least the padding and the box.
			// For example, width 100, padding 2 and a 13-pixel bitmap give 100, width 10 gives 15.
			if (normalBitmap != null)
				return Math.Max(width, leftPadding + normalBitmap.Width); // existiert schon nach dem Konstruktor
			else
				return width;
		}

		/// <summary>
		/// Behandelt den Mausklick.
		/// </summary>
		/// <returns>Gibt immer <code>true</code> zurück.</returns>
		public override bool HandleMouseDown()
		{
			// The click is reported as handled (true) even when the cell is disabled or read-only;
			// in that case the state just stays unchanged.
			if (Enabled == true)
			{
				if (readOnly == false)
				{
					// The state is switched and a repaint is requested before the event is raised,
					// so handlers already read the new state.
					nextCheckState();
					TreeView.Invalidate();
					OnCheckedChanged();
				}
			}
			return true;
		}

		/// <summary>
		/// Wird aufgerufen, wenn die Maustaste wieder losgelassen wird.
		/// </summary>
		/// <param name="mouseIsOverCell">Gibt an, ob der Mauszeiger zum Loslassen der Taste über der Zelle steht.</param>
		public override void HandleMouseUp(bool mouseIsOverCell)
		{
		}

		/// <summary>
		/// Wird aufgerufen, wenn man mit der Maus über die Zelle fährt.
		/// </summary>
		/// <param name="e">Die zusätzlichen Event-Informationen</param>
		public override void HandleMouseOver(MouseEventArgs e)
		{
			// Repaint only when the hover state actually changes, not on every mouse move over the
			// cell.
			if (this.mouseOver == false)
			{
				this.mouseOver = true;
				TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Wird aufgerufen, wenn die Maus die Zelle verlässt.
		/// </summary>
		public override void HandleMouseLeave()
		{
			if (this.mouseOver == true)
			{
				this.mouseOver = false;
				TreeView.Invalidate();
			}
		}

		/// <summary>
		/// Sorgt im dreistufigen Zustand dafür, dass der Zustand der CheckBox gewechselt wird.
		/// </summary>
		private void nextCheckState()
		{
			// With three states the cycle is Unchecked → Checked → Indeterminate → Unchecked.
			if (threeState)
			{
				switch (checkState)
				{
					case System.Windows.Forms.CheckState.Unchecked:
						this.checkState = System.Windows.Forms.CheckState.Checked;
						break;
					case System.Windows.Forms.CheckState.Indeterminate:
						this.checkState = System.Windows.Forms.CheckState.Unchecked;
						break;
					case System.Windows.Forms.CheckState.Checked:
						this.checkState = System.Windows.Forms.CheckState.Indeterminate;
						break;
				}
			}
			else
			{
				// With two states, Indeterminate (set in code) moves to Unchecked on the next
				// click, and the cell never goes back to Indeterminate by clicking.
				switch (checkState)
				{
					case System.Windows.Forms.CheckState.Unchecked:
						this.checkState = System.Windows.Forms.CheckState.Checked;
						break;
					case System.Windows.Forms.CheckState.Indeterminate:
						this.checkState = System.Windows.Forms.CheckState.Unchecked;
						break;
					case System.Windows.Forms.CheckState.Checked:
						this.checkState = System.Windows.Forms.CheckState.Unchecked;
						break;
				}
			}
		}

		/// <summary>
		/// Definition des CheckedChanged-Events.
		/// </summary>
		public event EventHandler CheckedChanged;

		/// <summary>
		/// Löst das CheckedChanged-Event aus, so dass alle registrierten Methoden aufgerufen werden.
		/// </summary>
		protected virtual void OnCheckedChanged()
		{
			// Raised only from HandleMouseDown, never from the Checked or CheckState setters.
			if (CheckedChanged != null)
				CheckedChanged(this, new EventArgs());
		}

		/// <summary>
		/// Bestimmt, ob Texte, die breiter sind als die Zelle, als Tooltip angezeigt werden
		/// </summary>
		[Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden")]
		[DefaultValue(true)]
		public bool ShowWideTextsInToolTip
		{
			get { return this.showWideTextsInToolTip; }
			set { 
				this.showWideTextsInToolTip = value;
				// Turning the option off removes the tooltip from the whole TreeView, not just
				// from this cell.
				if (value == false)
					Globals.toolTip.SetToolTip(TreeView, null);
			}
		}

		/// <summary>
		/// Bestimmt, ob beim Überfahren mit der Maus das fokussierte Bitmap gezeichnet wird.
		/// </summary>
		[DefaultValue(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowHoverEffect
		{
			// This only controls whether hovering selects the focused bitmap; mouseOver is still
			// tracked and repaints still happen.
			get { return this.showHoverEffect; }
			set { this.showHoverEffect = value; }
		}
		
		/// <summary>
		/// Bestimmt, ob die Zelle schreibgeschützt ist.
		/// </summary>
		[Description("Bestimmt, ob die Zelle schreibgeschützt ist")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return this.readOnly; }
			set { this.readOnly = value; }
		}

		#region IReadOnlySupport Members
		/// <summary>
		/// Checkbox cells never gray their text for read-only; the setter's value is ignored.
		/// </summary>
		bool IReadOnlySupport.GrayForeColorIfReadOnly
		{
			get
			{
				return false;
			}
			set
			{
				// not used here
			}
		}
		#endregion
	}
}
