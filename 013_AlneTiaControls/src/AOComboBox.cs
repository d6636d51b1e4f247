/*
 * Provides a drop-down combo box made from a text box with a button, whose list lives in a
 * separate top-most popup form that holds a list box. List properties such as items, data source,
 * display and value members, selection, sorting and drawing are forwarded to that list box, and
 * appearance properties are set on both the base control and the list box. Typing in the inner
 * text box searches the list and completes the text, and picking an entry in the list copies its
 * display text back into the text box. Two flags, dontWork and dontHandleTextChanged, stop these
 * handlers from triggering each other in a loop. The Value property maps between the bound value,
 * read through ValueMember, and the selection, and Validate checks typed text against the list
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AlneTia.Data;
using AlneTia.Common;
using System.Collections.Specialized;
using AlneTia.Forms;
using System.Reflection;
using FieldInfo = System.Reflection.FieldInfo;
using System.Drawing.Design;
using AlneTia.Utils;
using System.Data;
using System.Collections;
using AlneTia.Mail;

namespace AlneTia.Controls
{
	/// <summary>
	/// Eine ComboBox-Variante (im Gegensatz zur .NET-ComboBox besitzt die AOComboBox zusätzlich alle Steuerelement-Eigenschaften des AOButtonTextBox-Steuerelement, das zur ComboBox gehört). 
	/// Liegt die Maus über einem Eintrag, der breiter ist als die AOComboBox, so wird er automatisch im Tooltip angezeigt.
	/// </summary>
	[DefaultEvent("SelectedIndexChanged")]
	public class AOComboBox: AOButtonTextBox, 
        IDataControl, IAOControl, IDataControlCaseSensitiveCompare, IExtendedInputControl, IReadOnlySupport, 
        ITabTrapable, IListControl
	{        
        /// <summary>
        /// The popup form that owns the list box. It is created in the constructor body, after the
        /// base constructor has run, so it is still null while the base class is being built; most
        /// members use it without a null check.
        /// </summary>
        private AOListBoxPopUp popupForm;       

        /// <summary>
        /// Changing the style through DropDownStyle reruns InitializeSubcontrols, which shows or
        /// hides the button and decides whether the text box is editable.
        /// </summary>
        private ComboBoxStyle dropDownStyle = ComboBoxStyle.DropDown;
        /// <summary>
        /// Caps the height of the opened popup in rows; OpenPopupForm is the only place it is used.
        /// </summary>
        private int maxDropDownItems = 8;
        /// <summary>
        /// Read by OpenPopupForm: -1 means the control width minus the highlight frame, 0 means the
        /// width of the widest measured item, and any other value is used as the pixel width as
        /// given.
        /// </summary>
        private int dropDownWidth = -1;

        /// <summary>
        /// Read by the TextChanged handler; when false, typing no longer auto-completes or moves
        /// the list selection.
        /// </summary>
        private bool autoExpand = true;
        /// <summary>
        /// When true, Validate rejects text that matches no list entry, and the Value getter
        /// returns null instead of asking ResolveUnknownItem.
        /// </summary>
        private bool restrictInputToListValues = false;
        /// <summary>
        /// When true, text that has no exact match in the list is added as a new item when the text
        /// box is left.
        /// </summary>
        private bool addNewEntriesToList = false;
        /// <summary>
        /// Set to true by the first added entry and not reset anywhere in this class.
        /// </summary>
        private bool newEntriesAdded = false;
        /// <summary>
        /// Read only by the Value setter to choose a case-insensitive string comparison over
        /// Equals.
        /// </summary>
        private bool ignoreCaseInValue = false;

        // Zeigt an, ob das automatische Ändern des Textes im Textfeld zugelassen ist
        private bool dontWork = false;

        // Zeigt an, ob die automatische Auswahl der ListBox zugelassen ist
        private bool dontHandleTextChanged = false;

        // Gibt an, ob beim Dirty-Vergleich die Groß-/Kleinschreibung berücksichtigt wird
        private bool caseSensitiveDirtyCompare = false;

        // Readonly
        private bool readOnly = false;
        // Graue Vordergrundfarbe bei ReadOnly
        private bool grayForeColorIfReadOnly = true;

        /// <summary>
        ///  Steuert die Darstellung und die Funktionalität der ComboBox.
        /// </summary>
        [Description("Steuert die Darstellung und die Funktionalität der ComboBox")]
        [Category("Behavior")]
        [DefaultValue(ComboBoxStyle.DropDown)]
        public ComboBoxStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                // Reinitialising only on a real change keeps an assignment of the same style from
                // resetting the text or the selection.
                if (dropDownStyle != value)
                {
                    dropDownStyle = value;
                    // In DropDownList style this also selects the first item if nothing is
                    // selected and copies its text into the text box.
                    InitializeSubcontrols();
                }
            }
        }

        /// <summary>
        /// Die Schriftart
        /// </summary>
        [Description("Gibt die Schriftart an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Font), "Tahoma, 8pt")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // The popup gets the same font, so the list and the text box show their text in
                // the same typeface.
                popupForm.Font = value;
            }
        }

        /// <summary>
        /// Die Auflistung der Elemente in der Liste
        /// </summary>
        [Description("Referenziert die Auflistung der Elemente in der Liste")]
        [Category("Data")]
        [Browsable(false)]
        public ListBox.ObjectCollection Items
        {
            get
            {
                // The list box's own collection is returned, so items added here appear directly
                // in the popup.
                return popupForm.ListBox.Items;
            }
        }

        /// <summary>
        /// Die Datenquelle, aus der die Elmente der Liste abgerufen werden.
        /// </summary>
        [Description("Ruft die Datenquelle ab, die die Elemente des Listensteuerelements auffüllt, oder legt diese fest")]
        [Category("Data")]
        [DefaultValue(null)]
        [Browsable(false)]
        public object DataSource
        {
            get
            {
                return popupForm.ListBox.DataSource;
            }
            set
            {
                // Sorted and a non-null DataSource exclude each other; whichever of the two is set
                // second throws, here and in the Sorted setter.
                if (value != null && Sorted)
                {
                    throw new ArgumentException("DataSource cannot be set to another value than null if Sorted is set to true. This prevents a major bug in the Microsoft ListBox and ComboBox: If Sorted is set to true and DataSource is set, only the shown list is sorted, not the data source. This results in the error, that SelectedValue does not always store the correct value. Instead it stores the ValueMember value of the object at the corresponding position in the (unsorted) data source.");
                }

                // The source is assigned before CheckDataSource runs, so when the check throws,
                // the list box already holds the new source.
                popupForm.ListBox.DataSource = value;
                CheckDataSource();
            }
        }

        /// <summary>
        /// Der Name der Eigenschaft, deren Wert als Beschriftung der Einträge verwendet werden soll
        /// </summary>
        [Description("Ruft eine Zeichenfolge ab, die die Eigenschaft der Datenquelle angibt, deren Inhalt angezeigt werden soll, oder legt diese fest.")]
        [Category("Data")]
        [DefaultValue(null)]
        public string DisplayMember
        {
            get
            {
                return popupForm.ListBox.DisplayMember;
            }
            set
            {
                popupForm.ListBox.DisplayMember = value;
            }
        }

        /// <summary>
        /// Der Name der Eigenschaft, deren Wert als Wert des ausgewählten Eintrags der Liste verwendet werden soll
        /// </summary>
        [Description("Ruft eine Zeichenfolge ab, die die Eigenschaft der Datenquelle angibt, aus der der Wert abgerufen werden soll, oder legt diese fest.")]
        [Category("Data")]
        [DefaultValue(null)]
        public string ValueMember
        {
            get
            {
                return popupForm.ListBox.ValueMember;
            }
            set
            {
                popupForm.ListBox.ValueMember = value;
                // With both a data source and a value member present, this throws if the first
                // list element has no property of that name; the list box keeps the assigned
                // member either way.
                CheckDataSource();

                // A non-empty value member turns off the type check in the base validation,
                // because the text box then shows display text rather than the value itself.
                if (value != null && value.Length > 0)
                {
                    dontCheckTypeInValidate = true;
                }
                else
                {
                    dontCheckTypeInValidate = false;
                }
            }
        }

        /// <summary>
        /// Definiert die Höhe der Zeilen eines selbst gezeichneten Steuerelements
        /// </summary>
        [Description("Definiert die Pixelhöhe der Zeilen in einer selbst gezeichneten ListBox")]
        [Category("Behavior")]
        public int ItemHeight
        {
            get { return popupForm.ListBox.ItemHeight; }
            set { popupForm.ListBox.ItemHeight = value; }
        }

        /// <summary>
        /// Ruft die Spaltenbreite in einer mehrspaltigen ListBox ab oder legt diese fest.
        /// </summary>
        [Description("Ruft die Spaltenbreite in einer mehrspaltigen ListBox ab oder legt diese fest")]
        [Category("Appearance")]
        [DefaultValue(0)]
        public int ColumnWidth
        {
            get { return popupForm.ListBox.ColumnWidth; }
            set { popupForm.ListBox.ColumnWidth = value; }
        }

        /// <summary>
        ///  Der Index des Elements, das zuletzt in der Liste ausgewählt wurde.
        /// </summary>
        [Description("Ruft den nullbasierten Index des derzeit ausgewählten Elements in der ListBox ab oder legt diesen fest")]
        [Category("Data")]
        public int SelectedIndex
        {
            get { return popupForm.ListBox.SelectedIndex; }
            set
            {
                // Assigning the index that is already selected does nothing, so the text box is
                // not rewritten.
                if (popupForm.ListBox.SelectedIndex != value)
                {
                    // This raises the list box change event first, and its handler already writes
                    // the item's text unless dontWork is set.
                    popupForm.ListBox.SelectedIndex = value;

                    if ( value > -1 )
                    {
                        // The text is then overwritten with the item's ToString result, and the
                        // caret is put at the start with nothing selected.
                        InnerTextBox.Text = popupForm.ListBox.Items[value].ToString();
                        InnerTextBox.SelectionStart = 0;
                        InnerTextBox.SelectionLength = 0;
                    }
                    else
                    {
                        // An index of -1 clears the text box.
                        InnerTextBox.Text = null;                        
                    }
                }
            }
        }

        /// <summary>
        ///  Das Objekt, das zuletzt in der Liste ausgewählt wurde.
        /// </summary>
        [Description("Ruft das derzeit ausgewählte Element in der ListBox ab oder legt dieses fest")]
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public object SelectedItem
        {
            get { return popupForm.ListBox.SelectedItem; }
            set { popupForm.ListBox.SelectedItem = value; }
        }

        /// <summary>
        /// Der Wert des Eintrags, der zuletzt in der Liste ausgewählt wurde.
        /// </summary>
        [Description("Ruft den Wert der Membereigenschaft ab, die durch die ValueMember-Eigenschaft angegeben wird, oder legt diesen fest")]
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public object SelectedValue
        {
            get 
            {
                // At run time, a list filled through Items without a data source always reports
                // null here, even when an item is selected.
                if (!this.DesignMode && DataSource == null)
                    return null;

                return popupForm.ListBox.SelectedValue; 
            }
            set 
            {
                // Null clears the selection through SelectedIndex, which also clears the text.
                if (value == null)
                    SelectedIndex = -1;
                else
                {
                    // Without a data source the selection is cleared first, and only then is the
                    // value handed to the list box.
                    if (DataSource == null)
                        SelectedIndex = -1;
                    popupForm.ListBox.SelectedValue = value; 
                }
            }
        }

        /// <summary>
        /// Gibt an, ob die Einträge in der Liste alphabetisch sortiert sind.
        /// </summary>
        [Description("Ruft einen Wert ab, der angibt, ob die Elemente in der ListBox alphabetisch sortiert sind, oder legt diesen fest")]
        [Category("Behavior")]
        public virtual bool Sorted
        {
            get { return popupForm.ListBox.Sorted; }
            set 
            {
                // See the DataSource setter: both orders of assignment are guarded.
                if (value && DataSource != null)
                {
                    throw new ArgumentException("Sorted cannot be set to true if DataSource is set to another value than null. This prevents a major bug in the Microsoft ListBox and ComboBox: If Sorted is set to true and DataSource is set, only the shown list is sorted, not the data source. This results in the error, that SelectedValue does not always store the correct value. Instead it stores the ValueMember value of the object at the corresponding position in the (unsorted) data source.");
                }
                popupForm.ListBox.Sorted = value; 
            }
        }  

        /// <summary>
        /// Gibt an, ob die in die Liste eingefügten Tabstoppzeichen erweitert werden sollen.
        /// </summary>
        [Description("Ruft einen Wert ab, der angibt, ob die ListBox beim Zeichnen von Zeichenfolgen Tabstoppzeichen erkennen und erweitern kann, oder legt diesen fest")]
        [Category("Behavior")]
        [DefaultValue(true)]
        public virtual bool UseTabStops
        {
            get { return popupForm.ListBox.UseTabStops; }
            set { popupForm.ListBox.UseTabStops = value; }
        }

        /// <summary>
        /// Diese Eigentschaft wird nicht mehr unterstützt, da die Scrollbar der AOComboBox immer visible=false ist und ScrollAlwaysVisible daher keinen Effekt hätte.
        /// </summary>
        [Description("Gibt an, ob die Scrollbar der Listbox immer sichtbar ist")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Obsolete("Wird nicht mehr unterstützt: ScrollAlwaysVisible ist immer false. BITTE LÖSCHEN!!!")]
        public bool ScrollAlwaysVisible
        {
            // Always reports false, and assignments are ignored.
            get { return false; }
            set { }
        }

        /// <summary>
        /// Gibt an, ob das Listenfeld derzeit angezeigt wird.
        /// </summary>
        [Description("Gibt an ob die DropDown-Liste aufgeklappt ist oder klappt diese auf bzw. zu")]
        [Category("Behavior")]
        [Browsable(false)]
        [DefaultValue(false)]
        public bool DroppedDown
        {
            // The open state is simply the visibility of the popup form.
            get { return popupForm.Visible; }
            set
            {
                // Opening does nothing when the popup is already visible; closing always hides it
                // and moves focus back to the text box.
                if (value)
                {
                    OpenPopupForm();
                }
                else
                {
                    ClosePopupForm();
                }
            }
        }

        /// <summary>
        /// Die maximale Anzahl von Einträgen im Listenteil der ComboBox.
        /// </summary>
        [Description("Gibt die maximale Anzahl an Elementen an, die in der aufgeklappten ListBox angezeigt werden")]
        [Category("Behavior")]
        [DefaultValue(8)]
        public int MaxDropDownItems
        {
            // Takes effect the next time the popup opens; the current height is not changed.
            get { return maxDropDownItems; }
            set { maxDropDownItems = value; }
        }

        /// <summary>
        /// Die Breite des Listenteils.
        /// </summary>
        [Description("Gibt die Breite der Liste an. -1 steht dafür, dass die Liste genauso breit ist wie die ComboBox, 0 steht dafür, dass die Liste automatisch so breit wie der breiteste Eintrag ist")]
        [Category("Behavior")]
        [DefaultValue(-1)]
        public int DropDownWidth
        {
            // Like MaxDropDownItems, this is read only when the popup opens.
            get { return dropDownWidth; }
            set { dropDownWidth = value; }
        }

        /// <summary>
        /// Der gewünschte Grad der visuellen Unterstützung. Verwenden Sie zeitgesteuerte Zeichnung, und zeichnen Sie die beiden Elemente manuell in Reaktion auf das Ereignis, damit die Vorteile visueller Unterscheidungskraft erzielt werden, die mit dem Besitzer gezeichnete Stile bieten, wie zum Beispiel verschiedene Farben oder Größen für zwei Elemente.
        /// </summary>
        [Description("Ruft den Zeichnenmodus für das Steuerelement ab oder legt diesen fest")]
        [Category("Behavior")]
        [DefaultValue(typeof(DrawMode), "Normal")]
        public virtual DrawMode DrawMode
        {
            get { return popupForm.ListBox.DrawMode; }
            set { popupForm.ListBox.DrawMode = value; }
        } 

        #region Events

        /// <summary>
        /// Tritt ein, wenn sich der SelectedIndex-Wert geändert hat.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Tritt ein, wenn sich der SelectedValue-Wert geändert hat.
        /// </summary>
        public event EventHandler SelectedValueChanged;

        /// <summary>
        /// Tritt ein, wenn die ListBox gezeichnet wird.
        /// </summary>
        public event MeasureItemEventHandler MeasureItem;

        /// <summary>
        /// Tritt ein, wenn die ListBox gezeichnet wird.
        /// </summary>
        public event DrawItemEventHandler DrawItem;

        /// <summary>
        /// Ermöglicht die Verarbeitung eines Auslesens des Value-Eigenschaft, wenn der derzeitige Eintrag keinem Eintrag der ComboBox entspricht
        /// </summary>
        public event ResolveUnknownItemEventHandler ResolveUnknownItem;
        #endregion

        #region Methoden
        /// <summary>
        /// Führt keine Aktion aus. Dient zur Kompatilität.
        /// </summary>
        public void BeginUpdate() 
        {
        }

        /// <summary>
        /// Führt keine Aktion aus. Dient zur Kompatilität.
        /// </summary>
        public void EndUpdate() 
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Die maximale Länge der Texteingabe im Steuerelement.
        /// </summary>
        [Description("Bestimmt die maximale Länge der Einträge in der Textbox")]
        [Category("Behavior")]
        public int MaxLength
        {
            get
            {
                // The length limit belongs to the inner text box; items in the list are not
                // limited by it.
                return InnerTextBox.MaxLength;
            }
            set
            {
                InnerTextBox.MaxLength = value;
            }
        }

        /// <summary>
        /// Gibt an, ob der Wert im Textfeld automatisch auf den ersten passende Eintrag in der Liste aus.
        /// </summary>
        [Description("Definiert, ob der Text im Textfeld automatisch auf den ersten passenden Eintrag in der Liste erweitert wird")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool AutoExpand
        {
            // Takes effect on the next text change; the current text and selection stay as they
            // are.
            get { return autoExpand; }
            set { autoExpand = value; }
        }

        /// <summary>
        /// Ermöglicht, die Eingabe im Textfeld auf die Einträge in der Liste zu begrenzen.
        /// </summary>
        [Description("Bestimmt, ob die Eingabe im Textfeld auf die Elemente der Liste begrenzt ist")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool RestrictInputToListValues
        {
            get { return restrictInputToListValues; }
            set 
            {
                if (restrictInputToListValues != value)
                {
                    // Switching the restriction off while a value member is set throws, so a bound
                    // combo box with a value member keeps its input restricted.
                    if (!value && ValueMember != null && ValueMember.Length > 0)
                    {
                        throw new AOException(Globals.ResourceHandler.GetString("exception_ValueMember_RestrictInputToListValues", this.GetType().Name));
                    }
                    
                    restrictInputToListValues = value;
                }
            }
        }

        /// <summary>
        /// Die Vordergrundfarbe.
        /// </summary>
        [Description("Gibt die Farbe der Textausgaben an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // The list box gets the same text color, so the popup matches the text field.
                popupForm.ListBox.ForeColor = value;
            }
        }

        /// <summary>
        /// Die Hintergrundfarbe.
        /// </summary>
        [Description("Gibt die Hintergrundfarbe an")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "White")]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // The list box gets the same background, so the popup matches the text field.
                popupForm.ListBox.BackColor = value;
            }
        }

        /// <summary>
        /// Die Vordergrundfarbe, die verwendet wird, wenn das Steuerelement den Fokus besitzt.
        /// </summary>
        [Description("Definiert die Textfarbe wenn das Steuerelement den Fokus besitzt")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        public Color FocussedForeColor
        {
            get
            {
                return base.FocussedForeColor;
            }
            set
            {
                base.FocussedForeColor = value;
                // Also forwarded to the list box, so its focus coloring matches the text box.
                popupForm.ListBox.FocussedForeColor = value;
            }
        }

        /// <summary>
        /// Die Hintergrundfarbe, die verwendet wird, wenn das Steuerelement den Fokus besitzt.
        /// </summary>
        [Description("Definiert die Hintergrundfarbe wenn das Steuerelement den Fokus besitzt")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Linen")]
        public Color FocussedBackColor
        {
            get
            {
                return base.FocussedBackColor;
            }
            set
            {
                base.FocussedBackColor = value;
                // Also forwarded to the list box, so its focus coloring matches the text box.
                popupForm.ListBox.FocussedBackColor = value;
            }
        }

        /// <summary>
        /// Legt die Farbe des Rahmens fest.
        /// </summary>
        [Description("Definiert die Farbe des Rahmens")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "176,178,183")]
        public Color BorderColor
        {
            get
            {
                return base.BorderColor;
            }
            set
            {
                base.BorderColor = value;
                // The popup list uses the same frame color as the control.
                popupForm.ListBox.BorderColor = value;
            }
        }

        /// <summary>
        /// Gibt an, ob neue Einträge automatisch in die Liste übernommen werden.
        /// </summary>
        [Description("Gibt an, ob neue Einträge automatisch in die Liste übernommen werden")]
        [DefaultValue(false)]        
        public bool AddNewEntriesToList
        {
            get { return addNewEntriesToList; }
            set { addNewEntriesToList = value; }
        }

        /// <summary>
        /// Gibt an, ob einer oder mehrere Einträge automatisch in die Liste übernommen wurden.
        /// </summary>
        [Description("gibt an, ob die Liste automatisch um neue Einträge erweitert wurde")]
        public bool NewEntriesAdded
        {
            get { return newEntriesAdded; }
        }

        /// <summary>
        /// Gibt an, ob die Groß-/Kleinschreibung beim Auslesen von Value ignoriert oder berücksichtigt wird.
        /// </summary>
        [Description("Gibt an, ob beim Schreiben der Eigenschaft Value die Groß-/Kleinschreibung ignoriert wird")]
        [DefaultValue(false)]
        public bool IgnoreCaseInValue
        {
            set { ignoreCaseInValue = value; }
            get { return ignoreCaseInValue; }
        }

        /// <summary>
        /// Frame and None both turn highlighting off in the list, while Color is passed on;
        /// OpenPopupForm also reads this value and reserves 2 pixels per side when it is Frame.
        /// </summary>
        [Description("Gibt an, wie das Steuerelement hervorgehoben wird, wenn es den Fokus besitzt oder die Maus darüber liegt")]
		[DefaultValue(typeof(HighlightMode),"Frame")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new HighlightMode HighlightMode
        {
            set
            {
                base.HighlightMode = value;
                // The switch reads back the base value rather than the argument, so the list
                // follows whatever the base class actually stored.
                switch ( base.HighlightMode ) 
                {
                    case HighlightMode.None:
                    case HighlightMode.Frame:
                        popupForm.ListBox.HighlightMode = HighlightMode.None;
                        break;
                    case HighlightMode.Color:
                        popupForm.ListBox.HighlightMode = HighlightMode.Color;
                        break;
                }
            }
            get
            {
                return base.HighlightMode;
            }
        }
        #endregion
        #region Protected Methods

        /// <summary>
        /// Behandelt die OnClick-Nachricht, die durch einen Maus-Klick auf den DropDown-Button der AOComboBox ausgelöst wird (daher protected).
        /// </summary>
        protected override void OnClick()
        {
            // The button click opens the popup unless the control is read-only; clicking again
            // while it is open does nothing, because OpenPopupForm checks visibility.
            if (!readOnly)
            {
                OpenPopupForm();
            }
        }

        #endregion

        /// <summary>
        /// Erstellt eine neue AOComboBox.
        /// </summary>
        public AOComboBox()
        {
            // Popup-Form initialisieren
            popupForm = new AOListBoxPopUp();
            // The first width is the control width; OnSizeChanged keeps it in step, and
            // OpenPopupForm sets the real width each time the popup opens.
            popupForm.Width = this.Width;

            // Events entgegennehmen
            popupForm.Closing += new CancelEventHandler(popupForm_Closing);
            // Selection is raised by the popup when the user picks an entry; the handler copies
            // the text and closes the popup.
            popupForm.Selection += new EventHandler(popupForm_Selection);
            // Text changes drive auto-completion, key presses handle navigation and deletion, and
            // leaving the text box may add new entries.
            InnerTextBox.TextChanged += new EventHandler(innerTextBox_TextChanged);
            InnerTextBox.KeyDown += new KeyEventHandler(innerTextBox_KeyDown);            
            InnerTextBox.Leave += new EventHandler(innerTextBox_Leave);
            
            // Both list box events update the text box and are passed on as this control's own
            // events.
            popupForm.ListBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
            popupForm.ListBox.SelectedValueChanged += new EventHandler(listBox_SelectedValueChanged);            

            // KeyPreview lets the form see Escape before the list box does, so Escape closes the
            // popup from anywhere inside it.
            popupForm.KeyPreview = true;
            popupForm.KeyDown += new KeyEventHandler(popupForm_KeyDown);

            // Drawing and measuring are passed on to subscribers of DrawItem and MeasureItem, with
            // this control as the sender.
            popupForm.ListBox.DrawItem += new DrawItemEventHandler(listBox_DrawItem);
            popupForm.ListBox.MeasureItem += new MeasureItemEventHandler(listBox_MeasureItem);
            
            // TopMost keeps the popup above its owner form.
            popupForm.TopMost = true;

            // This runs last because the setter writes to the popup list box, which has to exist
            // by then.
            this.HighlightMode = Globals.DefaultHighlightMode;
        }

        /// <summary>
        /// Der Wert des Steuerelements (entspricht der Eigenschaft Value der AOTextBox).
        /// </summary>
        [Description("Verwaltet den Wert des Steuerelements")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("AlneTia-Datenbindung")]
        public override object Value
        {
            get
            {
                // With a value member set, the value comes from the selected item; without one, it
                // is the text box's own typed value.
                if ( ValueMember != null && ValueMember.Length > 0 )
                {
                    if(SelectedIndex > -1)
                    {
                        // A DataRowView item is read by column name; any other item by a public
                        // property found through reflection. Unlike the setter, fields are not
                        // tried here.
                        if (SelectedItem is DataRowView)
                        {
                            return ((DataRowView)SelectedItem)[ValueMember];
                        }
                        Type selectedType = SelectedItem.GetType();
                        PropertyInfo pi = selectedType.GetProperty(ValueMember);

                        return pi.GetValue(SelectedItem, null);
                    }
                    else
                    {
                        // When no entry is selected and input is not restricted, the typed text
                        // goes to ResolveUnknownItem. If a handler returns a value, it also
                        // rebinds the list and selects the matching entry as a side effect.
                        if ( !restrictInputToListValues )
                        {
                            return OnResolveUnknownItem(InnerTextBox.Text);
                        }
                        // Restricted input with no selection has no value.
                        return null;
                    }
                }
                else
                {
                    // Without a value member the control behaves like a plain text box and returns
                    // its typed value.
                    return InnerTextBox.Value;
                }
            }
            set
            {                
                // Null clears both the selection and the text.
                if (value == null)
                {
                    SelectedIndex = -1;
                    Text = null;
                }
                else
                {
                    bool found = false;
                    if (ValueMember != null && ValueMember.Length > 0)
                    {
                        // The items are searched for a matching ValueMember value, using a row view's column, a
                        // property or else a public field. The match is case-insensitive on
                        // ToString only when IgnoreCaseInValue is set, and Equals otherwise.
                        for(int i = 0; i < popupForm.ListBox.Items.Count; i++)
                        {
                            object item = popupForm.ListBox.Items[i];
                            object itemValue = null;
                            Type type = item.GetType();
                            // The property is looked up on each item separately, so items of
                            // different types can be mixed in one list.
                            PropertyInfo pi = type.GetProperty(ValueMember);
                            
                            // A DataRowView is checked first; then a property, and then a public
                            // field, is tried by name. Items that have neither keep a null value
                            // and are skipped.
                            if (item is DataRowView)
                                itemValue = ((DataRowView)item)[ValueMember];
                            else if(pi != null)
                                itemValue = pi.GetValue(item, null);
                            else
                            {
                                FieldInfo fi = type.GetField(ValueMember);
                                if (fi != null)
                                    itemValue = fi.GetValue(item);
                            }

                            // Items whose member value is null never match.
                            if(itemValue != null)
                            {
                                // The case-insensitive path compares ToString results, so the
                                // value 5 matches an item value of "5". The Equals path needs the
                                // same type, so an int 5 does not match a long 5.
                                if(ignoreCaseInValue)
                                {
                                    if (string.Compare(itemValue.ToString(), value.ToString(), true) == 0)
                                    {
                                        // Setting the index and then the text makes the text box
                                        // show the item's ToString result, not its DisplayMember
                                        // text.
                                        SelectedIndex = i;
                                        Text = ((Items[i] != null) ? Items[i].ToString() : null);
                                        found = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (itemValue.Equals(value))
                                    {
                                        SelectedIndex = i;
                                        Text = (Items[i] != null) ? Items[i].ToString() : null;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Reached when no value member is set or no item matched; the value is then
                    // treated as display text.
                    if (!found)
                    {
                        // In the editable styles the value goes into the text box as it is, and
                        // the list only selects an item whose text matches exactly.
                        if (DropDownStyle != ComboBoxStyle.DropDownList)
                        {
                            try
                            {
                                // This suppresses auto-completion in the TextChanged handler that
                                // runs when the text box value is set.
                                dontHandleTextChanged = true;
                                
                                InnerTextBox.Value = value;

                                // The previous dontWork value is saved and restored in finally, so
                                // a caller that had already set it keeps its setting even if an
                                // exception occurs.
                                bool backupDontWork = dontWork;
                                try
                                {
                                    dontWork = true;
                                    if (value != null)
                                    {
                                        // With dontWork set, the list change handler does not
                                        // replace the text that was just written. FindStringExact
                                        // ignores case and returns -1 when nothing matches, which
                                        // clears the selection.
                                        popupForm.ListBox.SelectedIndex = popupForm.ListBox.FindStringExact(value.ToString());                                        
                                    }
                                    else
                                    {
                                        popupForm.ListBox.SelectedIndex = -1;
                                    }                                                                     
                                }
                                finally
                                {
                                    dontWork = backupDontWork;
                                }
                                
                                
                            }
                            finally
                            {
                                dontHandleTextChanged = false;
                            }
                        }
                        else
                        {
                            // DropDownList can only show list entries, so a value without an
                            // exactly matching entry throws.
                            if (value == null)
                            {
                                SelectedIndex = -1;
                            }
                            else
                            {
                                // FindStringExact ignores case, so "berlin" selects an item
                                // "Berlin".
                                popupForm.ListBox.SelectedIndex = popupForm.ListBox.FindStringExact(value.ToString());
                                // When this throws, the selection has already been set to -1.
                                if (popupForm.ListBox.SelectedIndex == -1)
                                {
                                    throw new AOException(Globals.ResourceHandler.GetString("exception_ComboBox_ValueNotFoundInList", value.ToString()));
                                }
                            }
                        }                        
                    }
                }
            }
        }

        [Description("Gibt an, ob die Eigenschaft 'Dirty' der AlneTia-Datenbindung beim Vergleich mit den Objektdaten die Groß-/Kleinschreibung berücksichtigt")]
        [Category("AlneTia-Datenbindung")]
        [DefaultValue(false)]
        public bool CaseSensitiveDirtyCompare
        {
            // Only stored here; no code in this class reads it.
            get { return caseSensitiveDirtyCompare; }
            set { caseSensitiveDirtyCompare = value; }
        }

        /// <summary>
        /// Verifies that ValueMember names a property, not a field, of the data source's elements.
        /// It runs after DataSource or ValueMember is assigned.
        /// </summary>
        private void CheckDataSource()
        {
            if (DataSource != null && ValueMember != null && ValueMember.Length > 0)
            {
                // Only IList sources are checked; other sources and empty lists pass without a
                // check.
                if (DataSource is IList)
                {
                    IList l = (IList)DataSource;
                    if (l.Count > 0)
                    {
                        // Only the first element is inspected, so elements of other types further
                        // down are not checked.
                        object firstElement = l[0];
                        Type firstElementsType = firstElement.GetType();
                        PropertyInfo pi = firstElementsType.GetProperty(ValueMember);

                        if (pi == null)
                        {
                            throw new AOException("The ValueMember of '" + this.Name + "' (" + ValueMember + ") does not reference a property of the class '" + firstElementsType.Name + "' (which is used as the data source for the " + this.GetType().Name + "). If DataSource references an object list, ValueMember must be a property (not a field) since the Microsoft databinding does not work correctly using fields.");
                        }
                    }
                }
            }
        }

        #region Privates
        /// <summary>
        /// Applies the current style and read-only state to the button and the text box.
        /// </summary>
        private void InitializeSubcontrols()
        {
            switch (dropDownStyle)
            {
                // DropDown: the button is shown, and the text box becomes editable unless the
                // control is read-only.
                case ComboBoxStyle.DropDown:
                ShowButton = true;
                InnerTextBox.GrayForeColorIfReadOnly = grayForeColorIfReadOnly;
                    if (!readOnly)
                    {
                        InnerTextBox.ReadOnly = false;
                    }
                    break;
                // DropDownList: the text box is always read-only, so it is only grayed when the
                // control itself is read-only. The first item is selected if nothing is selected
                // and the list is not empty, and its text is shown.
                case ComboBoxStyle.DropDownList:
                    ShowButton = true;
                    InnerTextBox.GrayForeColorIfReadOnly = grayForeColorIfReadOnly && readOnly;
                    InnerTextBox.ReadOnly = true;
                    if (popupForm.ListBox.SelectedIndex == -1 && popupForm.ListBox.Items.Count > 0)
                    {
                        popupForm.ListBox.SelectedIndex = 0;
                    }
                    GetTextFromListBox();
                    break;
                // Simple: the button is hidden, so the popup can only be opened through
                // DroppedDown. Page keys do not open it in this style.
                case ComboBoxStyle.Simple:
                    ShowButton = false;
                InnerTextBox.GrayForeColorIfReadOnly = grayForeColorIfReadOnly;
                    if (!readOnly)
                    {
                        InnerTextBox.ReadOnly = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the display text of the selected entry into the text box, or clears the text when
        /// nothing is selected.
        /// </summary>
        private void GetTextFromListBox()
        {
            if ( popupForm.ListBox.SelectedIndex > -1 )
            {
                string s = null;
                // For a DataTable, the row at the selected position is read by DisplayMember, and
                // a DBNull value leaves the text null. Without a display member, the list item's
                // ToString result is used.
                if (DataSource is DataTable)
                {
                    if ( DisplayMember != null && DisplayMember.Length > 0 ) 
                    {
                        // The row is taken from the table at the same position as the list
                        // selection.
                        DataRow row = ((DataTable)DataSource).Rows[popupForm.ListBox.SelectedIndex];
                        if (row[DisplayMember] != System.DBNull.Value)
                            s = row[DisplayMember].ToString();
                    }
                    else
                    {
                        s = popupForm.ListBox.Items[popupForm.ListBox.SelectedIndex].ToString();
                    }
                }
                else if (DataSource is DataView)
                {
                    // For a DataView, the view row at the selected position is read the same way.
                    if (DisplayMember != null && DisplayMember.Length > 0)
                    {
                        DataRowView row = ((DataView)DataSource)[popupForm.ListBox.SelectedIndex];
                        if(row[DisplayMember] != System.DBNull.Value)
                            s = row[DisplayMember].ToString();
                    }
                    else
                    {
                        s = popupForm.ListBox.Items[popupForm.ListBox.SelectedIndex].ToString();
                    }
                }
                else
                {
                    // Any other source: the display member is read by reflection, and any
                    // exception leaves the text null.
                    try
                    {
                        object o = popupForm.ListBox.Items[popupForm.ListBox.SelectedIndex];
                        if (o != null)
                        {
                            // A null DisplayMember makes this Length access throw, and the empty
                            // catch then leaves the text null.
                            if (DisplayMember.Length > 0)
                            {
                                Type type = o.GetType();
                                // Fields are tried before properties here, while IsInputInList
                                // tries properties first.
                                FieldInfo fi = type.GetField(DisplayMember);
                                if (fi != null)
                                {
                                    object value = fi.GetValue(o);
                                    if (value != null) s = value.ToString();
                                }
                                else
                                {
                                    PropertyInfo pi = type.GetProperty(DisplayMember);
                                    if (pi != null)
                                    {
                                        object value = pi.GetValue(o, null);
                                        if (value != null) s = value.ToString();
                                    }
                                }
                            }
                            else
                            {
                                s = o.ToString();
                            }
                        }
                    }
                    catch
                    {
                        ;
                    }
                }

                // With dontWork set, the TextChanged handler neither auto-completes nor changes
                // the selection while the text is written. It is reset without try/finally, so an
                // exception from the assignment would leave it set.
                dontWork = true;
                InnerTextBox.Text = s;
                dontWork = false;
            }
            else 
            {
                // Going through Text rather than the inner text box lets the base class handle the
                // clearing.
                Text = null;
            }
        }

        /// <summary>
        /// Sizes, positions and shows the popup; it does nothing if the popup is already visible.
        /// </summary>
        private void OpenPopupForm()
        {                       
            if (!popupForm.Visible)
            {
                int formWidth;
                int popupFormHeight;
                // With a Frame highlight, 2 pixels are taken off each side of the width, and the
                // same margin is passed on when the popup is positioned.
                int hm = ( HighlightMode == HighlightMode.Frame ? 2 : 0 );

                switch (dropDownWidth)
                {
                    // For example, a 120-pixel control with Frame highlighting gives a popup 116
                    // pixels wide.
                    case -1:
                        formWidth = Width - 2 * hm;
                        break;
                    // Auto width: each item's text is measured with the list box font.
                    case 0:
                        {
                            StringFormat sf = new StringFormat(StringFormat.GenericTypographic);

                            formWidth = 0;
                            using (Graphics g = popupForm.ListBox.CreateGraphics())
                            {
                                // Used for width 0, each item is measured by its display text.
                                // 18 pixels are added for margins and the scroll bar. The popup
                                // is never narrower than the control.
                                foreach (object o in popupForm.ListBox.Items)
                                {
                                    string s = popupForm.ListBox.GetItemText(o);
                                    // A measured width of 83.6 becomes (int)(101.6) = 101.
                                    int w = (int)(g.MeasureString(s, popupForm.ListBox.Font, 0, sf).Width + 18);
                                    formWidth = Math.Max(w, formWidth);
                                }
                            }
                            // If all items are narrower than the control, or there are none, the
                            // control width is used.
                            formWidth = Math.Max(formWidth, Width);
                        }
                        break;
                    // Any other value, including other negative values, is used as the width
                    // directly.
                    default:
                        formWidth = dropDownWidth;
                        break;
                }
                
                // For example, with ItemHeight 13: 3 items give 3*13+5 = 44 pixels, and 20 items
                // with the default maximum of 8 give 8*13+5 = 109 pixels.
                popupFormHeight = Math.Min(popupForm.ListBox.Items.Count * this.ItemHeight + 5, maxDropDownItems * this.ItemHeight + 5);
                                
                popupForm.Height = popupFormHeight;
                popupForm.Width = formWidth;

                // Falls die ListBox leer ist, kleiner als das normale Popup-Form machen
                if (popupForm.ListBox.Items.Count == 0)
                {
                    // An empty list would otherwise get a height of 5 pixels; it gets 50 instead.
                    popupForm.Height = 50;
                }
                
                // The position is chosen relative to this control and its form, taking the
                // highlight margin into account.
                Utils.SetBestPositionOfPopupForm(this.FindForm(), this, popupForm, hm);
                
                // The text box keeps its focus colors while the popup holds focus; ClosePopupForm
                // and the Closing handler switch this back on.
                InnerTextBox.ResetColorOnLostFocus = false;
                // A bound list is detached while the popup is shown and then rebound. The display
                // and value members are restored before the source is assigned again.
                if (popupForm.ListBox.DataSource != null)
                {
                    object d = popupForm.ListBox.DataSource;
                    string displayMember = popupForm.ListBox.DisplayMember;
                    string valueMember = popupForm.ListBox.ValueMember;
                    popupForm.ListBox.DataSource = null;
                    popupForm.ListBox.ScrollAlwaysVisible = false;
                    popupForm.Width = formWidth;
                    
                    popupForm.Show();

                    popupForm.ListBox.DisplayMember = displayMember;
                    popupForm.ListBox.ValueMember = valueMember;
                    popupForm.ListBox.DataSource = d;
                }
                else
                {
                    popupForm.Width = formWidth;
                    popupForm.ListBox.ScrollAlwaysVisible = false;
                    popupForm.Show();
                }
                // The width is applied again in case showing or rebinding changed it.
                if (popupForm.Width != formWidth)
                {
                    popupForm.Width = formWidth;
                }
            }
        }

        /// <summary>
        /// Hides the popup, restores the text box's focus-color reset and puts focus back into the
        /// text box.
        /// </summary>
        private void ClosePopupForm()
        {
            popupForm.Hide();
            InnerTextBox.ResetColorOnLostFocus = true;
            InnerTextBox.Focus();

            // Dieser Aufruf ist notwendig, da sonst der Clip-Bereich, der für das Löschen des entsprechenden Steuerelementes verwendet wird, auf diese Box eingestellt ist.
            // Somit wird die ComboBox, welche den Fokus erhält, nicht mehr vollständig gezeichnet.
            Application.DoEvents();
        }

        /// <summary>
        /// Prüft, ob die Eingabe den Bedingungen für diesen Steuerelement-Typ entspricht.
        /// </summary>
        protected override ValidationResult Validate(string input, StringCollection errors, bool checkContent, bool isUserInput)
        {
            // Basisklasse: prüft, ob der Typ korrekt ist
            ValidationResult ret = base.Validate(input, errors, checkContent, isUserInput);

            // Nur wenn Validate ValidationResult.OK zurückgeliefert hat
            if (checkContent && ret == ValidationResult.OK)
            {
                // Content is checked only when requested and only if the base check passed. A data
                // source with a value member requires non-empty input to match an entry or to be
                // resolved by ResolveUnknownItem.
                bool mustBeInList = (( DataSource != null && ValueMember != null && ValueMember.Length > 0 ) ? true : false);
                bool inputIsEmpty = String.IsNullOrEmpty(input);
                
                bool inputIsInList = false;
                // The list is searched only when a result is needed: always when restricted, and
                // otherwise only for non-empty bound input.
                if (restrictInputToListValues || (mustBeInList && !inputIsEmpty))
                {
                    inputIsInList = IsInputInList(input);
                }

                // Bound and unrestricted: text that matches no entry is still accepted if a
                // ResolveUnknownItem handler returns a non-null value for it.
                if ( mustBeInList && !inputIsEmpty && !restrictInputToListValues )
                {
                    // Die Eingabe muss sich in der Liste befinden
                    if (!inputIsInList)
                    {
                        object item = OnResolveUnknownItem(input);
                        
                        if (item == null)
                        {
                            // With a null error collection, the failure is reported only through
                            // the return value.
                            if (errors != null)
                            {
                                errors.Add(Globals.ResourceHandler.GetString("error_InputNotInList", GetNameForMessage()));
                            }
                            ret = ValidationResult.IncorrectText;
                        }
                    }
                }
                else if (restrictInputToListValues && !inputIsInList)
                {
                    if (errors != null)
                    {
                        errors.Add(Globals.ResourceHandler.GetString("error_InputNotInList", GetNameForMessage()));
                    }
                    ret = ValidationResult.IncorrectText;
                }
            }

            // Unbound and unrestricted input that passed the base check is accepted as it is.
            return ret;
        }

        /// <summary>
        /// Compares the input, ignoring case, with each item's display text, so "berlin" matches an
        /// item shown as "Berlin".
        /// </summary>
        private bool IsInputInList(string input)
        {
            bool ret = false;

            // Prüfen, ob der Eintrag in der Liste ist
            for (int i = 0; i < popupForm.ListBox.Items.Count; i++)
            {
                object item = popupForm.ListBox.Items[i];
                string itemText = null;
                // With a display member, the text comes from a DataRow or DataRowView column, or
                // else from a property, and then a field, of that name.
                if (DisplayMember != null && DisplayMember.Length > 0)
                {
                    object value = null;
                    if (item is System.Data.DataRow)
                    {
                        value = ((System.Data.DataRow)item)[DisplayMember];
                    }
                    else if (item is System.Data.DataRowView)
                    {
                        value = ((System.Data.DataRowView)item)[DisplayMember];
                    }
                    else
                    {
                        Type type = item.GetType();
                        PropertyInfo pi = type.GetProperty(DisplayMember);
                        if (pi != null)
                        {
                            value = pi.GetValue(item, null);
                        }
                        else
                        {
                            FieldInfo fi = type.GetField(DisplayMember);
                            if (fi != null)
                            {
                                value = fi.GetValue(item);
                            }
                        }
                    }

                    // Items whose display value is null get no text and never match.
                    if( value != null) itemText = value.ToString();
                }
                else
                {
                    itemText = item.ToString();
                }
                // The first match ends the loop; duplicate entries do not change the result.
                if (itemText != null && itemText.ToLower() == input.ToLower())
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Verarbeitung von Kurztasten
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Escape closes an open popup only if no earlier handler has already marked the key as
            // handled.
            if (!e.Handled)
            {
                if(e.KeyCode == Keys.Escape)
                {
                    if (popupForm.Visible)
                    {
                        ClosePopupForm();
                    }
                }                
            }
        }

        /// <summary>
        /// Reagiert auf Größenänderung
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The null check covers size changes during base construction, before the constructor
            // body creates the popup. Each resize resets the popup width to the control width.
            if ( popupForm != null )
            {
                popupForm.Width = Width;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// When new entries are allowed, text without an exact, case-ignoring match in the list is
        /// added as a plain string item. Empty text can be added this way.
        /// </summary>
        private void innerTextBox_Leave(object sender, EventArgs e)
        {
            if (addNewEntriesToList)
            {
                if (popupForm.ListBox.FindStringExact(InnerTextBox.Text) == -1)
                {
                    popupForm.ListBox.Items.Add(InnerTextBox.Text);
                    newEntriesAdded = true;
                }
            }

            // Leaving the inner text box is reported as a lost focus of the whole control.
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Wenn sich der Text im Textfeld ändert, wird der erste passende Eintrag gesucht.
        /// </summary>
        private void innerTextBox_TextChanged(object sender, EventArgs e)
        {
            // Auto-completion runs only when it is enabled and neither flag suppresses it; empty
            // text is left alone.
            if ( !dontWork && autoExpand && !dontHandleTextChanged)
            {
                if (InnerTextBox.Text != null && InnerTextBox.Text.Length > 0)
                {
                    // FindString finds the first item whose text starts with the typed text,
                    // ignoring case.
                    int i = popupForm.ListBox.FindString(InnerTextBox.Text);
                    if (i >= 0)
                    {
                        // dontWork keeps the list handler and the nested text change from reacting
                        // while the completed text is written.
                        dontWork = true;
                        string s = InnerTextBox.Text;
                        popupForm.ListBox.SelectedIndex = i;

                        GetTextFromListBox();

                        // The part after what was typed is selected, so typing on replaces it. For
                        // example, typing "Ber" with an item "Berlin" shows "Berlin" with "lin"
                        // selected.
                        InnerTextBox.Select(s.Length, InnerTextBox.Text.Length);
                        dontWork = false;
                    }
                    else
                    {
                        // Without a prefix match, the selection is cleared but the typed text
                        // stays.
                        dontWork = true;
                        popupForm.ListBox.SelectedIndex = -1;
                        dontWork = false;
                    }
                }
            }
            // The suppression flag is consumed by every text change, so it only skips a single
            // event.
            dontHandleTextChanged = false;
        }

        /// <summary>
        /// Wenn sich ein Sondertaste gedrückt wird, wird entsprechend auf sie reagiert.
        /// </summary>
        private void innerTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // dontWork is true after Backspace or Delete and false after any other key, so
            // auto-completion pauses for deletions.
            dontWork = (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete ? true : false);
            switch (e.KeyCode)
            {
                // Up moves the selection back one entry but not past the first; from no selection
                // it does nothing. The key is marked handled so the caret does not move.
                case Keys.Up:
                    if (!readOnly)
                    {
                        if (popupForm.ListBox.SelectedIndex > 0)
                        {
                            popupForm.ListBox.SelectedIndex--;
                        }
                        e.Handled = true;
                    }
                    break;
                // Down moves the selection forward but not past the last entry; from no selection
                // it selects the first.
                case Keys.Down:
                    if (!readOnly)
                    {
                        if (popupForm.ListBox.Items.Count > 0 && popupForm.ListBox.SelectedIndex < popupForm.ListBox.Items.Count - 1)
                        {
                            popupForm.ListBox.SelectedIndex++;
                        }
                        e.Handled = true;
                    }
                    break;
                // Page Up and Page Down open a closed popup, except in the Simple style.
                case Keys.Prior:
                case Keys.Next:
                    if (!readOnly)
                    {
                        switch (dropDownStyle)
                        {
                            case ComboBoxStyle.Simple:
                                break;
                            default:
                                if (!DroppedDown)
                                {
                                    OpenPopupForm();
                                    e.Handled = true;
                                }
                                break;
                        }
                    }
                    break;
                case Keys.Delete:
                case Keys.Back:
                    // Wenn der Text im Textfeld sich auf einen Eintrag in der Liste bezieht, wird dieser in der Liste ausgewählt.
                    if (!readOnly)
                    {
                        // The text as it will be after the deletion is computed in advance. For
                        // example, Backspace on "Berlin" with "lin" selected gives "Ber".
                        string s = null;
                        int pos = InnerTextBox.SelectionStart;
                        int length = InnerTextBox.SelectionLength;
                        if (length > 0)
                        {
                            s = InnerTextBox.Text.Substring(0, pos) + InnerTextBox.Text.Substring(pos + length, InnerTextBox.Text.Length - (pos + length));
                        }
                        else
                        {
                            // Without a selection, Backspace removes the character before the
                            // caret and Delete the one after it; at the start or end of the text
                            // there is nothing to remove.
                            if (e.KeyCode == Keys.Back)
                            {
                                if (pos > 0)
                                    s = InnerTextBox.Text.Substring(0, pos - 1) + InnerTextBox.Text.Substring(pos, InnerTextBox.Text.Length - SelectionStart);
                                else
                                    s = InnerTextBox.Text;
                            }
                            else
                            {
                                if (pos < InnerTextBox.Text.Length)
                                    s = InnerTextBox.Text.Substring(0, pos) + InnerTextBox.Text.Substring(pos + 1, InnerTextBox.Text.Length - pos - 1);
                                else
                                    s = InnerTextBox.Text;
                            }
                        }
                        // The list selects only an exact, case-ignoring match of the remaining
                        // text, and otherwise nothing.
                        int index = -1;
                        if (s != null)
                            index = popupForm.ListBox.FindStringExact(s);
                        // With dontWork set during the index change, the list handler does not
                        // rewrite the text the key is about to change.
                        dontWork = true;
                        popupForm.ListBox.SelectedIndex = index;
                        dontWork = false;
                        // The text change that follows the deletion then skips auto-completion, so
                        // the deleted tail is not filled in again at once.
                        dontHandleTextChanged = true;
                    }
                    break;
            }
        }

        private void listBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (MeasureItem != null)
            {
                // MeasureItem is only passed on; with no subscriber, the list box keeps its own
                // measurement.
                MeasureItem(this, e);
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unless suppressed, a new selection copies its display text and selects all of it,
            // and a cleared selection empties the text box.
            if (!dontWork)
            {
                if (popupForm.ListBox.SelectedIndex > -1)
                {
                    GetTextFromListBox();
                    InnerTextBox.SelectAll();
                }
                else
                {
                    InnerTextBox.Text = null;
                }
            }

            // The event is raised even for internal changes made with dontWork set.
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        private void listBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The display text is refreshed and fully selected unless suppressed.
            if (!dontWork)
            {
                GetTextFromListBox();
                InnerTextBox.SelectAll();
            }

            // Like SelectedIndexChanged, this is raised for internal changes too.
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(this, e);
            }
        }

        private void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (DrawItem != null)
            {
                DrawItem(this, e);
            }
        }

        private void popupForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape inside the popup closes it and returns focus to the text box.
                ClosePopupForm();
            }
        }

        /// <summary>
        /// A pick in the popup writes the item's ToString result through Text while dontWork is
        /// set, then closes the popup.
        /// </summary>
        private void popupForm_Selection(object sender, EventArgs e)
        {
            dontWork = true;
            if (popupForm.ListBox.SelectedIndex > -1) Text = popupForm.ListBox.SelectedItem.ToString();
            InnerTextBox.SelectAll();
            dontWork = false;

            ClosePopupForm();
        }

        /// <summary>
        /// However the popup closes, the text box gets its focus-color reset back and receives
        /// focus.
        /// </summary>
        private void popupForm_Closing(object sender, CancelEventArgs e)
        {
            InnerTextBox.ResetColorOnLostFocus = true;
            InnerTextBox.Focus();
        }

        /// <summary>
        /// Aufruf des Events ResolveUnknownItem
        /// </summary>
        protected object OnResolveUnknownItem(string input)
        {
            // Without a subscriber, an unknown input resolves to null.
            if ( ResolveUnknownItem != null )
            {
                ResolveUnknownItemEventArgs e = new ResolveUnknownItemEventArgs(input);

                ResolveUnknownItem(this, e);

                // A non-null result rebinds the data source, so the list is rebuilt from its
                // current contents. Then the entry whose text exactly matches the input is
                // selected and the input is written back.
                if (e.Value != null)
                {
                    object dataSource = popupForm.ListBox.DataSource;

                    popupForm.ListBox.DataSource = null;
                    popupForm.ListBox.DataSource = dataSource;

                    popupForm.ListBox.SelectedIndex = popupForm.ListBox.FindStringExact(input);

                    InnerTextBox.Text = input;
                }

                // The handler's value is returned whether or not a matching entry was found after
                // rebinding.
                return e.Value;
            }

            return null;
        }

        /// <summary>
        /// Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden.
        /// </summary>
        [Description("Gibt an, ob Einträge, über denen die Maus liegt, und die breiter sind als der Clientbereich des Steuerelements, als Tooltip angezeigt werden")]
        [DefaultValue(true)]
        public override bool ShowWideTextsInToolTip
        {
            get
            {
                return base.ShowWideTextsInToolTip;
            }
            set
            {
                // The popup list gets the same setting, so wide items are shown as tooltips there
                // too.
                base.ShowWideTextsInToolTip = value;
                popupForm.ListBox.ShowWideTextsInToolTip = value;
            }
        }
        
        /// <summary>
        /// Gibt an, ob der Hover-Effekt angezeigt wird (auch in der Liste). Standardeinstellung ist true.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ShowHoverEffect
        {
            get
            {
                return base.ShowHoverEffect;
            }
            set
            {
                // The list box setting is applied before the base setting.
                popupForm.ListBox.ShowHoverEffect = value;
                base.ShowHoverEffect = value;
            }
        }

        /// <summary>
        /// Wenn true, ist das Steuerelement schreibgeschützt. Der Standardwert ist false.
        /// </summary>
        [Description("Gibt an, ob das Steuerelement schreibgeschützt ist")]
        [DefaultValue(false)]
        public override bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                // The button follows the read-only state, so a read-only control cannot be opened
                // by a click.
                this.InnerButton.Enabled = !value;

                readOnly = value;

                // In read-only mode the text box is always read-only and grayed according to the
                // stored preference.
                if (value)
                {
                    InnerTextBox.GrayForeColorIfReadOnly = grayForeColorIfReadOnly;
                    InnerTextBox.ReadOnly = true;
                }
                else
                {
                    // readOnly was just set to false, so this turns graying off. The text box
                    // stays read-only in DropDownList style, because only list entries may be
                    // shown there.
                    InnerTextBox.GrayForeColorIfReadOnly = readOnly && grayForeColorIfReadOnly;
                    if (dropDownStyle != ComboBoxStyle.DropDownList)
                    {
                        InnerTextBox.ReadOnly = false;
                    }
                    else
                    {
                        InnerTextBox.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird. Diese Eigenschaft hat keine Auswirkung,
        /// wenn das Steuerelement nicht im ReadOnly-Modus ist. true ist Standardwert.
        /// </summary>
        [Description("Bestimmt, ob das Steuerelement im ReadOnly-Modus mit einer grauen Vordergrundfarbe dargestellt wird")]
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool GrayForeColorIfReadOnly
        {
            get
            {
                return grayForeColorIfReadOnly;
            }
            set
            {
                // In DropDownList style only true is passed on, because the text box is read-only
                // there anyway; false leaves its current setting alone.
                if (dropDownStyle == ComboBoxStyle.DropDownList)
                {
                    // Die innerButtonTextBox ist grundsätzlich im readonly-Modus, daher muss GrayForeColorIfReadOnly auf true gesetzt werden, da nur dann bei einem DropDownStyle von DropDownList die 
                    // Schriftfarbe grau dargestellt wird.
                    if (value)
                    {
                       InnerTextBox.GrayForeColorIfReadOnly = true;
                    }
                }
                else
                {
                    InnerTextBox.GrayForeColorIfReadOnly = value;
                }
                // The stored preference is used again by InitializeSubcontrols and by the ReadOnly
                // setter.
                grayForeColorIfReadOnly = value;
            }
        }

        #endregion
    }
}
