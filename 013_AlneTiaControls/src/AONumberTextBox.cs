using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Text;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using AlneTia.Utils.Strings;

namespace AlneTia.Controls
{
	/// <summary>
	/// Stellt ein NumberTextBox-Steuerelement mit vielen zusätzlichen Funktionen zur Verfügung
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class AONumberTextBox : Control, IDataControl, AlneTia.Common.IAOControl, IExtendedInputControl, ISpecialEffects, IReadOnlySupport, ITabTrapable
	{
		// INNERE KOMPONENTEN
		private InternalTextBox txtNumber;
		private AOUpDownButton btnUpDown;


		// EIGENE VARIABLEN

		#region (AONumberTextBox) Private Felder

		private bool invalidValidation = false;		// Flag um festzustellen ob die Validierung fehlerhaft war und andere Farben verwendet werden sollen
		private bool highlighted = false;			// Flag zur Behandlung des Highlighted-Status
		private bool mouseOver = false;				// Flag zur Behandlung des Mouse-Over-Status
		private bool changedSizeInternally = false;	// Flag, um festzustellen ob die Größe von außen oder innen geändert wurde
		private string format = null;				// Gibt an, wie die enthaltenen Zahlen ausgegeben werden sollen
		private long startNumber = 0;				// Gibt die Zahl an, ab der in der TextBox gezählt wird wenn diese leer ist
		private double increment = 1;				// Gibt den Wert an, um den die Zahl im Textfeld bei Tastatur- oder Schalterbetätigungen hoch- bzw. heruntergezählt wird
		private bool circularMode = false;			// Gibt an, ob die Auswahl der Werte zirkulär erfolgt
		private bool showButton = false;			// Gibt an, ob der Up/down-Button sichtbar ist
		private string toolTip = null;				// Gibt den Text an, der als ToolTip erscheinen soll
		private bool handleReturnAsTab = false;		// Gibt an, ob eine Betätigung der RETURN-Taste als Betätigung der TAB-Taste umgesetzt wird
		private bool isDynamic = false;             // Hält den Status von IsDynamic
		private HighlightMode highlightMode;		// Gibt an, wie das Steuerelement hervorgehoben wird
		private HighlightMode oldHighlightMode;		// Merkt sich die Hervorhebungsart, wenn der Hover-Effekt abgeschaltet wird

		#region (AONumberTextBox) Felder für spezielle AlneTia-Datenbindung

		private bool autoValidate = false;		// Gibt an, ob die Eingabe beim Verlassen geprüft wird.
		private bool autoCheckValidity = false;	// Gibt an, ob die Eingabe beim Verlassen geprüft und evtl. die Validierung angepasst wird.

		private DataBindingBase dataObject = null;				// Referenziert das Objekt, an welches das Steuerelement gebunden ist
		private string dataObjectClassName = null;				// Gibt den Klassennamen des Objekts an, an welches das Steuerelement gebunden werden kann
		private string dataObjectPropertyName = null;			// Gibt den Eigenschaftsnamen des Objekts an, an welches das Steuerelement gebunden werden kann

		#endregion (AONumberTextBox) Felder für spezielle AlneTia-Datenbindung

		#endregion (AONumberTextBox) Felder

		[Description("Ruft einen Wert ab, der angibt, ob in einem mehrzeiligen Textfeld-Steuerelement beim Drücken der TAB-TASTE ein Tabstoppzeichen in das Steuerelement eingegeben wird oder der Fokus auf das nächste Steuerelement in der Aktivierreihenfolge gesetzt wird, oder legt diesen Wert fest.")]
		[DefaultValue(false)]
		public bool AcceptsTab
		{
			get{ return txtNumber.AcceptsTab; }
			set{ txtNumber.AcceptsTab = value; }
		}


		[Description("Ruft einen Wert ab, der angibt, ob das Steuerelement bei Erhalt des Fokus eine Validierung für alle eine Validierung erfordernden Steuerelemente veranlasst, oder legt diesen fest.")]
		[DefaultValue(true)]
		public bool CausesValidation
		{
			get{ return txtNumber.CausesValidation; }
			set{ txtNumber.CausesValidation = value; }
		}


		[Description("Ruft ab oder legt fest, ob das TextBox-Steuerelement die Groß-/Kleinschreibung eingegebener Zeichen ändert.")]
		[DefaultValue(typeof(CharacterCasing), "Normal")]
		public CharacterCasing CharacterCasing
		{
			get { return txtNumber.CharacterCasing; }
			set { txtNumber.CharacterCasing = value; }
		}


		[Description("Ruft einen Wert ab, der angibt, ob der markierte Text im Textfeld-Steuerelement hervorgehoben bleibt, nachdem das Steuerelement den Fokus verloren hat, oder legt diesen fest.")]
		[DefaultValue(true)]
		public bool HideSelection
		{
			get{ return txtNumber.HideSelection; }
			set{ txtNumber.HideSelection = value; }
		}


		[Description("Ruft die maximale Anzahl an Zeichen ab, die Benutzer in das Textfeld-Steuerelement eingeben oder einfügen können, oder legt diese fest.")]
		[Browsable(false)]
		public int MaxLength
		{
			get{ return txtNumber.MaxLength; }
			set{ txtNumber.MaxLength = value; }
		}


		[Browsable(false)]
		public new event MouseEventHandler MouseWheel
		{
			add	{ txtNumber.MouseWheel += value; }
			remove { txtNumber.MouseWheel -= value; }
		}

		[Description("Ruft einen Wert ab, der den derzeitig markierten Text im Steuerelement angibt, oder legt diesen fest.")]
		[Browsable(false)]
		public string SelectedText
		{
			get{ return txtNumber.SelectedText; }
			set{ txtNumber.SelectedText = value; }
		}


		[Description("Ruft die Anzahl der im Textfeld markierten Zeichen ab oder legt diese fest.")]
		[Browsable(false)]
		public int SelectionLength
		{
			get{ return txtNumber.SelectionLength; }
			set{ txtNumber.SelectionLength = value; }
		}


		[Description("Ruft den Anfangspunkt des im Textfeld markierten Texts ab oder legt diesen fest.")]
		[Browsable(false)]
		public int SelectionStart
		{
			get{ return txtNumber.SelectionStart; }
			set{ txtNumber.SelectionStart = value; }
		}


		[Description("Bestimmt die Textausrichtung in der TextBox")]
		[DefaultValue(typeof(HorizontalAlignment), "Left"), Category("Behavior")]
		public HorizontalAlignment TextAlign
		{
			get{ return txtNumber.TextAlign; }
			set{ txtNumber.TextAlign = value; }
		}


		[Description("Ruft die Länge des Texts im Steuerelement ab.")]
		[Browsable(false)]
		public int TextLength
		{
			get{ return txtNumber.TextLength; }
		}


		[Description("Gibt das Format an, in dem die in die TextBox eingegebenen Zahlen ausgegeben werden")]
		[DefaultValue(null), Category("Data")]
		public string Format
		{
			get { return format; }
			set { format = value; }
		}


		[Description("Gibt die Zahl an, ab der in der TextBox gezählt wird wenn diese leer ist")]
		[DefaultValue(0), Category("Behavior")]
		public long StartNumber
		{
			get { return startNumber; }
			set
			{
				// Minimum is also checked here because the Minimum setter changes startNumber on
				// its own.
				if (Minimum!=null && StringUtils.IsNumber(Minimum.ToString()))
				{
					// Convert.ToInt64 rounds a fractional minimum, for example 1.6 becomes 2,
					// before it is used as the lower bound.
					long iMin = Convert.ToInt64(Minimum);
					// The start number is never allowed below a numeric Minimum. Later changes to
					// Minimum overwrite it again.
					if (value<iMin) startNumber = iMin;
					else startNumber = value;
				}
				else startNumber = value;
			}
		}


		[Description("Bestimmt den Wert, um den die Zahl im Textfeld bei Tastatur- oder Schalterbetätigungen hoch- bzw. heruntergezählt wird")]
		[DefaultValue(1), Category("Behavior")]
		public double Increment
		{
			get { return increment; }
			set { increment = value; }
		}


		[Description("Gibt an, wie das Steuerelement hervorgehoben wird, wenn es den Fokus besitzt oder die Maus darüber liegt")]
		[DefaultValue(typeof(HighlightMode), "Frame")]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public HighlightMode HighlightMode
		{
			get { return highlightMode; }
			set
			{
				if (highlightMode!=value)
				{
					highlightMode = value;
					// Both fields take the new mode, so a later ShowHoverEffect true restores this
					// mode and not an older one.
					oldHighlightMode = highlightMode;

					switch(highlightMode)
					{
						case HighlightMode.None:
						case HighlightMode.Frame:
							// In None and Frame mode the inner box does not recolour itself on
							// hover, because the frame or nothing marks the state.
							txtNumber.ShowHoverEffect = false;
							break;
						case HighlightMode.Color:
							txtNumber.ShowHoverEffect = true;
							break;
					}

					// EIGENE VARIABLEN INITIALISIEREN
					Initialize();

					Invalidate();
				}
			}
		}


		[DefaultValue(typeof(NumberTypeEnum), "Double")]
		[RefreshProperties(RefreshProperties.All)]
		public NumberTypeEnum NumberType
		{
			get
			{
				switch(txtNumber.ValueType)
				{
					case ValueTypeEnum.Byte : return NumberTypeEnum.Byte;
					case ValueTypeEnum.Integer : return NumberTypeEnum.Integer;
					case ValueTypeEnum.Long : return NumberTypeEnum.Long;
					case ValueTypeEnum.Float : return NumberTypeEnum.Float;
					case ValueTypeEnum.Double : return NumberTypeEnum.Double;
					case ValueTypeEnum.Decimal : return NumberTypeEnum.Decimal;							
					// Any ValueType outside the six mapped values is reported with its enum name.
					default: throw new Exception("Unknown enum value " + ValueTypeEnum.GetName(typeof(ValueTypeEnum),txtNumber.ValueType));
				}
			}
			set
			{
				switch(value)
				{
					case NumberTypeEnum.Byte : txtNumber.ValueType = ValueTypeEnum.Byte; break;
					case NumberTypeEnum.Integer : txtNumber.ValueType = ValueTypeEnum.Integer; break;
					case NumberTypeEnum.Long : txtNumber.ValueType = ValueTypeEnum.Long; break;
					case NumberTypeEnum.Float : txtNumber.ValueType = ValueTypeEnum.Float; break;
					case NumberTypeEnum.Double : txtNumber.ValueType = ValueTypeEnum.Double; break;
					case NumberTypeEnum.Decimal : txtNumber.ValueType = ValueTypeEnum.Decimal; break;
					// The message names the current ValueType, not the value that was passed in.
					default: throw new Exception("Unknown enum value " + ValueTypeEnum.GetName(typeof(ValueTypeEnum),txtNumber.ValueType));
				}
			}
		}

		[Description("Hier können Sie einen regulären Ausdruck angeben, der dann in ValidateInput verwendet wird, um die Eingabe in der TextBox zu überprüfen")]
		[Category("Behavior")]
		public string InputValidationRegularExpression
		{
			get{ return txtNumber.InputValidationRegularExpression; }
			set{ txtNumber.InputValidationRegularExpression = value; }
		}

		[Description("Gibt an, ob der Anwender auch Werte unterhalb des Minimalwerts eingeben kann")]
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool AllowValuesBelowMinimum
		{
			get{ return txtNumber.AllowValuesBelowMinimum; }
			set{ txtNumber.AllowValuesBelowMinimum = value; }
		}

		[Description("Gibt an, ob der Anwender auch Werte oberhalb des Maximalwerts eingeben kann")]
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool AllowValuesAboveMaximum
		{
			get{ return txtNumber.AllowValuesAboveMaximum; }
			set{ txtNumber.AllowValuesAboveMaximum = value; }	
		}

		[Description("Gibt an, ob die Auswahl der Werte zirkulär erfolgt")]
		[DefaultValue(false)]
		public bool CircularMode
		{
			get{ return circularMode; }
			set{ circularMode = value; }
		}

		[Description("Gibt an, ob die Eingabe von Tausendertrennzeichen möglich ist wenn der ValueType Float, Double oder Decimal eingestellt ist")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool AllowInputOfNumberGroupSeparator
		{
			get{ return txtNumber.AllowInputOfNumberGroupSeparator; }
			set{ txtNumber.AllowInputOfNumberGroupSeparator = value; }
		}

		[Description("Gibt an, ob der Up-/Down-Button sichtbar ist")]
		[DefaultValue(false)]
		public bool ShowButton
		{
			get { return showButton; }
			set
			{
				if (showButton!=value)
				{
					showButton = value;
					// The text box width depends on whether the button is visible, so the layout
					// is recalculated.
					Initialize();
				}
			}
		}

		[Description("Verwaltet den in der TextBox dargestellten Text")]
		[Category("Data")]
		public override string Text
		{
			get { return txtNumber.Text; }
			set
			{
				// Wurde tatsächlich eine Zahl übergeben?
				if (value!=null && StringUtils.IsNumber(value))
				{
					if (format!=null)
					{
						// The format goes after a leading space inside the placeholder. If
						// formatting fails, the unformatted value is kept.
						try { txtNumber.Text = String.Format("{0: " + format + "}", value); }
						catch 
						{
							txtNumber.Text = value;
						}
					}
					else txtNumber.Text = value;
				}
				else
				{
					// Sonst wird 0 übernommen
					txtNumber.Text = "0";
				}
			}
		}

		// App-Attribute

		[Description("Verwaltet die Schriftart des Textes")]
		[Category("Appearance")]
		[DefaultValue(typeof(Font),"Tahoma, 8pt")]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Font Font
		{
			get { return base.Font;  }
			set
			{
				base.Font = value;
				txtNumber.Font = value;
			}
		}

		[Description("Gibt die Farbe der Textausgaben an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color),"Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get { return txtNumber.ForeColor;  }
			set
			{
				txtNumber.ForeColor = value;
				base.ForeColor = value;
			}
		}

		[Description("Gibt die Hintergrundfarbe an")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color),"White")]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Color BackColor
		{
			get { return txtNumber.BackColor;  }
			set
			{
				txtNumber.BackColor = value;
				base.BackColor = value;
			}
		}

		[Description("Definiert die Farbe des Rahmens")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color),"176,178,183")]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Color BorderColor
		{
			get { return txtNumber.BorderColor;  }
			set
			{
				txtNumber.BorderColor = value;
				Invalidate();
			}
		}

		[Description("Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color),"Black")]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Color FocussedForeColor
		{
			get { return txtNumber.FocussedForeColor;  }
			set { txtNumber.FocussedForeColor = value; }
		}

		[Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color),"Linen")]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Color FocussedBackColor
		{
			get { return txtNumber.FocussedBackColor; }
			set { txtNumber.FocussedBackColor = value;  }
		}

		[Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden")]
		[DefaultValue(true)]
		public bool ShowWideTextsInToolTip
		{
			get { return txtNumber.ShowWideTextsInToolTip; }
			set { txtNumber.ShowWideTextsInToolTip = value; }
		}

		[DefaultValue(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool ShowHoverEffect
		{
			get
			{
				return
					highlightMode == HighlightMode.Color ||
					highlightMode == HighlightMode.Frame;
			}
			set
			{
				// This restores the mode saved when the hover effect was turned off. Unlike the
				// HighlightMode setter, it does not recalculate the layout.
				if (value) highlightMode = oldHighlightMode;
				else
				{
					// The current mode is saved so that turning the effect back on can restore it.
					oldHighlightMode = highlightMode;
					highlightMode = HighlightMode.None;
				}
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public Padding Padding
		{
			get { return base.Padding; }
			set { base.Padding = value; }
		}


		[Description("Gibt an, ob die TextBox schreibgeschützt ist")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				// The button is disabled along with the box so the value cannot be stepped in
				// read-only mode.
				txtNumber.ReadOnly = value;
				btnUpDown.Enabled = !value;
				readOnly = value;
			}
		}

		[Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
		[DefaultValue(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool GrayForeColorIfReadOnly
		{
			get	{ return txtNumber.GrayForeColorIfReadOnly; }
			set	{ txtNumber.GrayForeColorIfReadOnly = value; }
		}

		[Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird")]
		[DefaultValue(false)]
		public bool TrapTab
		{
			get { return txtNumber.TrapTab; }
			set { txtNumber.TrapTab = value; }
		}

		/// <summary>
		/// Setzt den Fokus auf das nächste bzw. vorherige Steuerelement in der Aktivierreihenfolge
		/// </summary>
		/// <param name="forward">True für das nächste, False für das vorherige Steuerelement.</param>
		public void ProcessTabKey(bool forward)
		{
			Utils.ProcessTabKey(this, forward);
		}

		// INNERE KOMPONENTEN
		/// <summary>
		/// Referenziert die TextBox
		/// </summary>
		[Description("Referenziert die TextBox")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal InternalTextBox InnerTextBox
		{
			get { return txtNumber; }			
		}


		/// <summary>
		/// Referenziert den Button
		/// </summary>
		[Description("Referenziert den Button")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal AOUpDownButton InnerButton
		{
			get { return btnUpDown; }			
		}


		// EVENTS

		#region Durchgereichte TextBox-Ereignisse

		#region Durchgereichte TextBox-Ereignisse: BackColorChanged

		/// <summary>
		/// Tritt ein, wenn die BackColor-Eigenschaft geändert wird.
		/// </summary>
		public new event EventHandler BackColorChanged
		{
			add	{ txtNumber.BackColorChanged += value; }
			remove { txtNumber.BackColorChanged -= value;	}
		}
		#endregion Durchgereichte TextBox-Ereignisse: BackColorChanged

		#region Durchgereichte TextBox-Ereignisse: Click

		/// <summary>
		/// Tritt auf, wenn das Steuerelement angeklickt wird.
		/// </summary>
		public new event EventHandler Click
		{
			add	{ txtNumber.Click += value;	}
			remove { txtNumber.Click -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: Click
		
		#region Durchgereichte TextBox-Ereignisse: DoubleClick

		/// <summary>
		/// Tritt auf, wenn das Steuerelement doppelt angeklickt wird.
		/// </summary>
		public new event EventHandler DoubleClick
		{
			add	{ txtNumber.DoubleClick += value; }
			remove { txtNumber.DoubleClick -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: DoubleClick

		#region Durchgereichte TextBox-Ereignisse: DragDrop

		/// <summary>
		/// Tritt auf, wenn der Vorgang von Drag & Drop abgeschlossen wird.
		/// </summary>
		public new event DragEventHandler DragDrop
		{
			add	{ txtNumber.DragDrop += value; }
			remove { txtNumber.DragDrop -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: DragDrop

		#region Durchgereichte TextBox-Ereignisse: DragEnter

		/// <summary>
		/// Tritt auf, wenn ein Objekt in die Clientgrenzen des Steuerelements gezogen wird.
		/// </summary>
		public new event DragEventHandler DragEnter
		{
			add	{ txtNumber.DragEnter += value; }
			remove { txtNumber.DragEnter -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: DragEnter

		#region Durchgereichte TextBox-Ereignisse: DragLeave

		/// <summary>
		/// Tritt auf, wenn ein Objekt aus den Clientgrenzen des Steuerelements gezogen wird.
		/// </summary>
		public new event EventHandler DragLeave
		{
			add	{ txtNumber.DragLeave += value; }
			remove { txtNumber.DragLeave -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: DragLeave

		#region Durchgereichte TextBox-Ereignisse: DragOver

		/// <summary>
		/// Tritt auf, wenn ein Objekt ein Steuerelement überquert.
		/// </summary>
		public new event DragEventHandler DragOver
		{
			add	{ txtNumber.DragOver += value; }
			remove { txtNumber.DragOver -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: DragOver

		#region Durchgereichte TextBox-Ereignisse: Enter

		/// <summary>
		/// Tritt auf, wenn das Steuerelement zum aktiven Steuerelement auf einem Formular wird.
		/// </summary>
		public new event EventHandler Enter
		{
			add	{ txtNumber.Enter += value; }
			remove { txtNumber.Enter -= value;	}
		}
		#endregion Durchgereichte TextBox-Ereignisse: Enter

		#region Durchgereichte TextBox-Ereignisse: FontChanged

		/// <summary>
		/// Tritt auf, wenn die Font-Eigenschaft geändert wird.
		/// </summary>
		public new event EventHandler FontChanged
		{
			add	{ txtNumber.FontChanged += value; }
			remove { txtNumber.FontChanged -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: FontChanged

		#region Durchgereichte TextBox-Ereignisse: ForeColorChanged

		/// <summary>
		/// Tritt auf, wenn die ForeColor-Eigenschaft geändert wird.
		/// </summary>
		public new event EventHandler ForeColorChanged
		{
			add	{ txtNumber.ForeColorChanged += value; }
			remove { txtNumber.ForeColorChanged -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: ForeColorChanged

		#region Durchgereichte TextBox-Ereignisse: GiveFeedback

		/// <summary>
		/// Tritt während einer Drag & Drop-Operation auf.
		/// </summary>
		public new event GiveFeedbackEventHandler GiveFeedback
		{
			add	{ txtNumber.GiveFeedback += value; }
			remove { txtNumber.GiveFeedback -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: GiveFeedback

		#region Durchgereichte TextBox-Ereignisse: GotFocus

		/// <summary>
		/// Tritt auf, sobald das Steuerelement den Eingabefokus erhält.
		/// </summary>
		public new event System.EventHandler GotFocus
		{
			add	{ txtNumber.GotFocus += value; }
			remove { txtNumber.GotFocus -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: GotFocus

		#region Durchgereichte TextBox-Ereignisse: HelpRequested

		/// <summary>
		/// Tritt auf, wenn der Benutzer F1 drückt, während das Steuerelement oder eines seiner untergeordneten Elemente die Windows-Hilfe anfordert, oder legt diesen fest.
		/// </summary>
		public new event HelpEventHandler HelpRequested
		{
			add	{ txtNumber.HelpRequested += value; }
			remove { txtNumber.HelpRequested -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: HelpRequested

		#region Durchgereichte TextBox-Ereignisse: Leave

		/// <summary>
		/// Tritt auf, wenn das aktive Eingabezeichen vom Steuerelement abgelegt wird
		/// </summary>
		public new event EventHandler Leave
		{
			add	{ txtNumber.Leave += value; }
			remove { txtNumber.Leave -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: Leave

		#region Durchgereichte TextBox-Ereignisse: LostFocus

		/// <summary>
		/// Tritt auf, sobald das Steuerelement den Eingabefokus verliert.
		/// </summary>
		public new event EventHandler LostFocus
		{
			add	{ txtNumber.LostFocus += value; }
			remove { txtNumber.LostFocus -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: LostFocus

		#region Mouse...

		[Browsable(true)]
		new public event MouseEventHandler MouseClick
		{
			add
			{
				txtNumber.MouseClick += value;	
			}
			remove
			{
				txtNumber.MouseClick -= value;	
			}
		}


		new public event MouseEventHandler MouseDoubleClick
		{
			add
			{
				txtNumber.MouseDoubleClick += value;	
			}
			remove
			{
				txtNumber.MouseDoubleClick -= value;	
			}
		}


		new public event MouseEventHandler MouseDown
		{
			add
			{
				txtNumber.MouseDown += value;	
			}
			remove
			{
				txtNumber.MouseDown -= value;	
			}
		}


		new public event EventHandler MouseEnter
		{
			add
			{
				txtNumber.MouseEnter += value;	
			}
			remove
			{
				txtNumber.MouseEnter -= value;	
			}
		}


		new public event EventHandler MouseHover
		{
			add
			{
				txtNumber.MouseHover += value;	
			}
			remove
			{
				txtNumber.MouseHover -= value;	
			}
		}


		new public event EventHandler MouseLeave
		{
			add
			{
				txtNumber.MouseLeave += value;	
			}
			remove
			{
				txtNumber.MouseLeave -= value;	
			}
		}


		new public event MouseEventHandler MouseMove
		{
			add
			{
				txtNumber.MouseMove += value;	
			}
			remove
			{
				txtNumber.MouseMove -= value;	
			}
		}


		new public event MouseEventHandler MouseUp
		{
			add
			{
				txtNumber.MouseUp += value;	
			}
			remove
			{
				txtNumber.MouseUp -= value;	
			}
		}
		#endregion

		#region Weitere...

		#region Durchgereichte TextBox-Ereignisse: PreviewKeyDown

		/// <summary>
		/// Bietet die Möglichkeit, den Tastatureingabewert vor dem Auftritt eines KeyDown-Ereignisses zu überprüfen.
		/// </summary>
		public new event PreviewKeyDownEventHandler PreviewKeyDown
		{
			add	{ txtNumber.PreviewKeyDown += value; }
			remove { txtNumber.PreviewKeyDown -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: PreviewKeyDown

		#region Durchgereichte TextBox-Ereignisse: TextChanged

		/// <summary>
		/// Tritt auf, wenn der Wert der Text-Eigenschaft geändert wird.
		/// </summary>
		public new event EventHandler TextChanged
		{
			add	{ txtNumber.TextChanged += value; }
			remove { txtNumber.TextChanged -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: TextChanged

		#region Durchgereichte TextBox-Ereignisse: Validated

		/// <summary>
		/// Tritt auf, wenn die Eingabe in das Steuerelement fertig validiert wurde.
		/// </summary>
		public new event EventHandler Validated
		{
			add	{ txtNumber.Validated += value; }
			remove { txtNumber.Validated -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: Validated

		#region Durchgereichte TextBox-Ereignisse: Validating

		/// <summary>
		/// Tritt auf, wenn das Steuerelement validiert wird.
		/// </summary>
		public new event CancelEventHandler Validating
		{
			add	{ txtNumber.Validating += value; }
			remove { txtNumber.Validating -= value; }
		}
		#endregion Durchgereichte TextBox-Ereignisse: Validating
		#endregion Weitere...
		#endregion Durchgereichte TextBox-Ereignisse

		/* Ereignislisten der AONumberTextBox
			- InvalidInput
			- ValueChanged

		 
			Überschreiben von "OnPaint" - AONumberTextBox-spezifisch wegen der Berücksichtigung des Zeichen-Ereignisses des TextBox-Steuerelements
		*/

		/// <summary>
		/// Tritt auf wenn eine ungültige Eingabe erkannt wird
		/// </summary>
		public event InvalidTextInput InvalidInput;
		/// <summary>
		/// Tritt auf wenn sich der Wert im Zahlen-Texteingabesteuerelement geändert hat
		/// </summary>
		public event NumericValueChanged ValueChanged;


		// KONSTRUKTOR

		public AONumberTextBox()
		{
			// PROTECTED
			SetStyle(ControlStyles.Selectable,false);
			// The border and highlight are drawn in OnPaint, so user painting and double buffering
			// are turned on to avoid flicker.
			SetStyle( ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);

			// ResizeRedraw is needed because the border rectangles depend on Width and Height.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor,true);

			// TextBox initialisieren
			txtNumber = new InternalTextBox();

			// Button initialisieren
			btnUpDown = new AOUpDownButton();

			// Layout is suspended while the children are positioned, so each assignment does not
			// start its own layout pass.
			SuspendLayout();

			// Position des Steuerelements darauf einstellen, dass der Buchstabe "ß" am unteren Rand grade noch so dargestellt wird
			txtNumber.Anchor=AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtNumber.BorderStyle = BorderStyle.None;
			txtNumber.Location = new Point(0,0);
			txtNumber.Name="txtNumber";
			txtNumber.Size = new System.Drawing.Size(121, 20);
            txtNumber.TabIndex = 0;
            // The default type is Double, matching the DefaultValue attributes on NumberType and
            // ValueType.
            txtNumber.ValueType = ValueTypeEnum.Double;

			btnUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnUpDown.BackColor = Color.Transparent;
			btnUpDown.DialogResult = DialogResult.None;
			// This position is only a starting value. Initialize moves the button later.
			btnUpDown.Location = new Point(121, 1);
			btnUpDown.Name = "btnUpDown";
			// The button never takes focus through Tab, so tabbing always lands on the text.
			btnUpDown.TabStop = false;
            btnUpDown.TabIndex = 1;

			// Controls hinzufügen
			Controls.Add(btnUpDown);
			// Controls added later come first in the z-order, so the text box is on top where the
			// two overlap.
			Controls.Add(txtNumber);
			Name="AONumberTextBox";
			Size = new System.Drawing.Size(140, 20);

			ResumeLayout(false);

			// PUBLIC
			// Ereignishandler anbinden
			txtNumber.InvalidInput += new InvalidTextInput(txtNumber_InvalidInput);
			txtNumber.TextChanged += new EventHandler(txtNumber_TextChanged);

			btnUpDown.Enter += new EventHandler(btnUpDown_Enter);
			txtNumber.Enter += new EventHandler(txtNumber_Enter);
			txtNumber.Leave += new EventHandler(txtNumber_Leave);

			txtNumber.KeyDown+=new KeyEventHandler( txtNumber_KeyDown);
			txtNumber.KeyPress+=new KeyPressEventHandler(txtNumber_KeyPress);
			txtNumber.KeyUp+=new KeyEventHandler(txtNumber_KeyUp);

			btnUpDown.DownPressed += new DownPressed(btnUpDown_DownPressed);
			btnUpDown.UpPressed += new UpPressed(btnUpDown_UpPressed);

			// MouseEnter und MouseLeave der beiden Subelemente behandeln
			txtNumber.MouseEnter += new EventHandler(subControl_MouseEnter);
			txtNumber.MouseLeave += new EventHandler(subControl_MouseLeave);
			btnUpDown.MouseEnter += new EventHandler(subControl_MouseEnter);
			btnUpDown.MouseLeave += new EventHandler(subControl_MouseLeave);

			// Anfangswerte setzen
			Text = null;
			Font = Globals.DefaultFont;
			ForeColor = Globals.DefaultForeColor;
			// The outer background is transparent so only the rectangles drawn in OnPaint are
			// visible.
			base.BackColor = Color.Transparent;

			txtNumber.AllowValuesBelowMinimum=true;
			txtNumber.AllowValuesAboveMaximum=true;
			txtNumber.AllowInputOfNumberGroupSeparator=false;

			// Eigene Variablen initialisieren
			HighlightMode = Globals.DefaultHighlightMode;

			Initialize();
		}


		/// <summary>
		/// Ermittelt die derzeit sinnvolle Höhe für das Steuerelement
		/// </summary>
		/// <returns>Sinnvolle Höhe für das Steuerelement</returns>
		int GetHeight()
		{
			// The height is at least 20, and it is raised to fit the button plus 2 pixels or the
			// text box, whichever is taller.
			int h = 20;
			if (btnUpDown.Size.Height+2>h) h = btnUpDown.Size.Height+2;
			if (txtNumber.Size.Height>h) h=txtNumber.Size.Height;
			return h;
		}


		/// <summary>
		/// Stellt die Höhe des Steuerelements auf einen sinnvollen Wert ein
		/// </summary>
		void SetHeight()
		{
			// Setting Size raises OnSizeChanged, which calls Initialize, and that sets Height
			// again from its own formula.
			Size = new Size(Size.Width,GetHeight());
		}


		/// <summary>
		/// Erhöht oder verringert den Wert im Textfeld um einen Schritt.
		/// </summary>
		/// <param name="up">True wenn der Wert erhöht,
		/// False wenn der Wert verringert werden soll.</param>
		void HandleIncrement(bool up)
		{
			// The step keeps its sign from the direction, so a negative Increment reverses the
			// arrow keys and the spin button.
			double incr = up ? increment : increment*-1;
			// Cleared by any limit violation below, and then the text box keeps its previous text.
			bool handleValue = true;

			switch(txtNumber.ValueType)
			{
				case ValueTypeEnum.Byte :
					// Non-numeric, non-empty text also starts from startNumber, and no step is
					// added. Only numeric text gets the increment.
					int by = (byte)startNumber; 
					// Ist die Zahl im Textfeld wirklich ein Byte?
					if (StringUtils.IsByte(txtNumber.Text))
					{
						// Wenn ja, dann Byte setzen
						by = Convert.ToByte(txtNumber.Text);
						by += (int)incr;
					}
					// Wenn nicht, dann prüfen, ob das Feld leer ist
					else if (txtNumber.Text==null || txtNumber.Text=="")
					{
						// wenn ja, dann die Startzahl setzen
						by = (byte)startNumber;
					}

					// Überprüfung auf Minimum
					if (txtNumber.Minimum!=null) 
					{
						// The limits are converted to the current ValueType each time, so changing
						// NumberType later still compares values of the same type.
						byte byMin = Convert.ToByte(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));

						// Bei zirkulärem Modus darf der Wert ggf. um den Betrag des Maximums verändert werden
						if (by<byMin && circularMode)
						{
							by = Convert.ToByte(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
							if (increment>1) by = (byte)(by / increment * increment);
						}
					
						// In jedem Fall muss die Zahl aber dann überprüft werden (Zirkuläre Rechnung kann
						// bei bestimmten Werten zu anderen fehlerhaften Werten führen!
						if (by<byMin)
						{
							handleValue = false;
							// The message uses the caption, the bound property name or the control
							// name from getNameForMessage, and the raw Minimum value.
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(by.ToString(),Globals.ResourceHandler.GetString("error_InputMinimumViolation",new object[2]{getNameForMessage(),Minimum.ToString()})));	
						}
					}

					// Überprüfung auf Maximum
					if (txtNumber.Maximum!=null) 
					{
						byte byMax = Convert.ToByte(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
						// In circular mode, rising above Maximum jumps to Minimum. This line reads
						// Minimum even when Minimum is null.
						if (by>byMax && circularMode)
							by = Convert.ToByte(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));
						if (by>byMax) 
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(by.ToString(),Globals.ResourceHandler.GetString("error_InputMaximumViolation",new object[2]{getNameForMessage(),Maximum.ToString()})));	
						}
					}
					if (handleValue)
					{
						// Wenn alles in Ordnung, dann neu setzen
						txtNumber.Text = by.ToString(format);
					}
					break;
				case ValueTypeEnum.Integer :
					// The long startNumber is narrowed with an unchecked cast, so values outside
					// the int range do not raise an error here.
					int i = (int)startNumber; 
					// Ist die Zahl im Textfeld wirklich ein Integer?
					if (StringUtils.IsInt(txtNumber.Text))
					{
						// Wenn ja, dann Integer setzen
						i = Convert.ToInt32(txtNumber.Text);
						i += (int)incr;
					}
					// Wenn nicht, dann prüfen, ob das Feld leer ist
					else if (txtNumber.Text==null || txtNumber.Text=="")
					{
						// wenn ja, dann die Startzahl setzen
						i = (int)startNumber;
					}

					// Überprüfung auf Minimum
					if (txtNumber.Minimum!=null) 
					{
						int iMin = Convert.ToInt32(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));

						// Bei zirkulärem Modus darf der Wert ggf. um den Betrag des Maximums verändert werden
						if (i<iMin && circularMode)
						{
							i = Convert.ToInt32(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
							if (increment>1) i = (int)(i / increment * increment);
						}
					
						// In jedem Fall muss die Zahl aber dann überprüft werden (Zirkuläre Rechnung kann
						// bei bestimmten Werten zu anderen fehlerhaften Werten führen!
						if (i<iMin)
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(i.ToString(),Globals.ResourceHandler.GetString("error_InputMinimumViolation",new object[2]{getNameForMessage(),Minimum.ToString()})));	
						}
					}

					// Überprüfung auf Maximum
					if (txtNumber.Maximum!=null) 
					{
						int iMax = Convert.ToInt32(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
						if (i>iMax && circularMode)
							i = Convert.ToInt32(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));
						if (i>iMax) 
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(i.ToString(),Globals.ResourceHandler.GetString("error_InputMaximumViolation",new object[2]{getNameForMessage(),Maximum.ToString()})));	
						}
					}

					if (handleValue)
					{
						// Wenn alles in Ordnung, dann neu setzen
						txtNumber.Text = i.ToString(format);
					}
					break;
				case ValueTypeEnum.Long :
					// The Long branch uses startNumber directly, with no narrowing.
					long l = startNumber; 
					// Ist die Zahl im Textfeld wirklich ein Long?
					if (StringUtils.IsLong(txtNumber.Text))
					{
						// Wenn ja, dann Long setzen
						l = Convert.ToInt64(txtNumber.Text);
						l += (long)incr;
					}
					// Wenn nicht, dann prüfen, ob das Feld leer ist
					else if (txtNumber.Text==null || txtNumber.Text=="")
					{
						// wenn ja, dann die Startzahl setzen
						l = startNumber;
					}

					// Überprüfung auf Minimum
					if (txtNumber.Minimum!=null) 
					{
						long lMin = Convert.ToInt64(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));

						// Bei zirkulärem Modus darf der Wert ggf. um den Betrag des Maximums verändert werden
						if (l<lMin && circularMode)
						{
							l = Convert.ToInt64(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
							if (increment>1) 
							{
								l = (long)(l / increment * increment);
							}
						}
					
						// In jedem Fall muss die Zahl aber dann überprüft werden (Zirkuläre Rechnung kann
						// bei bestimmten Werten zu anderen fehlerhaften Werten führen!
						if (l<lMin)
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(l.ToString(),Globals.ResourceHandler.GetString("error_InputMinimumViolation",new object[2]{getNameForMessage(),Minimum.ToString()})));	
						}
					}

					// Überprüfung auf Maximum
					if (txtNumber.Maximum!=null) 
					{
						long lMax = Convert.ToInt64(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
						if (l>lMax && circularMode)
							l = Convert.ToInt64(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));
						if (l>lMax) 
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(l.ToString(),Globals.ResourceHandler.GetString("error_InputMaximumViolation",new object[2]{getNameForMessage(),Maximum.ToString()})));	
						}
					}

					if (handleValue)
					{
						// Wenn alles in Ordnung, dann neu setzen
						txtNumber.Text = l.ToString(format);
					}
					break;
				case ValueTypeEnum.Float :
					// The Float branch converts the long startNumber to float implicitly, so very
					// large start numbers lose precision.
					float f = startNumber; 
					// Ist die Zahl im Textfeld wirklich ein Float?
					if (StringUtils.IsFloat(txtNumber.Text))
					{
						// Wenn ja, dann Float setzen
						f = Convert.ToSingle(txtNumber.Text);
						f += (float)incr;
					}
					// Wenn nicht, dann prüfen, ob das Feld leer ist
					else if (txtNumber.Text==null || txtNumber.Text=="")
					{
						// wenn ja, dann die Startzahl setzen
						f = startNumber;
					}

					// Überprüfung auf Minimum
					if (txtNumber.Minimum!=null) 
					{
						float fMin = Convert.ToSingle(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));

						// Bei zirkulärem Modus darf der Wert ggf. um den Betrag des Maximums verändert werden
						if (f<fMin && circularMode)
						{
							f = Convert.ToSingle(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
							// For floating types the value is cast to long before the division, so
							// any fraction of Maximum is dropped first.
							if (increment>1) f = (float)((long)f / increment * increment);
						}
					
						// In jedem Fall muss die Zahl aber dann überprüft werden (Zirkuläre Rechnung kann
						// bei bestimmten Werten zu anderen fehlerhaften Werten führen!
						if (f<fMin)
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(f.ToString(),Globals.ResourceHandler.GetString("error_InputMinimumViolation",new object[2]{getNameForMessage(),Minimum.ToString()})));	
						}
					}

					// Überprüfung auf Maximum
					if (txtNumber.Maximum!=null) 
					{
						float fMax = Convert.ToSingle(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
						// The Float, Double and Decimal branches also apply the increment
						// expression after wrapping to Minimum. The integer branches do not.
						if (f>fMax && circularMode)
						{
							f = Convert.ToSingle(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));
							if (increment>1) f = (float)((long)f / increment * increment);
						}
						if (f>fMax) 
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(f.ToString(),Globals.ResourceHandler.GetString("error_InputMaximumViolation",new object[2]{getNameForMessage(),Maximum.ToString()})));	
						}
					}

					if (handleValue)
					{
						// Wenn alles in Ordnung, dann neu setzen
						txtNumber.Text = f.ToString(format);
					}
					break;
				case ValueTypeEnum.Double :
					double d = startNumber; 
					// Ist die Zahl im Textfeld wirklich ein Double?
					if (StringUtils.IsDouble(txtNumber.Text))
					{
						// Wenn ja, dann Double setzen
						d = Convert.ToDouble(txtNumber.Text);
						d += incr;
					}
					// Wenn nicht, dann prüfen, ob das Feld leer ist
					else if (txtNumber.Text==null || txtNumber.Text=="")
					{
						// wenn ja, dann die Startzahl setzen
						d = startNumber;
					}

					// Überprüfung auf Minimum
					if (txtNumber.Minimum!=null) 
					{
						double dMin = Convert.ToDouble(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));

						// Bei zirkulärem Modus darf der Wert ggf. um den Betrag des Maximums verändert werden
						if (d<dMin && circularMode)
						{
							d = Convert.ToDouble(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
							if (increment>1) d = (double)((long)d / increment * increment);
						}
					
						// In jedem Fall muss die Zahl aber dann überprüft werden (Zirkuläre Rechnung kann
						// bei bestimmten Werten zu anderen fehlerhaften Werten führen!
						if (d<dMin)
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(d.ToString(),Globals.ResourceHandler.GetString("error_InputMinimumViolation",new object[2]{getNameForMessage(),Minimum.ToString()})));	
						}
					}

					// Überprüfung auf Maximum
					if (txtNumber.Maximum!=null) 
					{
						double dMax = Convert.ToDouble(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
						if (d>dMax && circularMode)
						{
							d = Convert.ToDouble(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));
							if (increment>1) d = (double)((long)d / increment * increment);
						}
						if (d>dMax) 
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(d.ToString(),Globals.ResourceHandler.GetString("error_InputMaximumViolation",new object[2]{getNameForMessage(),Maximum.ToString()})));	
						}
					}

					if (handleValue)
					{
						// Wenn alles in Ordnung, dann neu setzen
						txtNumber.Text = d.ToString(format);
					}
					break;
				case ValueTypeEnum.Decimal :
					// Decimal arithmetic keeps the exact step, for example 0.1 plus 0.2 gives 0.3
					// with no binary rounding.
					decimal dec = (decimal)startNumber; 
					// Ist die Zahl im Textfeld wirklich ein Decimal?
					if (StringUtils.IsDecimal(txtNumber.Text))
					{
						// Wenn ja, dann Decimal setzen
						dec = Convert.ToDecimal(txtNumber.Text);
						// Increment is a double and is converted to decimal before the addition.
						dec += (decimal)incr;
					}
					// Wenn nicht, dann prüfen, ob das Feld leer ist
					else if (txtNumber.Text==null || txtNumber.Text=="")
					{
						// wenn ja, dann die Startzahl setzen
						dec = (decimal)startNumber;
					}

					// Überprüfung auf Minimum
					if (txtNumber.Minimum!=null) 
					{
						decimal decMin = Convert.ToDecimal(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));

						// Bei zirkulärem Modus darf der Wert ggf. um den Betrag des Maximums verändert werden
						if (dec<decMin && circularMode)
						{
							dec = Convert.ToDecimal(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
							if (increment>1) dec = (decimal)((long)dec / increment * increment);
						}
					
						// In jedem Fall muss die Zahl aber dann überprüft werden (Zirkuläre Rechnung kann
						// bei bestimmten Werten zu anderen fehlerhaften Werten führen!
						if (dec<decMin)
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(dec.ToString(),Globals.ResourceHandler.GetString("error_InputMinimumViolation",new object[2]{getNameForMessage(),Minimum.ToString()})));	
						}
					}

					// Überprüfung auf Maximum
					if (txtNumber.Maximum!=null) 
					{
						decimal decMax = Convert.ToDecimal(Utils.ConvertValueToBaseType(txtNumber.Maximum,txtNumber.ValueType,"Maximum",true));
						if (dec>decMax && circularMode)
						{
							dec = Convert.ToDecimal(Utils.ConvertValueToBaseType(txtNumber.Minimum,txtNumber.ValueType,"Minimum",true));
							if (increment>1) dec = (decimal)((long)dec / increment * increment);
						}
						if (dec>decMax) 
						{
							handleValue = false;
							if (InvalidInput!=null) InvalidInput(this,new InvalidInputEventArgs(dec.ToString(),Globals.ResourceHandler.GetString("error_InputMaximumViolation",new object[2]{getNameForMessage(),Maximum.ToString()})));	
						}
					}

					if (handleValue)
					{
						// Wenn alles in Ordnung, dann neu setzen
						txtNumber.Text = dec.ToString(format);
					}
					break;
			}
		}


		/// <summary>
		/// Setzt die Hervorhebung des Steuerelements und führt dazugehörende Funktionen aus
		/// </summary>
		/// <param name="highlighted">True wenn das Steuerelement hervorgehoben ist.</param>
		void SetHighlightedState(bool highlighted)
		{
			// The flag is stored in every mode because OnPaint reads it in Frame mode.
			this.highlighted = highlighted;

			// Hervorhebungsart auswerten
			switch(highlightMode)
			{
				// In diesem Fall ist nichts zu tun
				case HighlightMode.None:
					break;
				// Ansonsten muss das Bild neu gezeichnet werden
				case HighlightMode.Frame:
					Invalidate();
					break;
				case HighlightMode.Color:
					
					// Auch die innere TextBox muss ihren Status ändern
					if (!invalidValidation)
					{
						txtNumber.SetHighlightedState(highlighted);
					}
					// The button's focus look follows the highlight in Color mode only.
					btnUpDown.IsFocused = highlighted;
					btnUpDown.Invalidate();
					break;				
			}			
		}


		/// <summary>
		/// Stellt EIGENE Variablen auf ihre Anfangswerte ein
		/// </summary>
		void Initialize()
		{
			try
			{
				// Setting Height and the child bounds below raises OnSizeChanged. This flag stops
				// that handler from calling Initialize again while it is already running.
				changedSizeInternally = true;

				// In Frame mode there is a 3-pixel inset so the highlight frame has room.
				// Otherwise the inset is 1 pixel for the plain border.
				int iPadding = highlightMode==HighlightMode.Frame ? 3 : 1;

				// Anfängliche Höhe sollte so bemessen werden, das alle Caption-Buchstaben sichtbar sind.
				Height = 18 + 2 * iPadding;

				// Up-Down-Steuerelement sichtbar? -> verdecktes Textfeld evtl. Breite anpassen
				if (showButton) 
				{
					btnUpDown.Visible=true;
					// For example, with Width 140 in Frame mode and the button shown, the text box
					// width is 140 - button width - 6 - 3 - 2 - 1.
					txtNumber.Width = Width - btnUpDown.Width - 2 * iPadding - 3 - 2 - 1;
				}
				else 
				{
					btnUpDown.Visible=false;
					// For example, with Width 140 in Frame mode and no button, the text box width
					// is 140 - 6 - 3 - 2 = 129.
					txtNumber.Width = Width - 2 * iPadding - 3 - 2;
				}

				// Position des TextBox-Steuerelements darauf einstellen, dass der Buchstabe "ß" am unteren Rand grade noch so dargestellt wird
				txtNumber.Left = iPadding+3; 
				// This centres the borderless text box vertically, using whatever height its font
				// gives it.
				txtNumber.Top = (Height - txtNumber.Height) / 2;

				// Position des Up-Down-Steuerelements darauf einstellen, dass der Buchstabe "ß" am unteren Rand grade noch so dargestellt wird
				btnUpDown.Left = Width -btnUpDown.Width- iPadding; 
				btnUpDown.Top = (Height - btnUpDown.Height) / 2;
			}
			finally
			{
				// The reset is in the finally block, so a failing layout step cannot leave size
				// changes from outside ignored for good.
				changedSizeInternally = false;
			}
		}





		// Ereignismethoden der inneren Steuerelemente



		/// <summary>
		/// Ereignismethode, falls der Text in der TextBox geändert wird.
		/// </summary>
		void txtNumber_TextChanged(object sender, EventArgs e)
		{
			// Ist die innere TextBox im ungültigen Zustand?
			if ( txtNumber.invalidValidation == true )
				// Ja, also den Validierungszustand zurücksetzen
				SetValidationState( true );

			// Ereignis Value Changed auslösen
			if (ValueChanged!=null) 
			{
				// ValueChanged reports the typed value of the inner box, not the text, and fires
				// for every text change, including those made by HandleIncrement and by formatting
				// on Leave.
				ValueChanged(this, new NumericValueChangedEventArgs(txtNumber.Value));
			}
		}



		/// <summary>
		/// Ereignismethode, die bei falschen Eingaben ausgelöst wird.
		/// </summary>
		void txtNumber_InvalidInput(object sender, InvalidInputEventArgs e)
		{
			// The event is raised again with this control as the sender, so subscribers never see
			// the inner text box.
			if (InvalidInput!=null) InvalidInput(this,e);
		}


		/// <summary>
		/// Ereignismethode, falls eine Taste gedrückt wird.
		/// </summary>		
		void txtNumber_KeyDown(object sender, KeyEventArgs e)
		{
			// OnKeyDown runs first, so KeyDown subscribers can set Handled to stop the arrow keys
			// from stepping the value.
			OnKeyDown(e);

			// OnKeyDown-Ereignis wurde nicht abgefangen -> wir sind dran!
			if (e.Handled == false)
			{
				// In read-only mode the arrow keys fall through unchanged.
				if (!readOnly)
				{
					switch(e.KeyCode)
					{
						case Keys.Up:			
							HandleIncrement(true);
							// Marking the key as handled stops the inner text box from also moving
							// the caret.
							e.Handled = true;
							break;
						case Keys.Down:			
							HandleIncrement(false);
							e.Handled = true;
							break;
					}
				}
			}
		}


		/// <summary>
		/// Ereignismethode, falls auf der Tastatur geschrieben wird.
		/// </summary>
		void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}


		/// <summary>
		/// Ereignismethode, falls eine Taste losgelassen wird.
		/// </summary>
		void txtNumber_KeyUp(object sender, KeyEventArgs e)
		{
			// Das Steuerelement macht eh nichts mit dem Ereignis...
			base.OnKeyUp(e);
		}


		/// <summary>
		/// Ereignismethode, falls der Pfeil nach unten gedrückt wird.
		/// </summary>
		void btnUpDown_DownPressed(object sender, EventArgs e)
		{
			// The button is disabled in read-only mode (see ReadOnly), so this path needs no
			// readOnly check of its own.
			HandleIncrement(false);
		}


		/// <summary>
		/// Ereignismethode, falls der Pfeil nach oben gedrückt wird.
		/// </summary>
		void btnUpDown_UpPressed(object sender, EventArgs e)
		{
			HandleIncrement(true);
		}


		/// <summary>
		/// Ereignismethode, falls der Schalter den Fokus bekommt.
		/// </summary>
		void btnUpDown_Enter(object sender, EventArgs e)
		{
			// The button has TabStop false and never keeps the focus. Focus always goes back to
			// the text so the keyboard input stays there.
			txtNumber.Focus();
		}


		/// <summary>
		/// Ereignismethode, falls die TextBox den Focus bekommt.
		/// </summary>
		void txtNumber_Enter(object sender, EventArgs e)
		{
			SetHighlightedState(true);
		}


		/// <summary>
		/// Ereignismethode, falls die TextBox den Focus verliert.
		/// </summary>
		void txtNumber_Leave(object sender, EventArgs e)
		{
			// While the mouse is still over the control the hover highlight stays on, and the
			// matching MouseLeave removes it later.
			if (!mouseOver)
			{
				SetHighlightedState(false);
			}

			// Format der Ausgabe formatieren
			if (format!=null && format.Length>0)
			{
				switch(txtNumber.ValueType)
				{
					case ValueTypeEnum.Byte : 
						try
						{
							// Text that does not parse, including empty text, makes Convert throw.
							// The exception is swallowed and the text is left unchanged.
							txtNumber.Text = Convert.ToByte(txtNumber.Text).ToString(format);
						}
						catch { }
						break;
					case ValueTypeEnum.Integer : 
						try
						{
							txtNumber.Text = Convert.ToInt32(txtNumber.Text).ToString(format);
						}
						catch { }
						break;
					case ValueTypeEnum.Long : 
						try
						{
							txtNumber.Text = Convert.ToInt64(txtNumber.Text).ToString(format);
						}
						catch { }
						break;
					case ValueTypeEnum.Float: 
						try
						{
							txtNumber.Text = Convert.ToSingle(txtNumber.Text).ToString(format);
						}
						catch { }
						break;
					case ValueTypeEnum.Double : 
						try
						{
							txtNumber.Text = Convert.ToDouble(txtNumber.Text).ToString(format);
						}
						catch { }
						break;
					case ValueTypeEnum.Decimal : 
						try
						{
							txtNumber.Text = Convert.ToDecimal(txtNumber.Text).ToString(format);
						}
						catch { }
						break;
					default: throw new Exception("Unknown enum value " + ValueTypeEnum.GetName(typeof(ValueTypeEnum),txtNumber.ValueType));
				}
			}
		}


		/// <summary>
		/// Ereignismethode, falls sich der Mauszeiger über einem der inneren Steuerelementen der NumberTextBox befindet.
		/// </summary>
		void subControl_MouseEnter(object sender, EventArgs e)
		{
			mouseOver = true;

			// A disabled control is marked as hovered but not highlighted, so re-enabling it does
			// not highlight it by itself.
			if (Enabled)
			{
				SetHighlightedState(true);		
			}
		}
	
		/// <summary>
		/// Ereignismethode, falls der Mauszeiger eines der inneren Steuerelemente der NumberTextBox verlässt.
		/// </summary>
		void subControl_MouseLeave(object sender, EventArgs e)
		{
			// Focused refers to this outer control, which is not selectable, so the inner box
			// keeps the focus highlight through its own Enter and Leave handlers.
			if (mouseOver && !Focused)
			{
				SetHighlightedState(false);
			}

			mouseOver = false;
		}



		#region Ereignismethoden

		/// <summary>
		/// Ereignismethode, falls sich im Steuerelement etwas "selbst" gezeichnet werden muss.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Antialiasing is turned off so the 1-pixel border lines stay sharp.
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

			// Rahmen nur zeichnen wenn der Modus ist das so gefordert wird.
			if (highlightMode == HighlightMode.Frame)
			{
				using (Brush b = new SolidBrush(txtNumber.BackColor))
				{
					// In Frame mode the fill and the border are inset by 2 to 3 pixels, leaving an
					// outer ring for PaintHighlightFrame.
					g.FillRectangle(b,new Rectangle(3,3,Width-5,Height-5));
				}

				using (Pen p = new Pen(BorderColor,1F))
				{
					g.DrawRectangle(p,new Rectangle(2,2,Width-5,Height-5));
				}

				// The highlight frame is only painted in Frame mode. Color mode recolours the
				// inner controls instead.
				if (highlighted)
				{
					Utils.PaintHighlightFrame(this,g);
				}
			}
			// Ansonsten muss nur das Steuerelement selbst gezeichnet werden
			else
			{
				using (Brush b = new SolidBrush(txtNumber.BackColor))
				{
					// The fill uses the inner box's background, so the 1-pixel gap around the
					// borderless text box matches it.
					g.FillRectangle(b,new Rectangle(1,1,Width-2,Height-2));
				}

				using (Pen p = new Pen(BorderColor,1F))
				{
					g.DrawRectangle(p,new Rectangle(0,0,Width-1,Height-1));
				}				
			}

			// base.OnPaint runs last so Paint subscribers draw on top of the border.
			base.OnPaint(e);
		}


		/// <summary>
		/// wird bei Veränderung der Schriftart aufgerufen, leitet die Eigenschaften der NumberTextBox weiter an das TextBox-Steuerelement
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			
			txtNumber.Font = Font;
			// A new font can change the inner box's height, so the outer height is recalculated to
			// stay at least as tall.
			SetHeight();
		}


		/// <summary>
		/// wird bei Textänderungen aufgerufen, leitet die Eigenschaften der NumberTextBox weiter an das TextBox-Steuerelement
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			// This copies the outer Text into the inner box. The outer Text getter reads the inner
			// box, so the value goes back to where it came from.
			txtNumber.Text = Text;
		}


		/// <summary>
		/// wird bei Veränderung der VordergrundFarbe aufgerufen, leitet die Eigenschaften der NumberTextBox weiter an das TextBox-Steuerelement
		/// </summary>
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);

			txtNumber.ForeColor = ForeColor;
		}


		/// <summary>
		/// wird bei Veränderung der Hintergrundfarbe aufgerufen, leitet die Eigenschaften der NumberTextBox weiter an das TextBox-Steuerelement
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);

			txtNumber.BackColor = BackColor;
		}


		protected override void OnValidating( CancelEventArgs e )
		{
			// Read-only fields are never checked, because the user could not correct them anyway.
			if ( ( autoValidate || autoCheckValidity ) && !ReadOnly )
			{
				ErrorInfos errorInfos = new ErrorInfos();
				
				if ( ValidateInput( errorInfos ) != ValidationResult.Valid )
				{
					// AutoCheckValidity only turns the field red, while AutoValidate also shows a
					// dialog and keeps the focus by cancelling.
					if ( autoCheckValidity )
						SetValidationState( false );
					if ( autoValidate )
					{
						// Only the first message is shown, and errorInfos is never empty here
						// because a failing ValidateInput always adds one.
						AlneTia.Forms.AOMessageDialog.ShowInputError( errorInfos[ 0 ].ErrorMessage, 0 );
						e.Cancel = true;
					}
					// Returning early skips base.OnValidating for invalid input, even when the
					// focus is not held.
					return;
				}
				else
					if ( autoCheckValidity )
						SetValidationState( true );
			}
			base.OnValidating( e );
		}


		/// <summary>
		/// Bildet den Tastencode Carriage-Return auf Tab ab
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// The text box delivers Return as the character '\r'. Marking it handled stops the
			// beep and stops the form's default button.
			if (handleReturnAsTab && e.KeyChar=='\r') 
			{
				Utils.SimulateTab(this);
				e.Handled = true;
			}

			base.OnKeyPress(e);
		}

		/// <summary>
		/// wird ausgeführt wenn das Steuerelement den Focus erhält.
		/// </summary>
		protected override void OnGotFocus( System.EventArgs e )
		{
			base.OnGotFocus( e );
			
			// The outer control is not selectable, so any focus it receives is passed on to the
			// inner text box.
			txtNumber.Focus();
		}

		/// <summary>
		/// wird beim Verlust des Focus aufgerufen.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			if (!mouseOver) SetHighlightedState(false);
		}


		/// <summary>
		/// wird beim Betreten des Bereiches mit der Maus aufgerufen.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			mouseOver = true;

			// mouseOver has just been set, so only Focused decides here. A focused control is
			// already highlighted.
			if (mouseOver && !Focused)
			{
				SetHighlightedState(true);
			}
		}


		/// <summary>
		/// wird beim Verlassen des Bereiches mit der Maus aufgerufen.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			// Unlike OnLostFocus, this checks the inner box's focus, which is the one that
			// actually holds the caret.
			if (mouseOver && !txtNumber.Focused)
			{
				SetHighlightedState(false);
			}

			mouseOver = false;
		}


		/// <summary>
		/// wird beim Grössenwechsel ausgelöst.
		/// </summary>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);

			// Only size changes from outside trigger a new layout. Changes made inside Initialize
			// are skipped by the flag.
			if (!changedSizeInternally)
			{
				Initialize();
			}
		}


		/// <summary>
		/// Bestimmt eine Bezeichnung in Meldungen
		/// </summary>
		/// <returns>Die zugehörige Beschriftung des Steuerelements oder, falls keine vorhanden ist, der Name des Steuerelements.</returns>
		protected string getNameForMessage()
		{
			// The order is caption label text, then bound property name, then control name. The
			// first one that is not null wins, even if it is empty.
			if (CaptionLabel!=null)
			{
				return CaptionLabel.Text;
			}
			else if (DataObjectPropertyName!=null)
			{
				return DataObjectPropertyName;
			}
			else
			{
				return Name;
			}
		}
		#endregion




		#region Methoden für das 'Control'

		/// <summary>
		/// Löscht den gesamten in der TextBox enthaltenen Text
		/// </summary>
		public void Clear()
		{
			txtNumber.Clear();
		}


		/// <summary>
		/// Löscht die Informationen des Änderungspuffers aus dem Texteingabesteuerelement undo.
		/// </summary>
		public void ClearUndo()
		{
			txtNumber.ClearUndo();
		}


		/// <summary>
		/// Kopiert den aktuell ausgewählten Text in das Textfeld in die Zwischenablage.
		/// </summary>
		public void Copy()
		{
			txtNumber.Copy();
		}


		/// <summary>
		/// Verschiebt den derzeit im Steuerelement markierten Text in die Zwischenablage.
		/// </summary>
		public void Cut()
		{
			txtNumber.Cut();
		}


		/// <summary>
		/// Hebt die Auswahl aller Zeichen im Textfeld auf.
		/// </summary>
		public void DeselectAll()
		{
			txtNumber.DeselectAll();
		}


		/// <summary>
		/// Gibt die innere TextBox frei.
		/// </summary>
		public new void Dispose()
		{
			// Only the inner text box is released, because this member hides Control.Dispose
			// rather than overriding it.
			txtNumber.Dispose();
		}


		/// <summary>
		/// Ruft das character an dem angegebenen Punkt ab
		/// </summary>
		public virtual char GetCharFromPosition( Point pt )
		{
			return txtNumber.GetCharFromPosition( pt );
		}


		/// <summary>
		/// Ruft den Zeichenindex an dem angegebenen Punkt ab.
		/// </summary>
		public virtual int GetCharIndexFromPosition( Point pt )
		{
			return txtNumber.GetCharIndexFromPosition( pt );
		}


		/// <summary>
		/// Ruft den Index des ersten Zeichens in einer angegebenen Zeile ab.
		/// </summary>
		public int GetFirstCharIndexFromLine( int lineNumber )
		{
			return txtNumber.GetFirstCharIndexFromLine( lineNumber );
		}


		/// <summary>
		/// Ruft den Index des ersten Zeichens in der derzeit ausgewählten Zeile ab.
		/// </summary>
		public int GetFirstCharIndexOfCurrentLine()
		{
			return txtNumber.GetFirstCharIndexOfCurrentLine();
		}


		/// <summary>
		/// Ruft die Zeilennummer aus der angegebenen Zeichenposition im Text ab.
		/// </summary>
		public virtual int GetLineFromCharIndex( int index )
		{
			return txtNumber.GetLineFromCharIndex( index );
		}


		/// <summary>
		/// Ruft die Position innerhalb des Textfelds für die angegebene Zeichenposition ab.
		/// </summary>
		public virtual Point GetPositionFromCharIndex( int index )
		{
			return txtNumber.GetPositionFromCharIndex( index );
		}


		/// <summary>
		/// Ersetzt den aktuell ausgewählten Text im Steuerelement durch den Inhalt der Zwischenablage.
		/// </summary>
		public void Paste()
		{
			txtNumber.Paste();
		}


		/// <summary>
		/// Ersetzt den aktuell ausgewählten Text im Steuerelement durch die angegebene Zeichenfolge.
		/// </summary>
		public void Paste(string text)
		{
			txtNumber.Paste(text);
		}


		/// <summary>
		/// Scrollt den Bildlaufleistenbereich zur aktuellen Eingabeposition in der Textbox.
		/// </summary>
		public void ScrollToCaret()
		{
			txtNumber.ScrollToCaret();
		}


		/// <summary>
		/// Wählt einen Bereich von Zeichen in der TextBox aus.
		/// </summary>
		public void Select(int start, int length)
		{
			txtNumber.Select(start, length);
		}

 
		/// <summary>
		/// Wählt den gesamten Inhalt der TextBox aus.
		/// </summary>
		public void SelectAll()
		{
			txtNumber.SelectAll();
		}


		/// <summary>
		/// Gibt den Text an, der im Steuerelement enthalten ist.
		/// </summary>
		public override string ToString()
		{
			return txtNumber.ToString();
		}

		/// <summary>
		/// Macht die letzte Editieroperation im Texteditsteuerelement rückgängig.
		/// </summary>
		public void Undo()
		{
			txtNumber.Undo();
		}
		#endregion Methoden für das 'Control'


        #region IDataControl
        #region Eigenschaften

        #region Public

        // --- INTERFACE CONTROL() ---

        /// <summary>
        /// Verwaltet den Wert des Steuerelements
        /// </summary>
        [Description("Verwaltet den Wert des Steuerelements"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("AlneTia-Datenbindung")]
        public virtual object Value
        {
            get
            {
                return txtNumber.Value;
            }
            set
            {
                #region NullableTypes

                // Nullable wrapper types are unwrapped to their plain value, so the inner box only
                // receives primitive values or null.
                if ( value is INullableValue )
                {
                    if ( ( ( INullableValue ) value ).HasValue )
                    {
                        Type realType = value.GetType();

                        if ( realType == typeof( NullableByte ) )
                            value = ( ( NullableByte ) value ).Value;
                        else if ( realType == typeof( NullableDecimal ) )
                            value = ( ( NullableDecimal ) value ).Value;
                        else if ( realType == typeof( NullableDouble ) )
                            value = ( ( NullableDouble ) value ).Value;
                        else if ( realType == typeof( NullableInt32 ) )
                            value = ( ( NullableInt32 ) value ).Value;
                        else if ( realType == typeof( NullableInt64 ) )
                            value = ( ( NullableInt64 ) value ).Value;
                        else if ( realType == typeof( NullableSingle ) )
                            value = ( ( NullableSingle ) value ).Value;
                        else if ( ! DesignMode )
                        {
                            throw new ArgumentException( "Value" );
                        }
                    }
                    else
                    {
                        // An empty nullable clears the field and skips the number handling below.
                        txtNumber.Value = null;
                        return;
                    }
                }

                #endregion NullableTypes

                // Wurde tatsächlich eine Zahl übergeben?
                if (value!=null && StringUtils.IsNumber(value.ToString()))
                {
                    try
                    {
                        // A format is applied before the value is stored. If formatting throws,
                        // the raw value is stored instead.
                        if (format!=null && format.Length>0)
                            txtNumber.Value = String.Format("{0:" + format + "}", value);
                        else txtNumber.Value = value;
                    }
                    catch 
                    {
                        txtNumber.Value = value;
                    }
                }
                else
                {
                    // Non-numeric values, including null, go to the inner box as they are, and it
                    // decides how to handle them.
                    txtNumber.Value = value;
                }			
            }
        }


        [Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll."),Category("Data"),DefaultValue(null)]
        public string ToolTip
        {
            get { return toolTip; }
            set 
            {
                toolTip = value;

				// The same tooltip is given to both inner controls so it shows wherever the mouse
				// is.
				txtNumber.ToolTip = value;
				btnUpDown.ToolTip = value;
            }
        }


        [Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
        [DefaultValue(false), Category("Behavior")]
        public bool HandleReturnAsTab
        {
            get { return handleReturnAsTab; }
            // The flag is stored on both levels. OnKeyPress here reads the outer copy.
            set { handleReturnAsTab = value; txtNumber.HandleReturnAsTab = value; }
        }


        #endregion


        #region Interface

        // --- INTERFACE IDATACONTROL ---


        DynamicDataDescription IDataControl.DynamicDataDescription
        {
            get { return this.InnerTextBox.DynamicDataDescription; }
            set { this.InnerTextBox.DynamicDataDescription = value; }
        }


        bool IDataControl.IsDynamic
        {
            get { return isDynamic; }
            set { isDynamic = value; }
        }


        [Description("Definiert, ob die Eingabe in diesem Steuerelement erforderlich ist oder nicht"), Category("AlneTia-Datenbindung"), DefaultValue(false)]
        public bool InputRequired
        {
            get { return txtNumber.InputRequired; }
            set { txtNumber.InputRequired = value; }
        }


        bool IDataControl.InputConditionallyRequired
        {
            get { return this.txtNumber.InputConditionallyRequired; }
            set { this.txtNumber.InputConditionallyRequired = value; }
        }



        [Category("AlneTia-Datenbindung"), DefaultValue(true), Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool Nullable
        {
            get { return txtNumber.Nullable; }
            set { txtNumber.Nullable = value; }
        }


        [Description("Gibt einen Minimalwert für das Steuerelement an"), DefaultValue(null)]
        public object Minimum
        {
            get
            {
                return txtNumber.Minimum;
            }
            set
            {
                // A numeric Minimum also resets startNumber, so counting from an empty field
                // begins at the minimum. Convert.ToInt64 rounds fractional minimums, for example
                // 2.5 becomes 2.
                txtNumber.Minimum = value;

                if (value!=null && StringUtils.IsNumber(value.ToString()))
                {
                    startNumber = Convert.ToInt64(value);
                }
            }
        }


        [Description("Gibt einen Maximalwert für das Steuerelement an"), DefaultValue(null)]
        public object Maximum
        {
            get
            {
                return txtNumber.Maximum;
            }
            set
            {
                txtNumber.Maximum = value;
            }
        }


        [Description("Gibt eine Maximal-Länge für das Steuerelement an"), DefaultValue(null)]
        public virtual object MaximumLength
        {
            get { return this.InnerTextBox.MaximumLength; }
            set { this.InnerTextBox.MaximumLength = value; }
        }


        #region Spezielle AlneTia-Datenbindung

        #region Felder - Eigenschaften

        [Description("Definiert, ob die Eingabe in diesem Steuerelement beim Verlassen automatisch geprüft wird"), Category("AlneTia-Datenbindung"), DefaultValue(false)]
        public bool AutoValidate
        {
            get { return this.autoValidate; }
            set { this.autoValidate = value;}
        }



        [Description("Definiert, ob die Eingabe in diesem Steuerelement beim Verlassen automatisch geprüft und das Steuerelement in den ungültigen Status versetzt wird wenn die Eingabe ungültig ist"), Category("AlneTia-Datenbindung"), DefaultValue(false)]
        public bool AutoCheckValidity
        {
            get { return this.autoCheckValidity; }
            set { this.autoCheckValidity = value; }
        }


        #endregion Felder - Eigenschaften



        #region Validierung

        /// <summary>
        /// Prüft nach, ob der in den Steuerelementeigenschaften definierte Wert zulässig ist oder nicht
        /// </summary>
        /// <param name="errorInfos">Kollektion, welcher evtl. Fehlermeldungen hinzugefügt werden</param>
        /// <returns>Gibt an, ob die Daten zulässig waren oder nicht</returns>
        public ValidationResult ValidateInput( ErrorInfos errorInfos )
        {
            StringCollection errorMessages = new StringCollection();
            // The inner box checks type, limits and required input first. The custom
            // ValidatingInput event runs only when that check passes.
            ValidationResult valResult = txtNumber.Validate(txtNumber.Text, errorMessages, true, false);

            if ( valResult != ValidationResult.Valid )
            {
                if ( this.ErrorProvider != null )
                    this.ErrorProvider.SetError( this, DataBindingBase.GetErrorString( errorMessages ) );

                if ( errorInfos != null )
                {
                    // Every message from the inner check is added, so one input can produce
                    // several ErrorInfos.
                    for ( int i = 0; i < errorMessages.Count; i++ )
                        errorInfos.Add( new ErrorInfo( errorMessages[ i ], this ) );
                }

                return valResult;
            }
            else
            {
                // Besteht ein Ereignis ValidatingInput?
                if ( ValidatingInput != null )
                {
                    ValidatingInputEventArgs valInputEventArgs = new ValidatingInputEventArgs();
                    ValidatingInput( this, valInputEventArgs );

                    if ( ! valInputEventArgs.IsValid )
                    {
                        if ( errorInfos != null )
                            errorInfos.Add( new ErrorInfo( valInputEventArgs.InvalidMessage, this ) );
                        if ( this.ErrorProvider != null )
                            this.ErrorProvider.SetError( this, valInputEventArgs.InvalidMessage );

                        // A failed custom check always reports InputInvalid, whatever the reason.
                        return ValidationResult.InputInvalid;
                    }
                }
                // Passing both checks clears any error shown earlier.
                if ( this.ErrorProvider != null )
                    this.ErrorProvider.SetError( this, null );

                return ValidationResult.Valid;
            }
        }



        /// <summary>
        /// Tritt beim Überprüfen der Eingabe auf, um eine zusätzliche Überprüfung zu ermöglichen
        /// </summary>
        [Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen"), Category("AlneTia-Datenbindung")]
        public event ValidatingInputEventHandler ValidatingInput;



        /// <summary>
        /// Definiert, ob bei der Eingabe <NULL> als Inhalt des Steuerelements der Inhalt in "Value" sein soll bzw. bei "Value" == NULL der Inhalt des Steuerelements <NULL> sein soll
        /// </summary>
        bool IDataControl.ValidateContentInValue
        {
            get { return this.txtNumber.ValidateContentInValue; }
            set { this.txtNumber.ValidateContentInValue = value; }
        }


        /// <summary>
        /// Liefert bzw. verwaltet das Label des Steuerelements(wird z.B. für Fehlermeldungen verwendet)
        /// </summary>
        [Description("Gibt für Fehlermeldungen bei der Validierung ein Steuerelement an, dessen Text als Beschriftung des Steuerelements dient")]
        [Category("AlneTia-Datenbindung")]
        [DefaultValue(null)]
        public Control CaptionLabel
        {
            get
            {
                return this.txtNumber.CaptionLabel;
            }
            set
            {
                this.txtNumber.CaptionLabel = value;
            }
        }

        #endregion Validierung

        /// <summary>
        /// Verwaltet den Klassennamen des Objekts, welches diesem Steuerelement als DataObject zugewiesen werden kann
        /// </summary>
        [Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
        [Category("AlneTia-Datenbindung")]
        public string DataObjectClassName
        {
            get { return this.dataObjectClassName; }
            set { this.dataObjectClassName = value; }
        }


        /// <summary>
        /// Verwaltet den Eigenschaftsnamen desofern Objektes, welches diesem Steuerelement zugewiesen werden kann
        /// </summary>
        [Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
        [Category("AlneTia-Datenbindung")]
        public string DataObjectPropertyName
        {
            get { return this.dataObjectPropertyName; }
            set { this.dataObjectPropertyName = value; }
        }
        #endregion Spezielle AlneTia-Datenbindung


        // --- INTERFACE IAOCONTROL ---


        [Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
        [Browsable( false )]
        public virtual Type BaseType
        {
            get { return this.txtNumber.BaseType; }
        }


        #region Validierungsstatus

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Red")]
        [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public Color InvalidBackColor
        {
            get { return this.txtNumber.InvalidBackColor; }
            set { this.txtNumber.InvalidBackColor = value; }
        }

        

        public void SetValidationState(bool valid)
        {
            // A repeated call with the same state does nothing, which keeps the colours and the
            // error text from being reset on every keystroke.
            if ( this.invalidValidation == !valid )
                return;

            this.invalidValidation = !valid;
            // The inner box owns the red colouring, and this flag only mirrors it so that
            // SetHighlightedState does not paint over it.
            this.txtNumber.SetValidationState( valid );
            if ( valid )
            {
                // Only a change to valid clears the error icon. Marking a field invalid does not
                // set any message.
                if ( this.txtNumber.ErrorProvider != null )
                    txtNumber.ErrorProvider.SetError( this, null );
            }
        }


        #endregion Validierungsstatus

 


        #region ErrorProvider

        public AlneTia.Data.ErrorProvider ErrorProvider
        {
            get
            {
                return this.txtNumber.ErrorProvider;
            }
            set
            {
                this.txtNumber.ErrorProvider = value;
            }
        }

        #endregion ErrorProvider

        #region (IAOControl IDataControl) ValueType

        [Description("Gibt den Typ der Daten an, die das Steuerelement verwaltet und der von Value zurückgegeben wird")]
        [DefaultValue(typeof(ValueTypeEnum), "Double")]
        [RefreshProperties(RefreshProperties.All)]
        public ValueTypeEnum ValueType
        {
            get
            {
                return txtNumber.ValueType;
            }
            set
            {
                // This relies on the enum order Byte through Decimal being contiguous, so values
                // outside that run are rejected.
                if ( ( value < ValueTypeEnum.Byte ) || ( value > ValueTypeEnum.Decimal ) )
                    throw new NotSupportedException( Globals.ResourceHandler.GetString( "exception_dataTypeNotSupported", new object[] { ValueTypeEnum.GetName(typeof(ValueTypeEnum), value), "ValueType", this.GetType().Name, "Byte, Integer, Long, Float, Double, Decimal"}  ) );
                txtNumber.ValueType = value;
            }
        }



        #endregion (IAOControl IDataControl) ValueType

        #region IDataControl

        #region DataObject

        DataBindingBase IDataControl.DataObject
        {
            get { return this.dataObject; }
            set { this.dataObject = value; }
        }

        #endregion DataObject

        #endregion IDataControl

        #endregion Eigenschaften

        #endregion Interface
        #endregion IDataControl



		#region ReadOnly

		private bool readOnly = false;

		#endregion ReadOnly
   }
}
