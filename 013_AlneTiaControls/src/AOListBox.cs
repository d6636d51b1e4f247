namespace AlneTia.Controls
{
	using System;
	using System.Text;
	using System.Windows.Forms;
	using System.ComponentModel;

	using AlneTia.Data;
	using AlneTia.Common;
	using System.Drawing;


	#region ReadOnlyListBox
	/// <summary>
	/// Unterklasse von ListBox implementiert Read-Only in der ListBox
	/// </summary>
	internal class ReadOnlyListBox : ListBox
	{
		private Color actualForeColor = Color.Empty;
		private bool readOnly = false;
		private bool grayForeColorIfReadOnly = true;

		#region Nicht zum Designer hinzugefügte Members

		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				if (!readOnly)
				{
					base.ForeColor = value;
				}
				// The requested colour is always recorded, even while read-only, so that leaving
				// read-only mode can restore it instead of the grey.
				actualForeColor = value;
			}
		}

		[DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return readOnly;
			}
			set
			{
				if (readOnly != value)
				{
					readOnly = value;

					if (grayForeColorIfReadOnly)
					{
						if (readOnly)
						{
							// Color.Empty means no colour was ever assigned through this property,
							// so the list's current colour is captured before it is replaced by
							// the grey.
							if (actualForeColor == Color.Empty)
							{
								actualForeColor = base.ForeColor;
							}
							base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
						}
						else
						{
							// Restores the colour recorded in actualForeColor; in read-only mode,
							// ForeColor assignments only updated that field.
							base.ForeColor = actualForeColor;
						}
					}
				}
			}
		}

		/// <summary>
		/// Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird
		/// </summary>
		[Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
		[DefaultValue(true)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool GrayForeColorIfReadOnly
		{
			get
			{
				return grayForeColorIfReadOnly;
			}
			set
			{
				grayForeColorIfReadOnly = value;

				// The colour is only recalculated when greying is switched on; switching it off
				// leaves the current foreground as it is.
				if (grayForeColorIfReadOnly)
				{
					if (readOnly)
					{
						// Same capture as in ReadOnly: without it, leaving read-only mode would
						// restore Color.Empty.
						if (actualForeColor == Color.Empty)
						{
							actualForeColor = base.ForeColor;
						}
						base.ForeColor = Constants.DISABLED_CONTROL_TEXTCOLOR;
					}
					else
					{
						base.ForeColor = actualForeColor;
					}
				}
			}
		}
		#endregion

		protected override void WndProc(ref System.Windows.Forms.Message message)
		{
			// While read-only, the left-button-down message is dropped before the list sees it, so
			// a click cannot change the selection. Only this message is filtered, so keyboard
			// messages still reach the list.
			if (readOnly && message.Msg == (int)Winmsgs.WmLbuttondown) return;

			base.WndProc(ref message);
		}
	}
	#endregion


	#region AOListBox
	/// <summary>
	/// Zusammenfassung für AOListBox.
	/// </summary>
	[ToolboxItem(true), SkipChildControls]
	public class AOListBox:System.Windows.Forms.Control, IDataControl, IAOControl, IExtendedInputControl, ISpecialEffects, IReadOnlySupport, ITabTrapable, AlneTia.Data.IListControl
	{
		private ReadOnlyListBox innerListBox;

		// zusätzliche Features
		private bool invalidValidation = false;
		private bool mouseOver = false;
		private bool highlighted = false;
		private Color originalBackColor;
		private Color originalForeColor;
		private Color focussedForeColor = Globals.DefaultFocusedForeColor;
		private Color focussedBackColor = Globals.DefaultFocusedBackColor;
		private Color borderColor = Globals.DefaultBorderColor;
		private HighlightMode oldHighlightMode;
		private HighlightMode highlightMode;
		private string toolTip;
		private bool isDynamic = false;
		private bool inputRequired = false;
		private bool inputConditionallyRequired = false;
		private bool nullable = false;
		private bool autoValidate = false;
		private bool autoCheckValidity = false;
		private bool validateContentInValue = true;
		private bool handleReturnAsTab = false;
		private Color invalidBackColor = Globals.DefaultInvalidBackColor;
		private AlneTia.Data.ErrorProvider errorProvider = null;
		private DynamicDataDescription dynamicDataDescription;
		private Control captionLabel;
		private string dataObjectClassName;
		private string dataObjectPropertyName;
		private ValueTypeEnum valueType;
		private bool showWideTextsInToolTip = true;
		private bool showHoverEffect = true;
		private bool trapTab = false;

		/// <summary>
		/// Initialisiert ein AOListBox-Objekt.
		/// </summary>
		public AOListBox()
		{
			// The outer container is not selectable; focus belongs to the inner list, which also
			// receives focus forwarded by OnGotFocus.
			this.SetStyle(ControlStyles.Selectable, false);

			//
			// innerListBox
			//
			this.innerListBox = new ReadOnlyListBox();
			// Layout is suspended while the inner list is configured and added, then resumed
			// without forcing an immediate layout pass.
			this.SuspendLayout();
			// Anchoring on all four sides keeps the inner list's margins constant when the outer
			// control is resized.
			this.innerListBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);

			this.innerListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			// With IntegralHeight off, the list takes exactly the height assigned by Initialize,
			// rather than rounding it to whole rows.
			this.innerListBox.IntegralHeight = false;
			this.innerListBox.Location = new System.Drawing.Point(1, 1);
			this.innerListBox.Name = "innerListBox";
			// Fills the control minus a 1-pixel margin on each side, which leaves room for the
			// border drawn in OnPaint. Initialize later recomputes this margin for the chosen
			// HighlightMode.
			this.innerListBox.Size = new System.Drawing.Size(this.Width - 2, this.Height - 2);
			this.innerListBox.TabIndex = 0;

			this.innerListBox.Enter += new System.EventHandler(this.innerListBox_Enter);
			this.innerListBox.Leave += new System.EventHandler(this.innerListBox_Leave);
			this.innerListBox.SelectedIndexChanged += new System.EventHandler(this.innerListBox_SelectedIndexChanged);
			this.innerListBox.SelectedValueChanged += new System.EventHandler(this.innerListBox_SelectedValueChanged);
			this.innerListBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.innerListBox_MeasureItem);
			this.innerListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.innerListBox_DrawItem);
			this.innerListBox.Click += new System.EventHandler(this.innerListBox_Click);
			this.innerListBox.DoubleClick += new System.EventHandler(this.innerListBox_DoubleClick);
			this.innerListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.innerListBox_KeyPress);
			this.innerListBox.KeyDown += new KeyEventHandler(this.innerListBox_KeyDown);
			this.innerListBox.KeyUp += new KeyEventHandler(this.innerListBox_KeyUp);
			this.innerListBox.Validating += new System.ComponentModel.CancelEventHandler(this.innerListBox_Validating);
			this.innerListBox.Validated += new System.EventHandler(this.innerListBox_Validated);
			this.innerListBox.MouseEnter += new System.EventHandler(this.innerListBox_MouseEnter);
			this.innerListBox.MouseMove += new MouseEventHandler(this.innerListBox_MouseMove);
			this.innerListBox.MouseLeave += new System.EventHandler(this.innerListBox_MouseLeave);

			//
			// AOListBox
			//
			// The colours are set before the list joins this control: an unset colour would be read
			// from the parent, whose own colour is read from the list (endless recursion under Mono).
			this.innerListBox.BackColor = Globals.DefaultBackColor;
			this.innerListBox.ForeColor = Globals.DefaultForeColor;
			this.Controls.Add(this.innerListBox);
			this.ResumeLayout(false);

			// Initialisierungen
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.BackColor = Color.Transparent;
			// Uses the property setter, so the control is invalidated if the colour differs from
			// the field's initial value.
			this.BorderColor = Globals.DefaultBorderColor;
			invalidBackColor = Color.Red;
			this.Font = Globals.DefaultFont;
			// The HighlightMode setter runs Initialize, which positions the inner list with the
			// margin for this mode. The Size that follows then resizes the inner list through its
			// anchors, keeping those margins.
			this.HighlightMode = Globals.DefaultHighlightMode;
			this.Size = new Size(120, 120);
		}

		#region Events
		public event EventHandler SelectedIndexChanged;
		public event System.Windows.Forms.MeasureItemEventHandler MeasureItem;
		public event EventHandler SelectedValueChanged;
		public event System.Windows.Forms.DrawItemEventHandler DrawItem;
		public event EventHandler Click;
		public event EventHandler DoubleClick;
		/// <summary>
		/// These events hide the Control events of the same name. They are raised from the inner
		/// list's handlers with this control as sender.
		/// </summary>
		public new event KeyPressEventHandler KeyPress;
		public new event KeyEventHandler KeyDown;
		public new event KeyEventHandler KeyUp;
		public new event EventHandler Validated;
		public new event System.ComponentModel.CancelEventHandler Validating;
		#endregion

		#region IListControl Members

		/// <summary>
		/// Referenziert die Auflistung der Elemente in der Liste
		/// </summary>
		[Description("Referenziert die Auflistung der Elemente in der Liste"), Category("Data")]
		public ListBox.ObjectCollection Items
		{
			get
			{
				return this.innerListBox.Items;
			}
		}

		/// <summary>
		/// Liefert den Anzeigetext eines Elements der Liste
		/// </summary>
		public string GetItemText(object item)
		{
			return this.innerListBox.GetItemText(item);
		}

		/// <summary>
		/// Ruft die Datenquelle ab, die die Elemente des Listensteuerelements auffüllt, oder legt diese fest
		/// </summary>
		[Description("Ruft die Datenquelle ab, die die Elemente des Listensteuerelements auffüllt, oder legt diese fest"), Category("Data"), Browsable(false), DefaultValue(null)]
		public object DataSource
		{
			get
			{
				return this.innerListBox.DataSource;
			}
			set
			{
				// Together with the check in Sorted, this keeps Sorted and a non-null DataSource
				// from ever being active at the same time, whichever is set first.
				if (value != null && this.Sorted)
				{
					throw new ArgumentException("DataSource cannot be set to another value than null if Sorted is set to true. This prevents a major bug in the Microsoft ListBox and ComboBox: If Sorted is set to true and DataSource is set, only the shown list is sorted, not the data source. This results in the error, that SelectedValue does not always store the correct value. Instead it stores the ValueMember value of the object at the corresponding position in the (unsorted) data source.");
				}

				this.innerListBox.DataSource = value;
			}
		}

		/// <summary>
		/// Ruft eine Zeichenfolge ab, die die Eigenschaft der Datenquelle angibt, deren Inhalt angezeigt
		/// werden soll, oder legt diese fest.
		/// </summary>
		[Description("Ruft eine Zeichenfolge ab, die die Eigenschaft der Datenquelle angibt, deren Inhalt angezeigt werden soll, oder legt diese fest."), Category("Data")]
		public string DisplayMember
		{
			get
			{
				return this.innerListBox.DisplayMember;
			}
			set
			{
				this.innerListBox.DisplayMember = value;
			}
		}

		/// <summary>
		/// Ruft eine Zeichenfolge ab, die die Eigenschaft der Datenquelle angibt, aus der der Wert 
		/// abgerufen werden soll, oder legt diese fest.
		/// </summary>
		[Description("Ruft eine Zeichenfolge ab, die die Eigenschaft der Datenquelle angibt, aus der der Wert abgerufen werden soll, oder legt diese fest."), Category("Data")]
		public string ValueMember
		{
			get
			{
				return this.innerListBox.ValueMember;
			}
			set
			{
				this.innerListBox.ValueMember = value;
			}
		}

		/// <summary>
		/// Definiert die Pixelhöhe der Zeilen in einer selbst gezeichneten ListBox
		/// </summary>
		[Description("Definiert die Pixelhöhe der Zeilen in einer selbst gezeichneten ListBox"), Category("Behavior"), DefaultValue(13)]
		public int ItemHeight
		{
			get
			{
				return this.innerListBox.ItemHeight;
			}
			set
			{
				this.innerListBox.ItemHeight = value;
			}
		}

		/// <summary>
		/// Ruft die Spaltenbreite in einer mehrspaltigen ListBox ab oder legt diese fest
		/// </summary>
		[Description("Ruft die Spaltenbreite in einer mehrspaltigen ListBox ab oder legt diese fest"), Category("Appearance"), DefaultValue(0)]
		public int ColumnWidth
		{
			get
			{
				return this.innerListBox.ColumnWidth;
			}
			set
			{
				this.innerListBox.ColumnWidth = value;
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob ListBox mehrere Spalten unterstützt, oder legt diesen fest
		/// </summary>
		[Description("Ruft einen Wert ab, der angibt, ob ListBox mehrere Spalten unterstützt, oder legt diesen fest"), Category("Appearance"), DefaultValue(false)]
		public bool MultiColumn
		{
			get
			{
				return this.innerListBox.MultiColumn;
			}
			set
			{
				this.innerListBox.MultiColumn = value;
			}
		}

		/// <summary>
		/// Ruft den nullbasierten Index des derzeit ausgewählten Elements in der ListBox ab oder legt diesen fest
		/// </summary>
		[Browsable(false), Description("Ruft den nullbasierten Index des derzeit ausgewählten Elements in der ListBox ab oder legt diesen fest"), Category("Data")]
		public int SelectedIndex
		{
			get
			{
				// Reading the inner SelectedIndex can throw IndexOutOfRangeException; that case is
				// reported as "no selection" (-1), and any other exception propagates.
				try
				{
					return this.innerListBox.SelectedIndex;
				}
				catch (IndexOutOfRangeException)
				{
					return -1;
				}
				catch
				{
					throw;
				}
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-wirft eine System.ArgumentOutOfRangeException, wenn der für den Wert
				// angegebene Index nicht > oder = -1 und < der Anzahl der Elemente
				// in der Liste ist

				if (this.innerListBox.SelectedIndex != value) 
					this.innerListBox.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Ruft eine Auflistung ab, die die nullbasierten Indizes aller derzeit 
		/// ausgewählten Elemente in der ListBox enthält
		/// </summary>
		[Browsable(false), Description("Ruft eine Auflistung ab, die die nullbasierten Indizes aller derzeit ausgewählten Elemente in der ListBox enthält"), Category("Data")]
		public System.Windows.Forms.ListBox.SelectedIndexCollection SelectedIndices
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.SelectedIndices;
			}
		}

		/// <summary>
		/// Ruft das derzeit ausgewählte Element in der ListBox ab oder legt dieses fest
		/// </summary>
		[Browsable(false), DefaultValue(null), Description("Ruft das derzeit ausgewählte Element in der ListBox ab oder legt dieses fest"), Category("Data")]
		public object SelectedItem
		{
			get
			{
				// As with SelectedIndex, an IndexOutOfRangeException is reported as "nothing
				// selected" (null).
				try
				{
					return this.innerListBox.SelectedItem;
				}
				catch (IndexOutOfRangeException)
				{
					return null;
				}
				catch
				{
					throw;
				}
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.innerListBox.SelectedItem = value;
			}
		}

		/// <summary>
		/// Ruft eine Auflistung mit den derzeit in der ListBox ausgewählten Elementen ab
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Description("Ruft eine Auflistung mit den derzeit in der ListBox ausgewählten Elementen ab"), Category("Data")]
		public System.Windows.Forms.ListBox.SelectedObjectCollection SelectedItems
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.SelectedItems;
			}
		}

		/// <summary>
		/// Ruft den Wert der Membereigenschaft ab, die durch die ValueMember-Eigenschaft angegeben wird, oder legt diesen fest
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DefaultValue(null), Description("Ruft den Wert der Membereigenschaft ab, die durch die ValueMember-Eigenschaft angegeben wird, oder legt diesen fest"), Category("Data")]
		public object SelectedValue
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.SelectedValue;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.innerListBox.SelectedValue = value;
			}
		}

		/// <summary>
		/// Ruft das Verfahren für die Auswahl von Elementen in der ListBox ab oder legt dieses fest
		/// </summary>
		[DefaultValue(SelectionMode.One), Description("Ruft das Verfahren für die Auswahl von Elementen in der ListBox ab oder legt dieses fest"), Category("Behavior")]
		public virtual System.Windows.Forms.SelectionMode SelectionMode
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.SelectionMode;
			}
			set
			{
				//Vorbedingung:
				//-gemäß MSDN erwartet die Eigenschaft Werte aus der Aufzählung 
				// System.Windows.Forms.SelectionMode. Diese werden aber momentan noch 
				// nicht geprüft.

				//Nachbedingung:
				//-nichts

				this.innerListBox.SelectionMode = value;
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob die Elemente in der ListBox alphabetisch sortiert sind 
		/// (true), oder legt diesen fest
		/// </summary>
		[DefaultValue(false), Description("Ruft einen Wert ab, der angibt, ob die Elemente in der ListBox alphabetisch sortiert sind, oder legt diesen fest"), Category("Behavior")]
		public virtual bool Sorted
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.Sorted;
			}
			set
			{
				//Vorbedingung
				//-nichts

				//Nachbedingung
				//-nichts

				if (value && this.DataSource != null)
				{
					throw new ArgumentException("Sorted cannot be set to true if DataSource is set to another value than null. This prevents a major bug in the Microsoft ListBox and ComboBox: If Sorted is set to true and DataSource is set, only the shown list is sorted, not the data source. This results in the error, that SelectedValue does not always store the correct value. Instead it stores the ValueMember value of the object at the corresponding position in the (unsorted) data source.");
				}

				this.innerListBox.Sorted = value;
			}
		}

		/// <summary>
		/// Ruft den Text des derzeit in der ListBox ausgewählten Elements ab oder sucht diesen
		/// </summary>
		[Description("Ruft den Text des derzeit in der ListBox ausgewählten Elements ab oder sucht diesen"), Category("Data")]
		public override string Text
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.Text;
			}
			set
			{
				//Vobedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.innerListBox.Text = value;
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob die ListBox beim Zeichnen von Zeichenfolgen Tabstoppzeichen 
		/// erkennen und erweitern kann, oder legt diesen fest
		/// </summary>
		[Description("Ruft einen Wert ab, der angibt, ob die ListBox beim Zeichnen von Zeichenfolgen Tabstoppzeichen erkennen und erweitern kann, oder legt diesen fest"), Category("Behavior"), DefaultValue(true)]
		public virtual bool UseTabStops
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.UseTabStops;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.innerListBox.UseTabStops = value;
			}
		}

		/// <summary>
		/// Ruft den Zeichnenmodus für das Steuerelement ab oder legt diesen fest
		/// </summary>
		[Description("Ruft den Zeichnenmodus für das Steuerelement ab oder legt diesen fest"), Category("Behavior"), DefaultValue(DrawMode.Normal)]
		public virtual DrawMode DrawMode
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.DrawMode;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.innerListBox.DrawMode = value;
			}
		}

		/// <summary>
		/// Gibt an, ob die Scrollbar der Listbox immer sichtbar ist
		/// </summary>
		[Description("Gibt an, ob die Scrollbar der Listbox immer sichtbar ist"), DefaultValue(false)]
		public bool ScrollAlwaysVisible
		{
			get
			{
				return this.innerListBox.ScrollAlwaysVisible;
			}
			set
			{
				this.innerListBox.ScrollAlwaysVisible = value;
			}
		}
		#endregion

		#region ISpecialEffects Members

		/// <summary>
		/// Legt fest, ob das Steuerelement aktiviert ist
		/// </summary>
		[Description("Legt fest, ob das Steuerelement aktiviert ist"), DefaultValue(true), Category("Behavior")]
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				// Both the outer control and the inner list are switched, and the repaint updates
				// the border drawn in OnPaint.
				base.Enabled = value;
				this.innerListBox.Enabled = value;
				Invalidate();
			}
		}


		/// <summary>
		/// Verwaltet die Schriftart des Textes
		/// </summary>
		[Description("Verwaltet die Schriftart des Textes"), DefaultValue(typeof(Font), "Tahoma, 8pt"), Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return base.Font;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				base.Font = value;
			}
		}

		/// <summary>
		/// Gibt die Farbe der Textausgaben an
		/// </summary>
		[Description("Gibt die Farbe der Textausgaben an"), DefaultValue(typeof(Color), "Black"), Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.ForeColor;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.innerListBox.ForeColor = value;

				// merke Originalfarbe für Einfärben der Felder
				this.originalForeColor = value;
			}
		}


		/// <summary>
		/// Gibt die Hintergrundfarbe an
		/// </summary>
		[Description("Gibt die Hintergrundfarbe an"), DefaultValue(typeof(Color), "White"), Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color BackColor
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.innerListBox.BackColor;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.innerListBox.BackColor = value;

				// merke Originalfarbe für Einfärben der Felder
				this.originalBackColor = value;
			}
		}


		/// <summary>
		/// Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt oder die Maus 
		/// darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.
		/// </summary>
		[Description("Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht."), DefaultValue(typeof(Color), "Black"), Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocussedForeColor
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.focussedForeColor;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.focussedForeColor = value;

				// anzeigen
				Invalidate();
			}
		}


		/// <summary>
		/// Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt oder die Maus 
		/// darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.
		/// </summary>
		[Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht."), DefaultValue(typeof(Color), "Linen"), Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocussedBackColor
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.focussedBackColor;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.focussedBackColor = value;

				// anzeigen
				Invalidate();
			}
		}


		/// <summary>
		/// Gibt an, wie das Steuerelement hervorgehoben wird, wenn es den Fokus besitzt oder die Maus darüber liegt
		/// </summary>
		[Description("Gibt an, wie das Steuerelement hervorgehoben wird, wenn es den Fokus besitzt oder die Maus darüber liegt"), DefaultValue(typeof(HighlightMode), "Frame"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HighlightMode HighlightMode
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.highlightMode;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				if (this.highlightMode != value)
				{
					// Initialize must run when the mode changes, because Frame mode uses a wider
					// margin than the other modes.
					this.oldHighlightMode = value;
					this.highlightMode = value;
					Initialize();

					// anzeigen
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Definiert die Farbe des Rahmens
		/// </summary>
		[Description("Definiert die Farbe des Rahmens"), DefaultValue(typeof(Color), "176,178,183"), Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.borderColor;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				if (borderColor != value)
				{
					borderColor = value;

					// anzeigen
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gibt das Hintergrundbild an
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Image BackgroundImage
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return base.BackgroundImage;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				base.BackgroundImage = value;
			}
		}

		/// <summary>
		/// Bestimmt das Layout des Hintergrundbildes
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ImageLayout BackgroundImageLayout
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return base.BackgroundImageLayout;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// Gibt die Umrandung an
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.Padding Padding
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return base.Padding;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				base.Padding = value;
			}
		}

		#endregion

		#region Initialisierung
		private void Initialize()
		{
			// Frame mode reserves 3 pixels per side for the highlight frame; the other modes
			// reserve only 1 pixel for the border. Example: an outer size of 120x120 in Frame mode
			// gives an inner list at (3,3) of 114x114. In Color mode it gives (1,1) of 118x118.
			int space = highlightMode == HighlightMode.Frame ? 3 : 1;

			// innere ListBox skalieren und platzieren
			innerListBox.Height = this.Height - 2 * space;
			// Recomputes the outer height from the inner height, so the outer control always
			// equals the inner list plus twice the margin.
			this.Height = innerListBox.Height + 2 * space;

			innerListBox.Left = space;
			innerListBox.Top = space;
			innerListBox.Width = this.Width - 2 * space;
		}
		#endregion

		#region Highlighting
		/// <summary>
		/// Stores the state first, because OnPaint reads the highlighted field to decide whether to
		/// draw the frame.
		/// </summary>
		private void SetHighlightedState(bool highlighted)
		{
			this.highlighted = highlighted;

			switch(highlightMode)
			{
				case HighlightMode.None:
				{
					break;
				}

				case HighlightMode.Color:
				{
					// Colours are left untouched while the control is disabled or marked invalid,
					// so the invalid back colour set by SetValidationState is not overwritten by
					// hovering or focus.
					if(this.Enabled && !invalidValidation)
					{
						if(highlighted)
						{
							innerListBox.ForeColor = focussedForeColor;
							innerListBox.BackColor = focussedBackColor;
						}
						else
						{
							// Returns to the colours last assigned through ForeColor and
							// BackColor, not to the list's current colours.
							innerListBox.ForeColor = originalForeColor;
							innerListBox.BackColor = originalBackColor;
						}
					}

					break;
				}

				case HighlightMode.Frame:
				{
					// In Frame mode nothing is recoloured; the repaint lets OnPaint draw or omit
					// the highlight frame according to the highlighted field.
					Invalidate();
					break;
				}
			}
		}
		#endregion

		#region ListBox-Methoden
		/// <summary>
		/// Findet den ersten Eintrag in ListBox, der mit der angegebenen Zeichenfolge beginnt
		/// </summary>
		/// <param name="s">Zu suchende Zeichenfolge</param>
		/// <param name="startIndex">Der nullbasierte Index des Elements, bei dem die Suche beginnen soll</param>
		/// <returns>Nullbasierter Index des ersten Elements, das innerhalb ListBox dem Suchkriterium entspricht. Wird die Suche ohne Erfolg ausgeführt, ist der Rückgabewert -1.</returns>
		public int FindString(string s, int startIndex)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-wirft eine Exception, wenn s null oder startIndex -1
			// oder größer der Anzahl der vorhandenen Items ist.

			return innerListBox.FindString(s, startIndex);
		}

		/// <summary>
		/// Findet den ersten Eintrag in ListBox, der mit der angegebenen Zeichenfolge beginnt
		/// </summary>
		/// <param name="s">Zu suchende Zeichenfolge</param>
		/// <returns>Nullbasierter Index des ersten Elements, das innerhalb ListBox dem Suchkriterium entspricht. Wird die Suche ohne Erfolg ausgeführt, ist der Rückgabewert -1.</returns>
		public int FindString(string s)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-wirft eine Exception, wenn s null ist

			return innerListBox.FindString(s);
		}

		/// <summary>
		/// Zielt den ersten Eintrag im Listenfelfd ab, der genau der angegebenen Zeichenfolge 
		/// (Groß-/Kleinschreibung wird vernachlässigt) entspricht
		/// </summary>
		/// <param name="s">Zu suchende Zeichenfolge</param>
		/// <param name="startIndex">Nullbasierter Index des Elements, bei dem die Suche beginnen soll</param>
		/// <returns>Nullbasierter Index des ersten exakt mit der angegebenen Zeichenfolge übereinstimmenden 
		/// Elements. Wenn keine Übereinstimmung gefunden wird, ist der Rückgabewert -1.</returns>
		public int FindStringExact(string s, int startIndex)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-wirft eine Exception, wenn s null oder startIndex -1
			// oder größer der Anzahl der vorhandenen Items ist.

			return innerListBox.FindStringExact(s, startIndex);
		}

		/// <summary>
		/// Sucht nach dem ersten Eintrag im Listenfelfd ab, der genau der angegebenen Zeichenfolge 
		/// (Groß-/Kleinschreibung wird vernachlässigt) entspricht
		/// </summary>
		/// <param name="s">Zu suchende Zeichenfolge</param>
		/// <returns>Nullbasierter Index des ersten exakt mit der angegebenen Zeichenfolge übereinstimmenden 
		/// Elements. Wenn keine Übereinstimmung gefunden wird, ist der Rückgabewert -1.</returns>
		public int FindStringExact(string s)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-wirft eine Exception, wenn s null ist

			return innerListBox.FindStringExact(s);
		}

		/// <summary>
		/// Löscht alle Markierungen in ListBox (außer im OrdinalDrawMode)
		/// </summary>
		public void ClearSelected()
		{
			//Vorbedingung:
			//-wirft eine InvalidOperation, wenn man versucht.
			// ClearSelected im OwnerDrawed-Model zu benutzen.

			//Nachbedingung:
			//-wirft eine InvalidOperation, wenn man versucht.
			// ClearSelected im OwnerDrawed-Model zu benutzen.

			innerListBox.ClearSelected();
		}

		/// <summary>
		/// Gibt an, ob das Element mit dem angegebenen Index ausgewählt ist.
		/// </summary>
		/// <param name="index">Nullbasierter Index des zu überprüfenden Elements</param>
		/// <returns>True, wenn das angegebene Element ausgewählt ist, andernfalls false.</returns>
		public bool GetSelected(int index)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-wirft einie ArgumentOutOfRangeException, wenn der für index-angegebene
			// Wert -1 ist oder größer/gleich der Anzahl der vorhandenen Elemente.

			return innerListBox.GetSelected(index);
		}

		/// <summary>
		/// Wählt in AOListBox den Eintrag mit dem angegebenen Index aus oder nicht aus.
		/// </summary>
		/// <param name="index">Nullbasierter Index des durch Value auszuwählenden bzw. nicht auszuwählenden Eintrags.</param>
		/// <param name="value">True, wenn der angegebene Index ausgewählt werden soll. False zum Aufheben der Auswahl. </param>
		public void SetSelected(int index, bool value)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-wirft eine Exception, wenn index nicht > oder = -1 ist
			// und < dass Anzahl der vorhandenen Items von AOListBox ist

			innerListBox.SetSelected(index, value);
		}
		#endregion

		#region ListBox-Events
		protected void innerListBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter is turned into a tab move and marked handled, so subscribers to KeyPress never
			// see it when HandleReturnAsTab is set.
			if (handleReturnAsTab && e.KeyChar == (char)Keys.Enter)
			{
				// Wenn für dieses Control die Return-Taste als Tab-Taste behandelt werden soll,
				// soll als Tab-Taste behandelt werden - Das KeyPress-Ereignis soll hier nicht
				// wirksam werden
				Utils.SimulateTab(this);
				e.Handled = true;
			}
			else
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				if (this.KeyPress != null)
				{
					this.KeyPress(this, e);
				}
			}
		}

		protected void innerListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (this.KeyDown != null)
			{
				this.KeyDown(this, e);
			}
		}

		protected void innerListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (this.KeyUp != null)
			{
				this.KeyUp(this, e);
			}
		}

		private void innerListBox_Enter(object sender, System.EventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			// hervorheben
			SetHighlightedState(true);

			// darstellen
			Invalidate();
		}


		private void innerListBox_Click(object sender, System.EventArgs e)
		{
			//Vorbedingung
			//-nichts

			//Nachbedingung
			//-nichts

			if (this.Click != null)
				this.Click(this, e);
		}


		private void innerListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (invalidValidation) SetValidationState(true);

			if (this.SelectedIndexChanged != null)
				this.SelectedIndexChanged(this, e);
		}


		private void innerListBox_DoubleClick(object sender, System.EventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (this.DoubleClick != null)
				this.DoubleClick(this, e);
		}

		private void innerListBox_Leave(object sender, System.EventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (!mouseOver)
			{
				// unhervorheben
				SetHighlightedState(false);
			}

			Invalidate();
		}


		private void innerListBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			//Vorbedigung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (this.SelectedValueChanged != null)
				this.SelectedValueChanged(this, e);
		}


		private void innerListBox_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (this.MeasureItem != null)
				this.MeasureItem(this, e);
		}


		private void innerListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (this.DrawItem != null)
				this.DrawItem(this, e);
		}

		private void innerListBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if ((this.autoValidate || this.autoCheckValidity) && !this.ReadOnly)
			{
				ErrorInfos errorInfos = new ErrorInfos();

				// ValidateInput adds an ErrorInfo before every non-Ok result when given a list, so
				// errorInfos[0] exists here.
				if (ValidateInput(errorInfos) != ValidationResult.Ok)
				{
					if (autoCheckValidity)
					{
						SetValidationState(false);
					}

					if (autoValidate)
					{
						AlneTia.Forms.AOMessageDialog.ShowInputError(errorInfos[0].ErrorMessage, 0);
						// Cancelling the validation keeps the focus in the list until the input is
						// valid.
						e.Cancel = true;
					}
					// On failure the method returns before forwarding, so Validating subscribers
					// are not called for input that already failed.
					return;
				}
				else if (autoCheckValidity)
				{
					// A successful check clears a previously set invalid colour.
					SetValidationState(true);
				}


			}

			if (this.Validating != null)
			{
				this.Validating(this, e);
			}

		}

		private void innerListBox_Validated(object sender, System.EventArgs e)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (this.Validated != null)
			{
				this.Validated(this, e);
			}
		}

		private void innerListBox_MouseEnter(object sender, System.EventArgs e)
		{
			// Weitergabe des Ereignisses
			this.OnMouseEnter(e);

			mouseOver = true;

			// hervorheben
			SetHighlightedState(true);
		}

		private void innerListBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.showWideTextsInToolTip)
			{
				// The cursor position is mapped into the list's client coordinates, and
				// IndexFromPoint returns -1 (ListBox.NoMatches) when no item is under it.
				Point ptCursor = innerListBox.PointToClient(System.Windows.Forms.Cursor.Position);
				int index = innerListBox.IndexFromPoint(ptCursor);

				if (index > -1)
				{
					// Wenntext insg. zu lang für die Anzeige in der ListBox: als ToolTip anzeigen
					string text = innerListBox.Items[index].ToString();
					using (Graphics g = innerListBox.CreateGraphics())
					{
						// GenericTypographic measures without the extra padding of the default
						// format, so the comparison uses the bare text width. Example: text
						// measuring 150 pixels in a client area 114 pixels wide gets a tooltip;
						// text of 100 pixels does not.
						int iTextWidth = (int)g.MeasureString(text, innerListBox.Font, 0,
							StringFormat.GenericTypographic).Width;

						// The tooltip is set or cleared on every mouse move, so it always follows
						// the item under the cursor.
						if (iTextWidth > innerListBox.ClientRectangle.Width)
						{
							// Aktuellen Wert des anzuzeigenden ToolTips in die Property ToolTipText schreiben.
							Globals.toolTip.SetToolTip(innerListBox, text);
						}
						else
						{
							// ToolTipText-Property zurücksetzen
							Globals.toolTip.SetToolTip(innerListBox, null);
						}
					}
				}
				else
				{
					// ToolTipText-Property zurücksetzen
					Globals.toolTip.SetToolTip(this.innerListBox, null);
				}
			}
		}

		private void innerListBox_MouseLeave(object sender, System.EventArgs e)
		{
			mouseOver = false;

			// The highlight stays while the control has the focus; in that case the Leave handler
			// removes it later.
			if (!Focused)
			{
				// "unhighlight" only if the control does not have the focus!
				SetHighlightedState(false);
			}

			if (showWideTextsInToolTip)
			{
				// ToolTipText-Property zurücksetzen
				Globals.toolTip.SetToolTip(this, null);
			}
		}
		#endregion

		#region Hilfsmethoden
		/// <summary>
		/// The name used in error messages comes, in order of preference, from the caption label's
		/// text, the dynamic description's caption, the bound property name, and finally the
		/// control name.
		/// </summary>
		protected string GetNameForMessage()
		{
			if (captionLabel != null)
			{
				return captionLabel.Text;
			}
			else if (((IDataControl)this).DynamicDataDescription != null
				&& ((IDataControl)this).DynamicDataDescription.Caption != null)
			{
				return ((IDataControl)this).DynamicDataDescription.Caption;
			}
			else if (DataObjectPropertyName != null)
			{
				return DataObjectPropertyName;
			}
			else
			{
				return this.Name;
			}
		}
		#endregion

		#region IDataControl Members

		/// <summary>
		/// Verwaltet den Wert des Steuerelements
		/// </summary>
		[Description("Verwaltet den Wert des Steuerelements"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("AlneTia-Datenbindung")]
		public virtual object Value
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				if (this.SelectedIndex == -1) return null;
				else return Utils.GetValue(this.Text, valueType, !nullable);
			}
			set
			{
				//Vorbedingung:
				//-null ist für diese Property zulässig

				//Nachbedingung:
				//-nichts

				//Ausgangsüberlegung: Wir möchten hier o.g. Feld auf - im Zweifelsfall mit
				//weitreichenden Konsequenzen (also neue Item) soweit setzen, dass der Wert
				//value tatsächlich enthalten ist

				//Derzeit mit SelectedItem nicht realisierbar, da dies bei Value = "TestTT" (Item TestTT)
				//in Item "Test TT" resultiert...

				if (value != null)
				{
					string sValue = null;

					// Each numeric or bool case only checks that the value is convertible to the
					// target type, then uses the value's own string form for the lookup. Example:
					// BaseInt with the value 42 looks up "42"; the value "abc" throws a
					// FormatException.
					switch (valueType)
					{
						case ValueTypeEnum.BaseString:
							sValue = value.ToString();
							break;
						case ValueTypeEnum.BaseByte:
							try
							{
								System.Convert.ToByte(value);
								sValue = value.ToString();
							}
							catch
							{
								throw new FormatException(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Value", "byte"));
							}
							break;
						case ValueTypeEnum.BaseInt:
							try
							{
								System.Convert.ToInt32(value);
								sValue = value.ToString();
							}
							catch
							{
								throw new FormatException(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Value", "int"));
							}
							break;
						case ValueTypeEnum.BaseLong:
							try
							{
								System.Convert.ToInt64(value);
								sValue = value.ToString();
							}
							catch
							{
								throw new FormatException(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Value", "long"));
							}
							break;
						case ValueTypeEnum.BaseFloat:
							try
							{
								System.Convert.ToSingle(value);
								sValue = value.ToString();
							}
							catch
							{
								throw new FormatException(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Value", "float"));
							}
							break;
						case ValueTypeEnum.BaseDouble:
							try
							{
								System.Convert.ToDouble(value);
								sValue = value.ToString();
							}
							catch
							{
								throw new FormatException(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Value", "double"));
							}
							break;
						case ValueTypeEnum.BaseDecimal:
							try
							{
								System.Convert.ToDecimal(value);
								sValue = value.ToString();
							}
							catch
							{
								throw new FormatException(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Value", "decimal"));
							}
							break;
						case ValueTypeEnum.BaseBool:
							try
							{
								System.Convert.ToBoolean(value);
								sValue = value.ToString();
							}
							catch
							{
								throw new FormatException(Globals.ResourceHandler.GetString("exception_Property_WrongType", "Value", "bool"));
							}
							break;
						default:
							// This is only reached for a ValueTypeEnum member without a case
							// above.
							throw new Exception("Unknown enum value " + Enum.GetName(typeof(ValueTypeEnum), ValueType));
					}

					// An empty string form clears the selection, just as null does.
					if (sValue != null && sValue.Length > 0)
					{
						// FindStringExact ignores case, so "test" selects an existing item "Test".
						int i = this.innerListBox.FindStringExact(sValue);
						if (i > -1)
						{
							this.innerListBox.SelectedIndex = i;
						}
						else
						{
							// A value not yet in the list is appended and selected, so setting
							// Value always leaves that text selected. Repeated unknown values each
							// add a new item.
							this.innerListBox.SelectedIndex = this.innerListBox.Items.Add(sValue);
						}
					}
					else
					{
						this.innerListBox.SelectedIndex = -1;
					}
				}
				else
				{
					// value == null
					this.innerListBox.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.
		/// </summary>
		[Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll."), DefaultValue(null), Category("Data")]
		public string ToolTip
		{
			get
			{
				return this.toolTip;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				toolTip = value;

				// An explicit tooltip switches off wide-text tooltips; otherwise MouseMove would
				// replace or clear it.
				if (value != null) showWideTextsInToolTip = false;

				// toolTip angeben
				Globals.toolTip.SetToolTip(this.innerListBox, value);
			}
		}

		/// <summary>
		/// Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird
		/// </summary>
		[Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird"), DefaultValue(false), Category("Behavior")]
		public bool HandleReturnAsTab
		{
			get
			{
				return this.handleReturnAsTab;
			}
			set
			{
				handleReturnAsTab = value;
			}
		}

		DynamicDataDescription IDataControl.DynamicDataDescription
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return dynamicDataDescription;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				dynamicDataDescription = value;
			}
		}

		bool IDataControl.IsDynamic
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return isDynamic;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				isDynamic = value;
			}
		}

		/// <summary>
		/// Definiert, ob die Eingabe in diesem Steuerelement erforderlich ist oder nicht
		/// </summary>
		[Description("Definiert, ob die Eingabe in diesem Steuerelement erforderlich ist oder nicht"), Category("AlneTia-Datenbindung"), DefaultValue(false)]
		public bool InputRequired
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return inputRequired;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				inputRequired = value;
			}
		}

		/// <summary>
		/// Definiert, ob die Eingabe in diesem Steuerelement eigentlich erforderlich ist,
		/// aufgrund von Zusatzbedingungen aber dennoch nicht sein muss
		/// </summary>
		bool IDataControl.InputConditionallyRequired
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return inputConditionallyRequired;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				inputConditionallyRequired = value;
			}
		}

		/// <summary>
		/// Definiert, ob das Steuerelement einen Leerwert (null-Wert) zurückgeben
		/// bzw. einen Leerwert akzeptieren kann. Dieser Wert wird an das AlneTia-Datenobjekt
		/// übergeben und ueberschreibt dortige Einstellungen.
		/// </summary>
		[Browsable(false), Category("AlneTia-Datenbindung"), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Nullable
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return nullable;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				nullable = value;
			}
		}

		/// <summary>
		/// Gibt einen Minimal-Wert für das Steuerelement an
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public object Minimum
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return null;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-ruft bei Nicht-null-Wert von value eine Exception hervor

				if (value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Minimum", this.GetType().Name));
			}
		}

		/// <summary>
		/// Gibt einen Maximal-Wert für das Steuerelement an
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public object Maximum
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return null;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-ruft bei Nicht-null-Wert von value eine Exception hervor

				if (value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Maximum", this.GetType().Name));
			}
		}

		/// <summary>
		/// Gibt für den Datentyp String eine Maximal-Länge für das Steuerelement an
		/// </summary>
		[Browsable(false), DefaultValue(null), Description("Gibt eine Maximal-Länge für das Steuerelement an")]
		public virtual object MaximumLength
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return null;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-ruft bei Nicht-null-Wert von value eine Exception hervor

				if (value != null)
				{
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "MaximumLength", this.GetType().Name));
				}
			}
		}


		/// <summary>
		/// Gibt einen regulären Ausdruck an, der anstelle der Werteüberprüfung mit MinimumLength bis MaximumLength
		/// des Datentyps String geprüft wird.
		/// </summary>
		[Browsable(false)]
		public string InputValidationRegularExpression
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return null;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-ruft bei Nicht-null-Wert von value eine Exception hervor

				if (value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "InputValidationRegularExpression", this.GetType().Name));
			}
		}

		/// <summary>
		/// Definiert, ob die Eingabe in diesem Steuerelement beim Verlassen automatisch
		/// geprüft wird
		/// </summary>
		[Description("Definiert, ob die Eingabe in diesem Steuerelement beim Verlassen automatisch geprüft wird"), Category("AlneTia-Datenbindung"), DefaultValue(false)]
		public bool AutoValidate
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return autoValidate;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				autoValidate = value;
			}
		}

		/// <summary>
		/// Definiert, ob das Steuerelement beim Verlohren gehen des Fokus Änderungen in der Eingabe
		/// auf Gültigkeit geprüft werden uns das entsprechende IsValid-Flag neu gesetzt wird.
		/// </summary>
		[Category("AlneTia-Datenbindung"), DefaultValue(false)]
		public bool AutoCheckValidity
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return autoCheckValidity;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				autoCheckValidity = value;
			}
		}

		/// <summary>
		/// Prüft die Eingabe in diesem Steuerelement (u.a. InputRequired, InputRegularExpression,...),
		/// gibt den Prüfstatus (vgl. AlneTia.Data.ValidationResult) zurück und fügt Fehler
		/// der übergebenen ErrorInfos-Objekte hinzu. Der Wert der ValidationResult-Enumeration
		/// ist als bitcodiert zu verstehen (0: keine Prüfung, 1: InputRequired,...).
		/// </summary>
		/// <returns>Prüfstatus</returns>
		public virtual ValidationResult ValidateInput(ErrorInfos errorInfos)
		{
			// Only the selection is checked, not its content. The first failure returns at once,
			// so ValidatingInput is not raised when a required entry is missing.
			if (inputRequired || inputConditionallyRequired)
			{
				if (this.SelectedIndex == -1)
				{
					string strError = Globals.ResourceHandler.GetString("error_InputRequired",
						this.GetNameForMessage());

					if (errorInfos != null) errorInfos.Add(new ErrorInfo(strError, this));
					if (errorProvider != null)
					{
						errorProvider.SetError(this, strError);
					}

					return ValidationResult.InputRequired;
				}
			}

			// Zusätzliche Prüfung über das Ereignis ValidatingInput
			if (this.ValidatingInput != null)
			{
				// The event arguments are assumed to start as valid; a handler marks them invalid
				// to reject the input.
				ValidatingInputEventArgs e = new ValidatingInputEventArgs();
				ValidatingInput(this, e);

				if (!e.IsValid)
				{
					if (errorInfos != null)
					{
						errorInfos.Add(new ErrorInfo(e.InvalidMessage, this));
					}

					if (errorProvider != null)
					{
						errorProvider.SetError(this, e.InvalidMessage);
					}

					return ValidationResult.Invalid;
				}
			}

			// The error provider is cleared only when every check passed.
			if (errorProvider != null)
			{
				errorProvider.SetError(this, null);
			}

			return ValidationResult.Ok;
		}

		/// <summary>
		/// Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen
		/// um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen
		/// </summary>
		[Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen"), Category("AlneTia-Datenbindung")]
		public event ValidatingInputEventHandler ValidatingInput;

		/// <summary>
		/// Definiert, ob der für das Steuerelement vorgegebene Datenbindungswert
		/// an die Eigenschaft Value des Steuerelements übergeben wird bzw. ob Value,
		/// wenn das Steuerelement gefüllt wird, als Datenbindungswert übernommen wird.
		/// </summary>
		bool IDataControl.ValidateContentInValue
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return validateContentInValue;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				validateContentInValue = value;
			}
		}

		/// <summary>
		/// Gibt für Fehlermeldungen bei der Validierung ein Steuerelement an, dessen Text als Beschriftung
		/// des Steuerelements dient
		/// </summary>
		[Description("Gibt für Fehlermeldungen bei der Validierung ein Steuerelement an, dessen Text als Beschriftung des Steuerelements dient"), Category("AlneTia-Datenbindung"), DefaultValue(null)]
		public Control CaptionLabel
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return captionLabel;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				captionLabel = value;
			}
		}

		/// <summary>
		/// Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung
		/// an dieses Steuerelement gebunden werden kann
		/// </summary>
		[Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann"), Category("AlneTia-Datenbindung")]
		public string DataObjectClassName
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return dataObjectClassName;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				dataObjectClassName = value;
			}
		}

		/// <summary>
		/// Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung
		/// an dieses Steuerelement gebunden werden kann
		/// </summary>
		[Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann"), Category("AlneTia-Datenbindung")]
		public string DataObjectPropertyName
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return dataObjectPropertyName;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				dataObjectPropertyName = value;
			}
		}

		/// <summary>
		/// Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird
		/// </summary>
		[Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird"), Browsable(false)]
		public virtual System.Type BaseType
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return Utils.ConvertValueTypeToBaseType(this.valueType, !this.nullable);
			}
		}

		/// <summary>
		/// Definiert die Hintergrundfarbe des Steuerelements für den Fall dass die Prüfung von Eingaben
		/// fehlschlaegt
		/// </summary>
		[DefaultValue(typeof(Color), "Red"), Category("Appearance"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color InvalidBackColor
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return invalidBackColor;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				invalidBackColor = value;
			}
		}

		/// <summary>
		/// Setzt den internen Prüfstatus der Eingabe auf gültig bzw. ungültig
		/// </summary>
		public void SetValidationState(bool valid)
		{
			//Vorbedingung:
			//-nichts

			//Nachbedingung:
			//-nichts

			if (invalidValidation == valid)
			{
				invalidValidation = !valid;

				if (valid)
				{
					// Returns to the focus colour or the remembered original back colour,
					// depending on focus.
					if (this.Focused)
						innerListBox.BackColor = focussedBackColor;
					else
						innerListBox.BackColor = originalBackColor;

					if (errorProvider != null)
					{
						errorProvider.SetError(this, null);
					}
				}
				else
				{
					// Marks the list with the invalid back colour. SetHighlightedState leaves
					// colours alone while this state is set, so hovering does not hide it.
					innerListBox.BackColor = invalidBackColor;
				}
			}
		}

		[DefaultValue(null)]
		public AlneTia.Data.ErrorProvider ErrorProvider
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return errorProvider;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				errorProvider = value;
			}
		}

		/// <summary>
		/// Gibt den Typ der Daten an, die in der Liste verwaltet und von Value zurückgegeben werden
		/// </summary>
		[Description("Gibt den Typ der Daten an, die in der Liste verwaltet und von Value zurückgegeben werden"), DefaultValue(typeof(ValueTypeEnum), "String")]
		public ValueTypeEnum ValueType
		{
			get
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				return this.valueType;
			}
			set
			{
				//Vorbedingung:
				//-nichts

				//Nachbedingung:
				//-nichts

				this.valueType = value;
			}
		}

		/// <summary>
		/// Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als
		/// der Clientbereich des Steuerelements, als Tooltip angezeigt werden
		/// </summary>
		[Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden"), DefaultValue(true)]
		public bool ShowWideTextsInToolTip
		{
			get
			{
				return showWideTextsInToolTip;
			}
			set
			{
				showWideTextsInToolTip = value;
				if (!value)
				{
					Globals.toolTip.SetToolTip(this.innerListBox, null);
				}
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(true)]
		public bool ShowHoverEffect
		{
			get
			{
				return showHoverEffect;
			}
			set
			{
				showHoverEffect = value;
			}
		}

		/// <summary>
		/// Stored only for the data binding. Nothing in this class reads it.
		/// </summary>
		AlneTia.Data.DataBindingBase AlneTia.Data.IDataControl.DataObject { get; set; }
		#endregion

		#region Nicht zum Designer hinzugefügte Members
		/// <summary>
		/// PreProcessMessage wird überschrieben, um bei TrapTab das Betätigen der Tab-Taste (ggf. mit einem
		/// Modifier wie Shift/Ctrl) abzufangen und stattdessen das KeyDown-Ereignis auszulösen.
		/// Dazu wird auf Msg.WParam zurückgegriffen.
		/// </summary>
		public override bool PreProcessMessage(ref Message msg)
		{
			if (trapTab)
			{
				if (msg.Msg == (int)Winmsgs.WmKeydown)
				{
					// For WM_KEYDOWN, WParam carries the virtual key code without modifiers, so
					// the held modifiers are added from ModifierKeys. Example: Shift+Tab raises
					// KeyDown with Keys.Tab | Keys.Shift.
					Keys keyData = (Keys)(((int)msg.WParam));
					if (keyData == Keys.Tab)
					{
						// Tabtaste (ggf. mit Shift- oder Ctrl-Taste)
						KeyEventArgs tabArgs = new KeyEventArgs(Keys.Tab | ModifierKeys);
						OnKeyDown(tabArgs);
						if (this.KeyDown != null)
						{
							this.KeyDown(this, tabArgs);
						}
						// Returning true consumes the message, so the form does not move the
						// focus. The KeyDown handler decides what happens, for example by calling
						// ProcessTabKey.
						return true;
					}
				}
			}

			return base.PreProcessMessage(ref msg);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// Focus given to the outer control, for instance by Select or tab order, is passed to
			// the inner list, which owns the Enter, Leave and highlight handling.
			base.OnGotFocus (e);

			// Falls Focus auf das AOControl selbst setzen kommt, an ListBox weiterleiten
			this.innerListBox.Focus();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

			// The border sits 2 pixels inside the edge in Frame mode, leaving the outer ring for
			// the highlight frame. DrawRectangle draws one pixel wider and taller than the given
			// size, hence the -1. Example: at 120x120 in Frame mode the border is drawn at (2,2)
			// with size 115x115; in other modes at (0,0) with size 119x119.
			int space = highlightMode == HighlightMode.Frame ? 2 : 0;
			using (Pen pen = new Pen(borderColor, 1))
			{
				g.DrawRectangle(pen, space, space, Width - 2 * space - 1, Height - 2 * space - 1);
			}

			// The frame is drawn only in Frame mode and only while highlighted;
			// SetHighlightedState triggers the repaint.
			if (highlightMode == HighlightMode.Frame && highlighted)
			{
				Utils.PaintHighlightFrame(this, g);
			}
		}

		/// <summary>
		/// Steuert, ob das Steuerelement im Readonly-Modus angezeigt wird (nur Lesezugriff)
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return this.innerListBox.ReadOnly;
			}
			set
			{
				// Read-only state is held by the inner list, which both blocks mouse selection and
				// greys the text.
				this.innerListBox.ReadOnly = value;
			}
		}

		/// <summary>
		/// Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird
		/// </summary>
		[Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird"), DefaultValue(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool GrayForeColorIfReadOnly
		{
			get
			{
				return this.innerListBox.GrayForeColorIfReadOnly;
			}
			set
			{
				this.innerListBox.GrayForeColorIfReadOnly = value;
			}
		}

		/// <summary>
		/// Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis 
		/// aufruft wenn die Tab-Taste betätigt wird
		/// </summary>
		[Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird"), DefaultValue(false)]
		public bool TrapTab
		{
			get
			{
				return trapTab;
			}
			set
			{
				trapTab = value;
			}
		}

		/// <summary>
		/// Simuliert das Drücken der Tab-Taste, sodass der Fokus auf das nächste oder vorherige Kind-Control
		/// innerhalb des Containers verschoben wird.
		/// Diese Methode kann verwendet werden, wenn TrapTab aktiv ist (KeyDown-Event wird aufgerufen wenn Tab-Taste
		/// betätigt wird) um den Fokus bei Betätigung der TAB-Taste auf das nächste Kind-Control zu setzen.
		/// </summary>
		/// <param name="forward">Gibt an, ob der Container den Fokus auf das nächste Steuerelement (true) oder 
		/// das vorherige Steuerelement (false) verschiebt.</param>
		public void ProcessTabKey(bool forward)
		{
			Utils.ProcessTabKey(this, forward);
		}
		#endregion
	}
	#endregion
}
