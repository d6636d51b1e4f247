namespace AlneTia.Controls
{
  #region usings
    using System;
    using System.Data;
    using System.Drawing;

    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.ComponentModel.Design;
    using System.Collections.Specialized;
    using AlneTia.Common;

    using AlneTia.Data;
    using AlneTia.Utils;
  #endregion usings

  /// <summary>
  /// ButtonTextBox-Control
  /// </summary>
  [SkipChildControls()]  
  public class AOButtonTextBox : System.Windows.Forms.Control, IDataControl, IAOControl, IExtendedInputControl, ISpecialEffects, IDateCheck, IReadOnlySupport, ITabTrapable
  {
    #region Eigenschaften an die TextBox weitergeben
    /// <summary>
    /// Der Button dieses Steuerelements
    /// </summary>
    private AOArrowButton innerButton;
    private InternalTextBox innerTextBox;
    private HighlightMode oldHighlightMode;
    private HighlightMode highlightMode; 

    /// <summary>
    /// Wird ausgelöst, wenn sich der Text der TextBox ändert
    /// </summary>
    public new EventHandler TextChanged;

    /// <summary>
    /// Wird ausgelöst, wenn der Button betätigt wird
    /// </summary>
    public ButtonClickedEventHandler ButtonClicked;

    private string toolTip;
    private bool handleReturnAsTab;

    /// <summary>
    /// Ein Wert, der angibt, ob in einem mehrzeiligen Textfeld-Steuerelement beim Drücken der TAB-TASTE von Benutzern ein Tabstoppzeichen in das Steuerelement eingegeben wird oder der Fokus auf das nächste Steuerelement in der Aktivierreihenfolge gesetzt wird.
    /// </summary>
    [Description("Ruft einen Wert ab, der angibt, ob in einem mehrzeiligen Textfeld-Steuerelement beim Drücken der TAB-TASTE ein Tabstoppzeichen in das Steuerelement eingegeben wird oder der Fokus auf das nächste Steuerelement in der Aktivierreihenfolge gesetzt wird, oder legt diesen Wert fest.")]
    [DefaultValue(false)]
    public bool AcceptsTab
    {
      get { return innerTextBox.AcceptsTab; }
      set { innerTextBox.AcceptsTab = value; }
    }
    
    /// <summary>
    /// Ein Wert, der angibt, ob das Steuerelement bei Erhalt des Fokus eine Validierung für alle im Programm mit CausesValidation = true versehenen Steuerelemente veranlasst.
    /// </summary>
    [Description("Ruft einen Wert ab, der angibt, ob das Steuerelement bei Erhalt des Fokus eine Validierung für alle eine Validierung erfordernden Steuerelemente veranlasst, oder legt diesen fest.")]
    [DefaultValue(true)]
    public bool CausesValidation
    {
      get { return innerTextBox.CausesValidation; }
      set { innerTextBox.CausesValidation = value; }
    }
    
    /// <summary>
    /// Verwaltet die Groß-/Kleinschreibung der Eingaben
    /// </summary>
    [Description("Ruft ab oder legt fest, ob das TextBox-Steuerelement die Groß-/Kleinschreibung eingegebener Zeichen ändert.")]
    [DefaultValue(CharacterCasing.Normal)]
    public CharacterCasing CharacterCasing
    {
      get { return innerTextBox.CharacterCasing; }
      set { innerTextBox.CharacterCasing = value; }
    }

    /// <summary>
    /// Ruft einen Wert ab, der angibt, ob der markierte Text im Textfeld-Steuerelement hervorgehoben bleibt, nachdem das Steuerelement den Fokus verloren hat.
    /// </summary>
    [Description("Ruft einen Wert ab, der angibt, ob der markierte Text im Textfeld-Steuerelement hervorgehoben bleibt, nachdem das Steuerelement den Fokus verloren hat, oder legt diesen fest.")]
    [DefaultValue(true)]
    public bool HideSelection
    {
      get { return innerTextBox.HideSelection; }
      set { innerTextBox.HideSelection = value; }
    }

    /// <summary>
    /// Ruft die maximale Anzahl an Zeichen ab, die Benutzer in das Textfeld-Steuerelement eingeben oder einfügen können.
    /// </summary>
    [Description("Ruft die maximale Anzahl an Zeichen ab, die Benutzer in das Textfeld-Steuerelement eingeben oder einfügen können, oder legt diese fest.")]
    [Browsable(false)]
    public int MaxLength
    {
      get { return innerTextBox.MaxLength; }
      set { innerTextBox.MaxLength = value; }
    }

    /// <summary>
    /// Ruft einen Wert ab, der den derzeitig markierten Text im Steuerelement angibt
    /// </summary>
    [Description("Ruft einen Wert ab, der den derzeitig markierten Text im Steuerelement angibt, oder legt diesen fest.")]
    [Browsable(false)]
    public string SelectedText
    {
      get { return innerTextBox.SelectedText; }
      set { innerTextBox.SelectedText = value; }
    }

    /// <summary>
    /// Ruft die Anzahl der im Textfeld markierten Zeichen ab oder legt diese fest.
    /// </summary>
    [Description("Ruft die Anzahl der im Textfeld markierten Zeichen ab oder legt diese fest.")]
    [Browsable(false)]
    public int SelectionLength
    {
      get { return innerTextBox.SelectionLength; }
      set { innerTextBox.SelectionLength = value; }
    }
    /// <summary>
    /// Ruft den Anfangspunkt des im Textfeld markierten Texts ab bzw. legt den Anfangspunkt des im Textfeld markierten Texts fest.
    /// </summary>
    [Description("Ruft den Anfangspunkt des im Textfeld markierten Texts ab oder legt diesen fest.")]
    [Browsable(false)]
    public int SelectionStart
    {
      get { return innerTextBox.SelectionStart; }
      set { innerTextBox.SelectionStart = value; }
    }
    /// <summary>
    /// Verwaltet die Textausrichtung der TextBox
    /// </summary>
    [Description("Bestimmt die Textausrichtung in der TextBox")]
    [DefaultValue(HorizontalAlignment.Left)]
    [Category("Behavior")]
    public HorizontalAlignment TextAlign
    {
      get 
      { 
        return innerTextBox.TextAlign;
      }
    
      set 
      { 
        innerTextBox.TextAlign = value;
      }
    }

    /// <summary>
    /// Gibt die Länge des Textes im Elternobjekt zurück
    /// </summary>
    [Description("Ruft die Länge des Texts im Steuerelement ab.")]
    [Browsable(false)]
    public int TextLength
    {
      get { return innerTextBox.TextLength; }
    }
    #endregion Eigenschaften an die TextBox weitergeben
    #region Sonstige Eigenschaften
    /// <summary>
    /// Sichert den Hervorhebungsmodus
    /// </summary>
    [Description("Gibt an, wie das Steuerelement hervorgehoben wird, wenn es den Fokus besitzt oder die Maus darüber liegt")]
    [DefaultValue(typeof(HighlightMode), "Frame")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public HighlightMode HighlightMode
    {
      get { return highlightMode; }
      // Changing the mode also resets the value ShowHoverEffect restores to, so a later
      // ShowHoverEffect = true returns to this mode rather than an older one.
      set
      {
        if (highlightMode != value)
        {
          highlightMode = value;
          oldHighlightMode = highlightMode;

          // In Frame mode this control paints the highlight itself, so the inner text box must not
          // add its own colour hover effect; only Color mode lets the text box change colours.
          switch (highlightMode)
          {
            case HighlightMode.None:
            case HighlightMode.Frame:
              innerTextBox.ShowHoverEffect = false;
              break;
            case HighlightMode.Color:
              innerTextBox.ShowHoverEffect = true;
              break;
          }
                    
          // Initialize is required because the border gap, and so the control height and child
          // positions, depends on the mode.
          Initialize();
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Hier können Sie einen regulären Ausdruck angeben, der dann in ValidateInput verwendet wird, um die Eingabe in der TextBox zu überprüfen
    /// </summary>
    [Description("Hier können Sie einen regulären Ausdruck angeben, der dann in ValidateInput verwendet wird, um die Eingabe in der TextBox zu überprüfen")]
    [Category("Behavior")]
    [DefaultValue(null)]
    public string InputValidationRegularExpression
    {
      get { return innerTextBox.InputValidationRegularExpression; }
      set { innerTextBox.InputValidationRegularExpression = value; }
    }
    /// <summary>
    /// Gibt an ob der Button angezeigt wird
    /// </summary>
    [Description("Gibt an, ob der Button angezeit wird")]
    [DefaultValue(true)]
    public bool ShowButton
    {
      get { return showButton; }
      set 
      { 
        if (showButton != value)
        {
          showButton = value;
          Initialize();
        }
      }
    }
    #endregion Sonstige Eigenschaften    
    #region Änderungen von Textbox-Eigenschaften (TextBox macht automatisch Textänderungen des Typischen Typen!!!)
    
    /// <summary>
    /// ACHTUNG: Setzt die Eingabe von Tausendertrennzeichen frei!
    /// </summary>
    [Description("Gibt an, ob die Eingabe von Tausendertrennzeichen möglich ist wenn der ValueType Float, Double oder Decimal eingestellt ist")]
    [Category("Behavior")]
    [DefaultValue(false)]
    public bool AllowInputOfNumberGroupSeparator
    {
      get { return innerTextBox.AllowInputOfNumberGroupSeparator; }
      set { innerTextBox.AllowInputOfNumberGroupSeparator = value; }
    }

    /// <summary>
    /// Gibt an, welche Art von DateTime-Typ das Steuerelement verwaltet
    /// </summary>
    [Description("Gibt den verwendeten DateTime-Typen an.")]
    [DefaultValue(DateTimeType.DateTime)]
    public virtual DateTimeType DateTimeType
    {
      get
      {
        return innerTextBox.DateTimeType;
      }
      set
      {
        if (innerTextBox.DateTimeType != value)
        {
          innerTextBox.DateTimeType = value;
        }
      }
    }
    #endregion Änderungen von Textbox-Eigenschaften
    #region Ein- und Ausgabeschnittstelle nach Außen

    /// <summary>
    /// Setzt und holt den Text
    /// </summary>
    [Description("Verwaltet den Text der TextBox")]
    [Category("Data")]
    public override string Text
    {
      get { return innerTextBox.Text; }
      set { innerTextBox.Text = value; }
    }

    #endregion Ein- und Ausgabeschnittstelle nach Außen
    #region Überschriebene Eigenschaften
    /// <summary>
    /// Aktiviert bzw. deaktiviert die inneren Textbox und den Button
    /// </summary>
    [Description("Legt fest, ob das Steuerelement aktiviert ist")]
    [DefaultValue(true)]
    [Category("Behavior")]
    public bool Enabled
    {
      get { return innerTextBox.Enabled; }
      // Enables or disables both children together with the control itself; the getter reports
      // only the text box state.
      set 
      { 
        innerTextBox.Enabled = value;
        innerButton.Enabled = value;
        base.Enabled = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Gibt an ob die TextBox den Fokus besitzt
    /// </summary>
    [Description("Gibt an ob die TextBox gerade den Fokus besitzt")]
    public override bool Focused
    {
      get
      {
        // Counts as focused when either child has the focus; the mouse-leave logic uses this to
        // keep the highlight.
        bool focused = innerTextBox.Focused;
        if (!focused)
        {
          focused = innerButton.Focused;
        }
        return focused;
      }
    }
       
    /// <summary>
    /// Referenz auf den Font
    /// </summary>
    [Description("Verwaltet die Schriftart des Textes in der TextBox")]
    [Category("Appearance")]
    [DefaultValue(typeof(Font), "Tahoma, 8pt")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Font Font
    {
      [DebuggerStepThrough]
      get
      {
        return base.Font;
      }

      [DebuggerStepThrough]
      set
      {
        // Font changes go to the text box as well and force a relayout, though the height stays
        // fixed by Initialize.
        base.Font = value;        
        innerTextBox.Font = value;
        Initialize();
      }
    }

    /// <summary>
    /// Holt die Forderbehaltsfarbe der Textbox
    /// </summary>
    [Description("Gibt die Farbe der Textausgaben an")]
    [Category("Appearance")]
    [DefaultValue(typeof(Color), "Black")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color ForeColor
    {
      get
      {
        return innerTextBox.ForeColor;
      }
      set
      {
        innerTextBox.ForeColor = value;
      }
    }

    /// <summary>
    /// Hintergrundfarbe der Box
    /// </summary>
    [Description("Gibt die Hintergrundfarbe an")]
    [Category("Appearance")]
    [DefaultValue(typeof(Color), "White")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color BackColor
    {
      get { return innerTextBox.BackColor; }
      set { innerTextBox.BackColor = value; }
    }

    /// <summary>
    /// Liefert die Rahmenfarbe
    /// </summary>
    [Description("Definiert die Farbe des Rahmens")]
    [Category("Appearance")]
    [DefaultValue(typeof(System.Drawing.Color), "176,178,183")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color BorderColor
    {
      get
      {
        return innerTextBox.BorderColor;
      }
      set
      {
        // Repaint is needed because this control draws the border itself using the text box border
        // colour.
        innerTextBox.BorderColor = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Gibt die Vordergrundfarbe für den HoverEffekt an (Highlight-Mode Color) an
    /// </summary>
    [Description("Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
    [Category("Appearance")]
    [DefaultValue(typeof(Color), "Black")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color FocussedForeColor
    {
      get { return innerTextBox.FocussedForeColor; }
      set { innerTextBox.FocussedForeColor = value; }
    }

    /// <summary>
    /// Gibt die Hintergrundfarbe für den HoverEffekt an (Highlight-Mode Color) an
    /// </summary>
    [Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt oder die Maus darauf liegt. Gilt nur dann, wenn HighlightMode auf HighlightMode.Color steht.")]
    [Category("Appearance")]
    [DefaultValue(typeof(Color), "Linen")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color FocussedBackColor
    {
      get { return innerTextBox.FocussedBackColor; }
      set { innerTextBox.FocussedBackColor = value; }
    }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ImageLayout BackgroundImageLayout
    {
      get
      {
        return base.BackgroundImageLayout;
      }
      set
      {
        base.BackgroundImageLayout = value;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Padding Padding
    {
      get
      {
        return base.Padding;
      }
      set
      {
        base.Padding = value;
      }
    }
		#endregion
    #region Unterobjekte verfügbar machen
    
    /// <summary>
    /// Gibt die innere TextBox
    /// </summary>
    [Description("Referenziert die TextBox")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal InternalTextBox InnerTextBox
    {
      get { return innerTextBox; }
    }

    /// <summary>
    /// Gibt den inneren Button
    /// </summary>
    [Description("Referenziert den Button")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal AOArrowButton InnerButton
    {
      get { return innerButton; }
    }

    protected bool dontCheckTypeInValidate
    {
      get { return innerTextBox.dontCheckTypeInValidate; }
      set { innerTextBox.dontCheckTypeInValidate = value; }
    }
    #endregion Ebst-Objkete verfügbar machen
    #region Ereigensaweiterleitungen publik machen
    #region überschreibbaren Ereignisse der TextBox an Außenwelt weitergeben
    /// <summary>
    /// These events are forwarded to the inner text box, so handlers receive the text box, not this
    /// control, as sender.
    /// </summary>
    public new event EventHandler BackColorChanged
    {
      add
      {
        innerTextBox.BackColorChanged += value;
      }
      remove
      {
        innerTextBox.BackColorChanged -= value;
      }
    }
    public new event EventHandler Click
    {
      add
      {
        innerTextBox.Click += value;
      }
      remove
      {
        innerTextBox.Click -= value;
      }
    }
    public new event EventHandler DoubleClick
    {
      add
      {
        innerTextBox.DoubleClick += value;
      }
      remove
      {
        innerTextBox.DoubleClick -= value;
      }
    }
    public new event DragEventHandler DragDrop
    {
      add
      {
        innerTextBox.DragDrop += value;
      }
      remove
      {
        innerTextBox.DragDrop -= value;
      }
    }
    public new event DragEventHandler DragEnter
    {
      add
      {
        innerTextBox.DragEnter += value;
      }
      remove
      {
        innerTextBox.DragEnter -= value;
      }
    }
    public new event EventHandler DragLeave
    {
      add
      {
        innerTextBox.DragLeave += value;
      }
      remove
      {
        innerTextBox.DragLeave -= value;
      }
    }
    public new event DragEventHandler DragOver
    {
      add
      {
        innerTextBox.DragOver += value;
      }
      remove
      {
        innerTextBox.DragOver -= value;
      }
    }
    public new event EventHandler Enter
    {
      add
      {
        innerTextBox.Enter += value;
      }
      remove
      {
        innerTextBox.Enter -= value;
      }
    }
    public new event EventHandler FontChanged
    {
      add
      {
        innerTextBox.FontChanged += value;
      }
      remove
      {
        innerTextBox.FontChanged -= value;
      }
    }
    public new event EventHandler ForeColorChanged
    {
      add
      {
        innerTextBox.ForeColorChanged += value;
      }
      remove
      {
        innerTextBox.ForeColorChanged -= value;
      }
    }
    public new event GiveFeedbackEventHandler GiveFeedback
    {
      add
      {
        innerTextBox.GiveFeedback += value;
      }
      remove
      {
        innerTextBox.GiveFeedback -= value;
      }
    }
    public new event EventHandler GotFocus
    {
      add
      {
        innerTextBox.GotFocus += value;
      }
      remove
      {
        innerTextBox.GotFocus -= value;
      }
    }
    public new event HelpEventHandler HelpRequested
    {
      add
      {
        innerTextBox.HelpRequested += value;
      }
      remove
      {
        innerTextBox.HelpRequested -= value;
      }
    }
    public new event EventHandler Leave
    {
      add
      {
        innerTextBox.Leave += value;
      }
      remove
      {
        innerTextBox.Leave -= value;
      }
    }
    public new event EventHandler LostFocus
    {
      add
      {
        innerTextBox.LostFocus += value;
      }
      remove
      {
        innerTextBox.LostFocus -= value;
      }
    }
    [Browsable(true)]
    public new event MouseEventHandler MouseClick
    {
      add
      {
        innerTextBox.MouseClick += value;
      }
      remove
      {
        innerTextBox.MouseClick -= value;
      }
    }
    public new event MouseEventHandler MouseDoubleClick
    {
      add
      {
        innerTextBox.MouseDoubleClick += value;
      }
      remove
      {
        innerTextBox.MouseDoubleClick -= value;
      }
    }
    public new event MouseEventHandler MouseDown
    {
      add
      {
        innerTextBox.MouseDown += value;
      }
      remove
      {
        innerTextBox.MouseDown -= value;
      }
    }
    public new event EventHandler MouseEnter
    {
      add
      {
        innerTextBox.MouseEnter += value;
      }
      remove
      {
        innerTextBox.MouseEnter -= value;
      }
    }
    public new event EventHandler MouseHover
    {
      add
      {
        innerTextBox.MouseHover += value;
      }
      remove
      {
        innerTextBox.MouseHover -= value;
      }
    }
    public new event EventHandler MouseLeave
    {
      add
      {
        innerTextBox.MouseLeave += value;
      }
      remove
      {
        innerTextBox.MouseLeave -= value;
      }
    }
    public new event MouseEventHandler MouseMove
    {
      add
      {
        innerTextBox.MouseMove += value;
      }
      remove
      {
        innerTextBox.MouseMove -= value;
      }
    }
    public new event MouseEventHandler MouseUp
    {
      add
      {
        innerTextBox.MouseUp += value;
      }
      remove
      {
        innerTextBox.MouseUp -= value;
      }
    }
    [Browsable(false)]
    public new event MouseEventHandler MouseWheel
    {
      add
      {
        innerTextBox.MouseWheel += value;
      }
      remove
      {
        innerTextBox.MouseWheel -= value;
      }
    }
    public new event PreviewKeyDownEventHandler PreviewKeyDown
    {
      add
      {
        innerTextBox.PreviewKeyDown += value;
      }
      remove
      {
        innerTextBox.PreviewKeyDown -= value;
      }
    }
    public new event EventHandler Validated
    {
      add
      {
        innerTextBox.Validated += value;
      }
      remove
      {
        innerTextBox.Validated -= value;
      }
    }
    public new event CancelEventHandler Validating
    {
      add
      {
        innerTextBox.Validating += value;
      }
      remove
      {
        innerTextBox.Validating -= value;
      }
    }
    #endregion überschreibbaren Ereignisse der TextBox an Außenwelt weitergeben
    #region zusätzliche Ereignisse
    /// <summary>
    /// Meldet einen invaliden Input
    /// </summary>
    public event InvalidTextInput InvalidInput;
    #endregion
    #endregion Ereigensaweiterleitungen publik machen

    #region Konstruktor
    /// <summary>
    /// Erzeugt die TextBox mit dem Button
    /// </summary>
    public AOButtonTextBox()
    {
      // Not selectable, so tabbing lands on the inner text box (tab index 0); the button has
      // TabStop false and is skipped.
      SetStyle(ControlStyles.Selectable, false);
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);

      SuspendLayout();

      innerButton = new AOArrowButton();
      innerTextBox = new InternalTextBox();
      innerTextBox.ShowHoverEffect = false;

      // innerButton
      innerButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      // The location is computed from the client width, which may not be final here; Initialize
      // places the button again.
      innerButton.Location = new Point(ClientRectangle.Width - innerButton.Width - 1, 1);
      innerButton.Name = "innerButton";
      innerButton.TabIndex = 1;
      innerButton.TabStop = false;
      innerButton.Click += new EventHandler(innerButton_Click);
      innerButton.Enter += new EventHandler(innerButton_Enter);
      innerButton.KeyDown += new KeyEventHandler(subControl_KeyDown);
      innerButton.MouseEnter += new EventHandler(subControl_MouseEnter);
      innerButton.MouseLeave += new EventHandler(subControl_MouseLeave);

      // innerTextBox
      innerTextBox.Enter += new EventHandler(innerTextBox_Enter);
      innerTextBox.TextChanged += new EventHandler(innerTextBox_TextChanged);
      innerTextBox.KeyDown += new KeyEventHandler(innerTextBox_KeyDown);
      innerTextBox.KeyPress += new KeyPressEventHandler(innerTextBox_KeyPress);
      innerTextBox.KeyUp += new KeyEventHandler(innerTextBox_KeyUp);
      innerTextBox.InvalidInput += new InvalidTextInput(innerTextBox_InvalidInput);
      innerTextBox.MouseEnter += new EventHandler(subControl_MouseEnter);
      innerTextBox.MouseLeave += new EventHandler(subControl_MouseLeave);
      innerTextBox.BorderStyle = BorderStyle.None;
      innerTextBox.Location = new Point(0, 0);
      innerTextBox.Name = "innerTextBox";
      // Provisional size; Initialize sets the width again from the final layout.
      innerTextBox.Size = new Size(Size.Width - innerButton.Width - 3, 20);
      innerTextBox.TabIndex = 0;
      innerTextBox.Text = string.Empty;

      // The text box is added before the button, giving the text box the first place in the
      // control collection.
      this.Controls.Add(innerTextBox);
      this.Controls.Add(innerButton);

      ResumeLayout(false);

      // These settings come after ResumeLayout; setting HighlightMode needs the text box to exist
      // because its setter writes ShowHoverEffect and calls Initialize.
      innerTextBox.AllowInputOfNumberGroupSeparator = false;
      this.HighlightMode = Globals.DefaultHighlightMode;
      // Transparent so the unpainted outer ring in Frame mode shows the parent behind it.
      base.BackColor = Color.Transparent;
      innerTextBox.ValueType = ValueTypeEnum.String;

      // Called even though the HighlightMode setter may already have run it, because the setter
      // skips everything when the default mode equals the field's initial value.
      Initialize();
    }
    #endregion Konstruktor

    #region public method

    /// <summary>
    /// Löscht den gesamten Inhalt der Textbox
    /// </summary>
    public void Clear()
    {
      innerTextBox.Clear();
    }

    /// <summary>
    /// Löscht den Undo-Puffer
    /// </summary>
    public void ClearUndo()
    {
      innerTextBox.ClearUndo();
    }

    /// <summary>
    /// Kopiert den gewählten Text in die Zwischenablage.
    /// </summary>
    public void Copy()
    {
      innerTextBox.Copy();
    }

    /// <summary>
    /// Schneidet den im Textfeld markierten Text aus und fügt ihn in die Zwischenablage ein.
    /// </summary>
    public void Cut()
    {
      innerTextBox.Cut();
    }

    /// <summary>
    /// Hebt die aktuelle Auswahl in einem Textfeld auf.
    /// </summary>
    public void DeselectAll()
    {
      innerTextBox.DeselectAll();
    }

    /// <summary>
    /// Gibt die innere TextBox frei.
    /// </summary>
    public new void Dispose()
    {
      // Hides the base Dispose; frees the inner text box, then the control itself together with
      // its remaining children.
      innerTextBox.Dispose();
      base.Dispose();
    }

    /// <summary>
    /// Ruft das Zeichen ab, das sich an der angegebenen Position befindet.
    /// </summary>
    /// <param name="pt">Die Position, an der gesucht werden soll.</param>
    /// <returns>Das Zeichen an der angegebenen Position.</returns>
    public virtual char GetCharFromPosition(Point pt)
    {
      return innerTextBox.GetCharFromPosition(pt);
    }

    /// <summary>
    /// Gibt den Index des Zeichens an der angegebenen Position an.
    /// </summary>
    /// <param name="pt">Die Position, an der gesucht werden soll.</param>
    /// <returns>Der nullbasierte Zeichenindex an der angegebenen Position.</returns>
    public virtual int GetCharIndexFromPosition(Point pt)
    {
      return innerTextBox.GetCharIndexFromPosition(pt);
    }

    /// <summary>
    /// Ruft die im angegebenen Zeilenindex enthaltene Zeichenindexposition ab.
    /// </summary>
    /// <param name="lineNumber">Die nullbasierte Zeilennummer des Zeichenindex, der abgerufen werden soll.</param>
    /// <returns>Der nullbasierte Zeichenindex des ersten Zeichens in der angegebenen Zeile.</returns>
    public int GetFirstCharIndexFromLine(int lineNumber)
    {
      return innerTextBox.GetFirstCharIndexFromLine(lineNumber);
    }

    /// <summary>
    /// Ruft den Zeichenindex des ersten Zeichens in der aktuellen Zeile ab.
    /// </summary>
    /// <returns>Der nullbasierte Zeichenindex des ersten Zeichens in der aktuellen Zeile.</returns>
    public int GetFirstCharIndexOfCurrentLine()
    {
      return innerTextBox.GetFirstCharIndexOfCurrentLine();
    }

    /// <summary>
    /// Ruft die im angegebenen Zeichenindex enthaltene Zeilennummer ab.
    /// </summary>
    /// <param name="index">Der nullbasierte Zeichenindex, anhand dessen die Zeilennummer abgerufen werden soll.</param>
    /// <returns>Die nullbasierte Zeilennummer im TextBox-Steuerelement.</returns>
    public virtual int GetLineFromCharIndex(int index)
    {
      return innerTextBox.GetLineFromCharIndex(index);
    }

    /// <summary>
    /// Gibt die Position des angegebenen Zeichenindex auf dem Steuerelement an.
    /// </summary>
    /// <param name="index">Der nullbasierte Index des Zeichens, dessen Position auf dem Steuerelement abgerufen werden soll.</param>
    /// <returns>Die Position des angegebenen Zeichens.</returns>
    public virtual Point GetPositionFromCharIndex(int index)
    {
      return innerTextBox.GetPositionFromCharIndex(index);
    }

    /// <summary>
    /// Fügt den aktuellen Inhalt aus der Zwischenablage an der gegenwärtigen Cursorposition in das Textfeld ein.
    /// </summary>
    public void Paste()
    {
      innerTextBox.Paste();
    }

    /// <summary>
    /// Ersetzt den aktuellen Inhalt des Textfelds durch den angegebenen Text.
    /// </summary>
    /// <param name="text">Der einzufügende Text.</param>
    public void Paste(string text)
    {
      innerTextBox.Paste(text);
    }

    /// <summary>
    /// Rollt das Textfeld nach unten, bis die aktuelle Cursorposition im Textfeld sichtbar ist.
    /// </summary>
    public void ScrollToCaret()
    {
      innerTextBox.ScrollToCaret();
    }

    /// <summary>
    /// Markiert Text im Steuerelement
    /// </summary>
    /// <param name="start">Der nullbasierte Index des ersten im Steuerelement markierten Zeichens.</param>
    /// <param name="length">Die Anzahl der im Steuerelement zu markierenden Zeichen.</param>
    public void Select(int start, int length)
    {
      innerTextBox.Select(start, length);
    }

    /// <summary>
    /// Markiert den gesamten Text im Textfeld.
    /// </summary>
    public void SelectAll()
    {
      innerTextBox.SelectAll();
    }

    /// <summary>
    /// Gibt den Text des Steuerelements zurück
    /// </summary>
    /// <returns>der Text des Steuerelements</returns>
    public override string ToString()
    {
      return innerTextBox.ToString();
    }

    /// <summary>
    /// Ruft die letzte Aktion (z. B. das Einfügen des Inhalts der Zwischenablage) auf und macht sie rückgängig.
    /// </summary>
    public void Undo()
    {
      innerTextBox.Undo();
    }
    #endregion public method
    #region geschützte Methoden
    /// <summary>
    /// Picks the name used in error messages: caption label text first, then the dynamic data
    /// caption, then the bound property name, and the control name last.
    /// </summary>
    protected string GetNameForMessage()
    {
      if (innerTextBox.CaptionLabel != null)
      {
        return innerTextBox.CaptionLabel.Text;
      }
      else if (((IDataControl)this).DynamicDataDescription != null && ((IDataControl)this).DynamicDataDescription.Caption != null)
      {
        return ((IDataControl)this).DynamicDataDescription.Caption;
      }
      else if (DataObjectPropertyName != null)
      {
        return DataObjectPropertyName;
      }
      else
      {
        return Name;
      }
    }

    /// <summary>
    /// Validiert einen bestimmten Wert des Steuerelements
    /// </summary>
    /// <param name="input">zu prüfender Wert</param>
    /// <param name="errors">StringCollection, an welche die (möglicherweise) auftretenden Fehler angeführt werden</param>
    /// <param name="checkContent">gibt an, ob auch der Inhalt geprüft wird</param>
    /// <param name="isUserInput">gibt an, ob es sich um eine Benutzereingabe handelt</param>
    /// <returns>Validierungsergebnis</returns>
    protected virtual ValidationResult Validate(string input, StringCollection errors, bool checkContent, bool isUserInput)
    {
      return innerTextBox.Validate(input, errors, checkContent, isUserInput);
    }

    /// <summary>
    /// Ereignisaufruf
    /// </summary>
    protected virtual void OnClick()
    {
      // ButtonClicked is a public delegate field, not an event, so callers can also assign or
      // invoke it directly.
      if (ButtonClicked != null)
        ButtonClicked(this, new EventArgs());
    }

    protected void OnInvalidInput(InvalidInputEventArgs e)
    {
      if (InvalidInput != null)
      {
        InvalidInput(this, e);
      }
    }
    #endregion
    #region überschriebene Methoden
    /// <summary>
    /// Fokus ins TextFeld setzen
    /// </summary>
    /// <param name="e"></param>
    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      // This control itself is not selectable; whenever it does get the focus it hands it to the
      // inner text box.
      innerTextBox.Focus();
    }

    /// <summary>
    /// Zurücksetzen der Macken wenn die BOX den Focus verliert.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLeave(EventArgs e)
    {
      base.OnLeave(e);
      // Keeps the highlight if the mouse is still over the control when focus leaves.
      if (!mouseOver)
      {
        SetHighlightedState(false);
      }
    }

    /// <summary>
    /// Macken setzen wenn die Maus in die BOX fährt
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      mouseOver = true;

      if (Enabled)
      {
        SetHighlightedState(true);
      }
    }

    /// <summary>
    /// Macken zurücknehmen wenn die Maus die BOX verlässt.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      // Stays highlighted while either child has the focus; the highlight is removed later by
      // OnLeave.
      if (mouseOver &&  !Focused)
      {
        SetHighlightedState(false);
      }
      mouseOver = false;
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      base.OnPaintBackground(e);
      using (System.Drawing.Brush backBrush = new System.Drawing.SolidBrush(this.BackColor))
      {
        // Matches the Frame-mode inset used in OnPaint so the outer ring keeps the parent
        // background showing through (the control back colour is set to Transparent in the
        // constructor).
        if (HighlightMode == HighlightMode.Frame)
        {
          e.Graphics.FillRectangle(backBrush, 2, 2, this.Width - 4, this.Height - 4);
        }
        else
        {
          e.Graphics.FillRectangle(backBrush, this.Bounds);
        }
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      System.Drawing.Graphics g = e.Graphics;

      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

      System.Drawing.Color backColor;

      // Frame mode leaves a 2-pixel outer ring unpainted here, for the highlight frame, and draws
      // the normal 1-pixel border at offset 2; other modes draw the border on the outermost pixel.
      if (highlightMode == HighlightMode.Frame)
      {
        using (System.Drawing.Brush backBrush = new System.Drawing.SolidBrush(innerTextBox.BackColor))
        {
           // The fill starts at 3 so it lies inside the border drawn at 2; DrawRectangle with
           // width - 5 covers pixels 2 to Width - 3.
           g.FillRectangle(backBrush, 3, 3, this.Width - 5, this.Height - 5);
        }

        using (System.Drawing.Pen pen = new System.Drawing.Pen(this.BorderColor, 1))
        {
          g.DrawRectangle(pen, 2, 2, this.Width - 5, this.Height - 5);
        }

        // The highlight frame is drawn only in Frame mode; in Color mode highlighting is done by
        // the inner text box and the button colours.
        if (highlighted)
        {
          Utils.PaintHighlightFrame(this, g);
        }
      }
      else
      {
        backColor = innerTextBox.BackColor;

        using (System.Drawing.Brush backBrush = new System.Drawing.SolidBrush(backColor))
        {
          g.FillRectangle(backBrush, 1, 1, this.Width - 2, this.Height - 2);
        }
        using (System.Drawing.Pen pen2 = new System.Drawing.Pen(BorderColor, 1))
        {
          // DrawRectangle includes the end pixel, so Width - 1 puts the right edge on the last
          // visible column.
          g.DrawRectangle(pen2, 0, 0, this.Width - 1, this.Height - 1);
        }
      }
      // Called last so Paint subscribers draw on top of the border and fill.
      base.OnPaint(e);
    }
    /// <summary>
    /// Überprüft die Eingabe beim Verlassen der Textbox wenn AutoValidate oder AutoCheckValidity gesetzt ist
    /// </summary>
    /// <param name="e"></param>
    protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
    {
      // Checks run only when one of the automatic modes is on and the box is editable; a read-only
      // box never blocks leaving it.
      if ((innerTextBox.AutoValidate || innerTextBox.AutoCheckValidity) && !ReadOnly)
      {
        StringCollection errors = new StringCollection();
        // Validates the raw text with content checks and isUserInput false.
        if (Validate(innerTextBox.Text, errors, true, false) == ValidationResult.Valid)
        {
          if (innerTextBox.AutoCheckValidity)
          {
            SetValidationState(true);
          }
          if (ErrorProvider != null)
          {
            ErrorProvider.SetError(this, null);
          }
        }
        else
        {
          if (innerTextBox.AutoCheckValidity)
          {
            SetValidationState(false);
          }
          if (ErrorProvider != null)
          {
            ErrorProvider.SetError(this, DataBindingBase.GetErrorString(errors));
          }

          // Only AutoValidate blocks focus leaving; AutoCheckValidity alone just marks the box and
          // sets the error text. errors[0] assumes a failed validation put at least one message
          // into the collection.
          if (innerTextBox.AutoValidate)
          {
            AlneTia.Forms.AOMessageDialog.ShowInputError(errors[0]);
            e.Cancel = true;
          }

          // Returns without calling the base method, so Validating subscribers on this control are
          // not raised for failed input.
          return;
        }
      }
      base.OnValidating(e);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      // Only external resizes trigger a relayout; the height change made inside Initialize itself
      // must not re-enter it.
      if (!changedSizeInternally)
      {
        Initialize();
      }
    }
#endregion    
    #region private methods
    private bool invalidValidation = false;
    private bool mouseOver = false;
    private bool highlighted = false;
    private bool changedSizeInternally = false;
    private bool showButton = true;
    private bool isDynamic = false;
    private string dataObjectClassName = null;
    private string dataObjectPropertyName = null;
    private DataBindingBase dataObject = null;

    /// <summary>
    /// Lays out the box and its children from the highlight mode: the border gap is 3 pixels for
    /// Frame and 1 otherwise, so the control height is fixed at 18 + 2 * gap (24 for Frame, 20
    /// otherwise). The height set here raises OnSizeChanged, which must not call back into this
    /// method, hence the changedSizeInternally flag.
    /// </summary>
    private void Initialize()
    {
        try
        {
            // Set before any size change so OnSizeChanged skips its own call to Initialize and the
            // layout does not recurse.
            changedSizeInternally = true;

            // Frame mode needs a wider gap because OnPaint draws its border rectangle 2 pixels
            // inside the edge and PaintHighlightFrame uses the outer ring.
            int borderGap = (highlightMode == HighlightMode.Frame) ? 3 : 1;

            // Any height a designer or caller sets is overwritten here; with borderGap 3 the control
            // is always 24 pixels high.
            this.Height = 18 + 2 * borderGap;
            if (showButton)
            {
                innerButton.Visible = true;
                // Example with Width 150, button width 16, Frame mode: 150 - 16 - 6 - 3 - 2 + 1 =
                // 124 pixels for the text box, which starts at x = 6 and ends just left of the
                // button.
                innerTextBox.Width = Width - innerButton.Width - 2 * borderGap - 3 - 2 + 1;
            }
            else
            {
                innerButton.Visible = false;
                // Without the button the text box takes the full width minus both gaps, the left
                // indent of 3 and 2 pixels of right margin; with Width 150 in Frame mode that is
                // 150 - 6 - 3 - 2 = 139.
                innerTextBox.Width = Width - 2 * borderGap - 3 - 2;
            }

            // The text box starts 3 pixels inside the border gap so its text does not touch the
            // painted frame.
            innerTextBox.Left = borderGap + 3;
            // Centred vertically; with a height of 24 and a text box of 20, Top is 2 (integer
            // division rounds down).
            innerTextBox.Top = (this.Height-innerTextBox.Height) / 2;

            // The button is pinned to the right border gap regardless of whether it is visible, so
            // switching ShowButton back on needs no further placement.
            innerButton.Left = Width - innerButton.Width - borderGap;
            innerButton.Top = (this.Height - innerButton.Height) / 2;
        }
        finally
        {
            // Reset in finally so a layout exception cannot leave OnSizeChanged permanently
            // ignoring real resizes.
            changedSizeInternally = false;
        }
    }

    /// <summary>
    /// Setzt den Highlight-Status des Steuerelements (AlneTia-Hervorhebungsmodus beachten)
    /// </summary>
    /// <param name="highlighted"></param>
    private void SetHighlightedState(bool highlighted)
    {
      this.highlighted = highlighted;
      switch (highlightMode)
      {
        case HighlightMode.None:
          break;
        case HighlightMode.Frame:
          Invalidate();
          break;
        case HighlightMode.Color:
          // While the box is marked invalid the text box keeps its error colours rather than
          // switching to highlight colours; the button still follows the highlight.
          if (!invalidValidation)
          {
            innerTextBox.SetHighlightedState(highlighted);
          }
          innerButton.IsFocused = highlighted;
          innerButton.Invalidate();
          break;
      }
    }
    #endregion private methods
    #region Ereignis-Handler fürs innere Textbox und den Button

    private void innerButton_Click(object sender, EventArgs e)
    {
      // A mouse click on a read-only box is ignored; ReadOnly also disables the button.
      if (!ReadOnly)
      {
        OnClick();
      }
    }

    /// <summary>
    /// The button never keeps focus; entering it passes focus to the text box so typing goes there.
    /// </summary>
    private void innerButton_Enter(object sender, EventArgs e)
    {
      innerTextBox.Focus();
    }
    
    private void innerTextBox_TextChanged(object sender, EventArgs e)
    {
      if (TextChanged != null)
      {
        TextChanged(this, e);
      }
      // Any edit clears the invalid marking at once, before the input is validated again.
      if (invalidValidation)
      {
        SetValidationState(true);
      }
    }

    private void innerTextBox_Enter(object sender, EventArgs e)
    {
      SetHighlightedState(true);
    }

    private void innerTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // With HandleReturnAsTab, Return (character 13) moves focus like Tab and is marked handled
      // so the text box does not receive it; other keys go to this control's KeyPress subscribers.
      if (handleReturnAsTab && (e.KeyChar == 13))
      {
        Utils.SimulateTab(this);
        e.Handled = true;
      }
      else
      {
        OnKeyPress(e);
      }
    }

    private void innerTextBox_InvalidInput(object sender, InvalidInputEventArgs e)
    {
      OnInvalidInput(e);
    }

    /// <summary>
    /// Key handling is shared: the control's KeyDown subscribers run first and may mark the key
    /// handled to suppress the button action.
    /// </summary>
    private void subControl_KeyDown(object sender, KeyEventArgs e)
    {
      OnKeyDown(e);
      if (!e.Handled)
      {
        switch (e.KeyCode)
        {
            // Page Up and Page Down press the button without any modifier; Up and Down do so only
            // with Alt alone, since Modifiers must equal exactly Keys.Alt.
            case Keys.Prior:
            case Keys.Next:
              // Unlike a mouse click, keyboard presses raise ButtonClicked even when the box is
              // ReadOnly.
              OnClick();
              break;
            case Keys.Up:
            case Keys.Down:
              if (e.Modifiers == Keys.Alt)
              {
                OnClick();
              }
              break;
        }
      }
    }

    private void subControl_MouseEnter(object sender, EventArgs e)
    {
      mouseOver = true;
      if (Enabled)
      {
        SetHighlightedState(true);
      }
    }

    private void subControl_MouseLeave(object sender, EventArgs e)
    {
      // The same rule as OnMouseLeave, for mouse moves over the text box or button, which do not
      // raise this control's own mouse events.
      if (mouseOver && !Focused)
      {
        SetHighlightedState(false);
      }
      mouseOver = false;
    }

    private void innerTextBox_KeyUp(object sender, KeyEventArgs e)
    {
      // Calls the base method directly so this control's KeyUp subscribers see keys typed in the
      // text box.
      base.OnKeyUp(e);
    }

    private void innerTextBox_KeyDown(object sender, KeyEventArgs e)
    {
      // Calls the base method, not the class's own OnKeyDown path in subControl_KeyDown, so text
      // box keys never trigger the button shortcuts.
      base.OnKeyDown(e);
    }

    #endregion Ereignis-Handler fürs innere Textbox und den Button

    #region IDataControl-Implementierung

    /// <summary>
    /// Verwaltet den Wert, der im Control angezeigt wird. (nur zur Implementierung der Software)
    /// </summary>
    [Description("Verwaltet den Wert des Steuerelements")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("AlneTia-Datenbindung")]
    public virtual object Value
    {
      get { return innerTextBox.Value; }
      set { innerTextBox.Value = value; }
    }

    [Description("Gibt den Text an, der als ToolTip im Steuerelement erscheinen soll.")]
    [Category("Data")]
    [DefaultValue(null)]
    public string ToolTip
    {
      get { return toolTip; }
      // Stored here and passed on to both children so the tooltip shows over the text box and the
      // button alike.
      set { toolTip = value; innerTextBox.ToolTip = value; innerButton.ToolTip = value; }
    }

    /// <summary>
    /// wenn true, wird die Applikation nicht geschlossen wenn ein Dialog geöffnet ist, in welchem dieses Control sich befindet
    /// und die RETURN-Taste auf diesem Control gedrückt wird
    /// </summary>
    [Description("Legt fest, ob eine Betätigung der Return-Taste als Betätigung der TAB-Taste umgesetzt wird")]
    [DefaultValue(false)]
    [Category("Behavior")]
    public bool HandleReturnAsTab
    {
      get { return handleReturnAsTab; }
      // Kept both here, for the KeyPress handler, and in the text box.
      set { handleReturnAsTab = value; innerTextBox.HandleReturnAsTab = value; }
    }

    DynamicDataDescription IDataControl.DynamicDataDescription
    {
      get
      {
        return this.InnerTextBox.DynamicDataDescription;
      }
      set
      {
        this.InnerTextBox.DynamicDataDescription = value;
      }
    }

    bool IDataControl.IsDynamic
    {
      get { return this.isDynamic; }
      set { this.isDynamic = value; }
    }

    /// <summary>
    /// Legt fest, ob die Eingabe in diesem Steuerelement erforderlich ist oder nicht.
    /// </summary>
    [Description("Definiert, ob die Eingabe in diesem Steuerelement erforderlich ist oder nicht")]
    [Category("AlneTia-Datenbindung")]
    [DefaultValue(false)]
    public bool InputRequired
    {
      get { return innerTextBox.InputRequired; }
      set { innerTextBox.InputRequired = value; }
    }

    bool IDataControl.InputConditionallyRequired
    {
      get { return innerTextBox.InputConditionallyRequired; }
      set { innerTextBox.InputConditionallyRequired = value; }
    }

    /// <summary>
    /// Legt fest, ob auch null als Eingabewert zulässig ist.
    /// </summary>
    [Browsable(false)]
    [Category("AlneTia-Datenbindung")]
    [DefaultValue(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Nullable
    {
      get { return innerTextBox.Nullable; }
      set { innerTextBox.Nullable = value; }
    }

    /// <summary>
    /// Liefert die Eigenschaft Minimum.
    /// </summary>
    [Description("Gibt einen Minimalwert für das Steuerelement an")]
    [DefaultValue(null)]
    public virtual object Minimum
    {
      get { return innerTextBox.Minimum; }
      set { innerTextBox.Minimum = value; }
    }
    /// <summary>
    /// Liefert die Eigenschaft Maximum.
    /// </summary>
    [Description("Gibt einen Maximalwert für das Steuerelement an")]
    [DefaultValue(null)]
    public virtual object Maximum
    {
      get { return innerTextBox.Maximum; }
      set { innerTextBox.Maximum = value; }
    }

    /// <summary>
    /// Liefert die Eigenschaft MaximumLength.
    /// </summary>
    [DefaultValue(null)]
    public virtual object MaximumLength
    {
      get { return innerTextBox.MaximumLength; }
      set { innerTextBox.MaximumLength = value; }
    }

    /// <summary>
    /// Ein boolscher Wert, der angibt, ob automatisch Prüfungen an diesem steuerelement erfolgen sollen.
    /// </summary>
    [Description("Definiert, ob die Eingabe in diesem Steuerelement beim Verlassen automatisch geprüft wird")]
    [Category("AlneTia-Datenbindung")]
    [DefaultValue(false)]
    public bool AutoValidate
    {
      get { return innerTextBox.AutoValidate; }
      set { innerTextBox.AutoValidate = value; }
    }

    [DefaultValue(false)]
    [Category("AlneTia-Datenbindung")]
    public bool AutoCheckValidity
    {
      get { return innerTextBox.AutoCheckValidity; }
      set { innerTextBox.AutoCheckValidity = value; }
    }

    /// <summary>
    /// Funktion zur Prüfung der Eingaben
    /// </summary>
    /// <param name="errorInfos">ErrorInfos-Objekt, das die Fehlermeldungen zurück liefern soll</param>
    /// <returns>ValidationResult des Prüfvorgangs</returns>
    public ValidationResult ValidateInput(ErrorInfos errorInfos)
    {
      // Validates with content checks; every message is copied to errorInfos when given, and the
      // error provider gets the joined text or is cleared.
      StringCollection errors = new StringCollection();
      ValidationResult result = Validate(innerTextBox.Text, errors, true, false);
      if (result == ValidationResult.Valid)
      {
        if (ErrorProvider != null)
        {
          ErrorProvider.SetError(this, null);
        }
      }
      else
      {
        if (errorInfos != null)
        {
          for (int i = 0; i < errors.Count; i++)
          {
            errorInfos.Add(new ErrorInfo(errors[i], this));
          }
        }
        if (ErrorProvider != null)
        {
          ErrorProvider.SetError(this, DataBindingBase.GetErrorString(errors));
        }
      }
      return result;
    }

    [Description("Wird von ValidateInput (u.a. über die AlneTia-Datenbindung) aufgerufen um spezielle Validierungen der Daten des Steuerelements im Programm zu ermöglichen")]
    [Category("AlneTia-Datenbindung")]
    public event ValidatingInputEventHandler ValidatingInput
    {
      add { innerTextBox.ValidatingInput += value; }
      remove { innerTextBox.ValidatingInput -= value; }
    }

    bool IDataControl.ValidateContentInValue
    {
      get { return innerTextBox.ValidateContentInValue; }
      set { innerTextBox.ValidateContentInValue = value; }
    }

    /// <summary>
    /// Ein Label am Formular, das die Beschriftung dieses Controls enthält.
    /// </summary>
    [Description("Gibt für Fehlermeldungen bei der Validierung ein Steuerelement an, dessen Text als Beschriftung des Steuerelements dient")]
    [Category("AlneTia-Datenbindung")]
    [DefaultValue(null)]
    public System.Windows.Forms.Control CaptionLabel
    {
      get { return innerTextBox.CaptionLabel; }
      set { innerTextBox.CaptionLabel = value; }
    }
    /// <summary>
    /// Name der Objektklasse eines Datenobjekts, an das diese Box gebunden ist bzw. gebunden werden soll.
    /// </summary>
    [Description("Verwaltet den Namen der Klasse des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
    [Category("AlneTia-Datenbindung")]
    [DefaultValue(null)]
    public string DataObjectClassName
    {
      get { return this.dataObjectClassName; }
      set { this.dataObjectClassName = value; }
    }

    /// <summary>
    /// Name des zugeordneten Feldes im Datenobjekt.
    /// Entweder es wird hierbei ein statisches Feld eines Datenobjekts angegeben, das auf Form-Ebene zugeordnet wird;
    /// oder es wird DataObjectClassName angegeben und das Datenobjekt wird zur Laufzeit (Dateneditor-Suche)
    /// überprüft und gebunden.
    /// </summary>
    [Description("Verwaltet den Namen der Eigenschaft des Objekts, das über die spezielle AlneTia-Datenbindung an dieses Steuerelement gebunden werden kann")]
    [Category("AlneTia-Datenbindung")]
    [DefaultValue(null)]
    public string DataObjectPropertyName
    {
      get { return this.dataObjectPropertyName; }
      set { this.dataObjectPropertyName = value; }
    }

    [Description("Gibt den Typ zurück, der vom Steuerelement (u. a. über IAOControl.Value) verwaltet wird")]
    [Browsable(false)]
    public virtual System.Type BaseType
    {
      get
      {
        return innerTextBox.BaseType;
      }
    }

    /// <summary>
    /// Liefert/Setzt die Rahmenfarbe wenn die Eingabe ungültig ist.
    /// </summary>
    [DefaultValue(typeof(System.Drawing.Color), "Red")]
    [Category("Appearance")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color InvalidBackColor
    {
      get { return innerTextBox.InvalidBackColor; }
      set
      {
        innerTextBox.InvalidBackColor = value;                        
      }
    }

    /// <summary>
    /// Legt die Validierungs-Anzeige des Controls fest (Fehler-Rahmenfarbe)
    /// </summary>
    /// <param name="valid">true, wenn die Eingabe gültig ist</param>
    public void SetValidationState(bool valid)
    {
      // The flag stores "invalid", so equality with valid means the requested state differs from
      // the current one; repeated calls with the same state do nothing.
      if (invalidValidation == valid)
      {
        invalidValidation = !valid;

        innerTextBox.SetValidationState(valid);

        // Only a return to valid clears the error provider; marking invalid leaves any existing
        // error text as it is.
        if (valid)
        {
          if (ErrorProvider != null)
          {
            ErrorProvider.SetError(this, null);
          }
        }
        Invalidate();
      }
    }

    /// <summary>
    /// ISpecial-Implementierung
    /// </summary>
    public AlneTia.Data.ErrorProvider ErrorProvider
    {
      get
      {
        return innerTextBox.ErrorProvider;
      }
      set
      {
        innerTextBox.ErrorProvider = value;
      }
    }

    /// <summary>
    /// Ein Valuetype, der den Typen des Controls bestimmt.
    /// </summary>
    [Description("Gibt den Typ der Daten an, die das Steuerelement verwaltet und der von Value zurückgegeben wird")]
    [DefaultValue(ValueTypeEnum.String)]
    public virtual ValueTypeEnum ValueType
    {
      get { return innerTextBox.ValueType; }
      set { innerTextBox.ValueType = value; }
    }

    DataBindingBase IDataControl.DataObject
    {
      get { return dataObject; }
      set { dataObject = value; }
    }

    /// <summary>
    /// Legt fest, ob Texte, die zu breit für das Control sind und über denen die Maus liegt, als Tooltip angezeigt werden sollen.
    /// </summary>
    [Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden")]
    [DefaultValue(true)]
    public virtual bool ShowWideTextsInToolTip
    {
      get { return innerTextBox.ShowWideTextsInToolTip; }
      set { innerTextBox.ShowWideTextsInToolTip = value; }
    }

    [DefaultValue(true)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool ShowHoverEffect
    {
      get { return (highlightMode == HighlightMode.Color || highlightMode == HighlightMode.Frame); }
      // Unlike the HighlightMode setter this changes only the field: it does not update the text
      // box hover effect, relayout or repaint.
      set
      {
        if (value)
        {
          // Restores the mode remembered when the effect was last switched off, or the last mode
          // set through HighlightMode.
          highlightMode = oldHighlightMode;
        }
        else
        {
          // Remembers the current mode so turning the effect back on restores it; two calls with
          // false in a row store None and lose the earlier mode.
          oldHighlightMode = highlightMode;
          highlightMode = HighlightMode.None;
        }
      }
    }

    /// <summary>
    /// Gibt an, ob Eingaben daraufhin überprüft werden, ob diese ein gültiges Datum ergeben können.
    /// </summary>
    [Description("Gibt an, ob Eingaben daraufhin überprüft werden, ob diese ein gültiges Datum ergeben können.")]
    [DefaultValue(true)]
    public bool CheckDateOnInput
    {
      get { return innerTextBox.CheckDateOnInput; }
      set { innerTextBox.CheckDateOnInput = value; }
    }
    #endregion IDataControl-Implementierung

    /// <summary>
    /// Gibt an, ob die AOButtonTextBox schreibgeschützt ist. 
    /// </summary>
    [Description("Gibt an, ob die AOButtonTextBox schreibgeschützt ist")]
    [DefaultValue(false)]
    public virtual bool ReadOnly
    {
      get { return innerTextBox.ReadOnly; }
      // The button is disabled while read-only, so clicks cannot reach innerButton_Click; setting
      // Enabled true later enables it again even on a read-only box.
      set
      {
        innerTextBox.ReadOnly = value;
        innerButton.Enabled = !value;
      }
    }

    [Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(true)]
    public virtual bool GrayForeColorIfReadOnly
    {
      get { return innerTextBox.GrayForeColorIfReadOnly; }
      set { innerTextBox.GrayForeColorIfReadOnly = value; }
    }

    [Description("Bestimmt, ob das Steuerelement die Betätigung der Tab-Taste abfängt und das KeyDown-Ereignis aufruft wenn die Tab-Taste betätigt wird")]
    [DefaultValue(false)]
    public bool TrapTab
    {
      get { return innerTextBox.TrapTab; }
      set { innerTextBox.TrapTab = value; }
    }

    /// <summary>
    /// Moves focus to the next or previous control in tab order, starting from this control.
    /// </summary>
    public void ProcessTabKey(bool forward)
    {
      Utils.ProcessTabKey(this, forward);
    }
  }
}
