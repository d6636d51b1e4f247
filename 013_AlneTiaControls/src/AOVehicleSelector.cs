/*
 * Windows Forms user control that searches vehicle trim variants in a Lucene index on disk, lists
 * the hits in a data list and shows the chosen variant's equipment. Typing in the search box calls
 * txtSearch_TextChanged, which snapshots the search info and calls SearchIndex; that starts Search
 * on its own thread, which builds one MUST clause per word, queries the shared IndexSearcher and
 * hands a fresh result table back to the UI thread through Invoke. Selecting a row rebuilds the
 * equipment panel with ShowEquipment and then reports the variant and the checked equipment
 * through OnSelectionChanged and the SelectionChanged event. Hovering over a row starts a
 * BackgroundWorker that waits EquipmentToolTipDelay, looks the row's Id up in the same index and
 * shows the equipment in a ToolTipForm. The searcher is opened lazily from IndexDirectoryPath, its
 * Search calls are serialized with lockObject, and searchThread marks the one search that may
 * still publish results.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using SystemConvert=System.Convert;
using SystemException=System.Exception;
using SystemMath=System.Math;

namespace AlneTia.Controls
{
	/// <summary>
	/// Steuerelement zur Fahrzeugsuche.
	/// </summary>
	public class AOVehicleSelector : UserControl, ICultureChange
	{
		/// <summary>
		/// Static, so all instances of the control log through the same logger; it records the
		/// parse and search failures that the methods below catch instead of passing on.
		/// </summary>
		private static AlneTia.Common.Log logger = new AlneTia.Common.Log(typeof(AOVehicleSelector));

		/// <summary>
		/// Payload of SelectionChanged: the variant built from the first selected row and the names
		/// of the checked equipment items. When raised by OnSelectionChanged the list is never
		/// null, because a null list is replaced by an empty one first.
		/// </summary>
		public class SelectionChangedEventArgs : EventArgs
		{
			public VehicleTrimVariant VehicleTrimVariant;
			public System.Collections.Generic.List<string> SelectedEquipments = new System.Collections.Generic.List<string>();

			public SelectionChangedEventArgs(VehicleTrimVariant vehicleTrimVariant, System.Collections.Generic.List<string> selectedEquipments)
			{
				this.VehicleTrimVariant = vehicleTrimVariant;
				this.SelectedEquipments = selectedEquipments;
			}
		}
		public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
		/// <summary>
		/// Raised after every list selection change and every checklist change; the variant is null
		/// when no row is selected or the row could not be converted.
		/// </summary>
		public event SelectionChangedEventHandler SelectionChanged;


		/// <summary>
		/// Payload of SearchCompleted; Query holds the string form of the BooleanQuery that Search
		/// executed, not the raw text typed by the user.
		/// </summary>
		public class SearchCompletedEventArgs : EventArgs
		{
			public readonly string Query;
			public SearchCompletedEventArgs(string query)
			{
				this.Query = query;
			}
		}
		public delegate void SearchCompletedEventHandler(object sender, SearchCompletedEventArgs e);
		/// <summary>Ereignis für die Beendigung einer Suche</summary>
		public event SearchCompletedEventHandler SearchCompleted;


		/// <summary>
		/// Folder that CreateIndexSearcher opens with FSDirectory; null until a caller sets
		/// IndexDirectoryPath.
		/// </summary>
		private string indexDirectoryPath = null;

		/// <summary>
		/// Chooses between the checklist with standard and extra equipment (false) and the
		/// read-only text of standard equipment only (true); see ShowEquipment.
		/// </summary>
		private bool showOnlyStandardEquipment = false;

		/// <summary>
		/// This field and the next are written only by OnSelectionChanged and hold the values last
		/// reported through SelectionChanged.
		/// </summary>
		private VehicleTrimVariant selectedVehicleTrimVariant = null;
		private System.Collections.Generic.List<string> selectedEquipments = null;
		/// <summary>
		/// Minimum text length that starts a search; with 4, typing "golf" searches while "gol"
		/// only clears the list.
		/// </summary>
		private int searchCharCountThreshold = 4;
		/// <summary>
		/// Cap on the rows copied into the result table; 0 copies every hit, and the match count
		/// label shows the total hit count either way.
		/// </summary>
		private int maxNumberOfFullTextSearchResults = 0;
		private bool showEquipmentToolTip = false;
		/// <summary>
		/// Milliseconds tooltipWorker_DoWork sleeps before it queries the index, so a row the mouse
		/// merely passes over is cancelled before any lookup.
		/// </summary>
		private int equipmentToolTipDelay = 500;

		private System.Windows.Forms.SplitContainer splitContainer;
		private AOLabel lblMatchCount;
		private AOCheckList chlEquipment;
		private AOTextBox txtEquipment;
		private AODataList dlVehicleTrimVariants;
		private AOTextBox txtSearch;
		private AOLabel lblSearchText;

		/// <summary>
		/// Opened lazily by CreateIndexSearcher and shared by the search thread and the tooltip
		/// worker; both take lockObject around their Search calls on it.
		/// </summary>
		private IndexSearcher indexSearcher = null;
		/// <summary>
		/// Analyzer for both query parsers; replaced on each UpdateCultureSpecificValues call,
		/// which the constructor makes before any search can run.
		/// </summary>
		private Analyzer indexAnalyzer = null;

		/// <summary>
		/// Thread of the most recent search; Search publishes results only while it is still the
		/// thread stored here, so setting this to another thread or to null discards a running
		/// search's output.
		/// </summary>
		private Thread searchThread;
		/// <summary>
		/// Taken around each IndexSearcher.Search call and around the Invoke that publishes search
		/// results.
		/// </summary>
		private object lockObject = new object(); // Das Objekt ist zur Synchronisierung von Threadzugriffen notwendig
		/// <summary>
		/// Most recently started tooltip worker; OpenTooltip requests cancellation of it and
		/// replaces it with a new one for each newly entered row.
		/// </summary>
		private BackgroundWorker tooltipWorker;
		/// <summary>
		/// Created on first use in tooltipWorker_RunWorkerCompleted and reused afterwards; created
		/// again once it has been disposed.
		/// </summary>
		private ToolTipForm toolTipForm = null;
		/// <summary>
		/// Row currently under the mouse; set on entering a new row and cleared on leaving a cell,
		/// and a finished tooltip lookup is shown only while this is not null.
		/// </summary>
		internal DataRow currentToolTipDataRow = null;
		/// <summary>
		/// Snapshot of search text and make year, replaced on each search that reaches the
		/// threshold; null before the first one.
		/// </summary>
		private VehicleSelector.SearchInfo searchInfo = null;

		/// <summary>
		/// Result handed from tooltipWorker_DoWork to tooltipWorker_RunWorkerCompleted through
		/// e.Result; the equipment strings are still pipe-separated as stored in the index.
		/// </summary>
		private class TooltipInfo
		{
			public int TrimVariantID;
			public string StandardEquipment;
			public string ExtraEquipment;
			public TooltipInfo(int trimVariantID)
			{
				this.TrimVariantID = trimVariantID;
			}
		}

		/// <summary>Gibt an, ob bei der Indexsuche auch Spalten berücksichtigt werden, die ausgeblendet sind.</summary>
		private bool searchAlsoInHiddenColumns = true;


		/// <summary>Konstruktor zum Erzeugen des Fahrzeugauswahl-Controls</summary>
		public AOVehicleSelector()
		{
			// Must run first: everything below works on dlVehicleTrimVariants and the other child
			// controls created there.
			this.InitializeComponent();

			// So wird sichergestellt, dass der Hintergrund transparent ist
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// DataList für Fahrzeugbau-Auswahl
			this.dlVehicleTrimVariants.Legend.Visible = false;

			// Starts with an empty table of the same schema that Search fills, so the columns
			// added below find their fields before the first search.
			this.dlVehicleTrimVariants.DataTableInternal = GetSearchResultDataTable();


			// The order of these adds fixes the column indexes that UpdateCultureSpecificValues
			// uses for headings: 0 is Id, 1 Type, 2 Make, up to 19 CHTypeKeyNumber. The
			// constructor calls that method only after these adds, and inserting or reordering a
			// column here shifts every heading after it.
			this.dlVehicleTrimVariants.Columns.Add(new DataListIdColumn("Id", "Id"));
			DataListColumn column = this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "Type", 90));
			// Type is hidden; when SearchAlsoInHiddenColumns is false, Search leaves the Type
			// field out of the query.
			column.Visible = false;
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "Make", 90));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "Model", 100));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "Trim", 100));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "Variant", 150));
			// Production start and end are shown as month and year only, the same yyyyMM precision
			// that Search reads from the index.
			this.dlVehicleTrimVariants.Columns.Add(new DataListDateTimeColumn(string.Empty, "ProductionStart", 50, 10, false, HorizontalAlignment.Left, true, false, true, "MM\\/yyyy", true));
			this.dlVehicleTrimVariants.Columns.Add(new DataListDateTimeColumn(string.Empty, "ProductionEnd", 50, 10, false, HorizontalAlignment.Left, true, false, true, "MM\\/yyyy", true));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "EngineDescription", 150));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "GearboxType", 100));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "DriveType", 80));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "FuelType", 90));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "Platform", 90));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "NumberOfDoors", 50));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "ManufacturerKeyNumber", 40));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "TypeKeyNumber", 40));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "OriginalGrossPrice", 80));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "Currency", 70));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "AlneTiaCode", 180));
			this.dlVehicleTrimVariants.Columns.Add(new DataListPlainTextColumn(string.Empty, "CHTypeKeyNumber", 70));


			// Allgemeine Texte setzen
			this.UpdateCultureSpecificValues();

			// Eigene Standard-ForeColor setzen
			// (Das muss gesondert gemacht werden, da ein Control-Update vom UserControl-Container
			// sofort nach der Init-Methode aufgerufen wird.)
			this.Font = Globals.DefaultFont;
			this.ForeColor = Globals.DefaultForeColor;

			// Transparent works here because SupportsTransparentBackColor was enabled above; the
			// BackColor override's default attribute also names Transparent.
			this.BackColor = Color.Transparent;
		} // Constructor AOVehicleSelector()

		/// <summary>Das Verzeichnis, in dem der Index verwaltet wird</summary>
		[
		Description("Das Verzeichnis, in dem der Index verwaltet wird"),
		DefaultValue(null)
		]
		public string IndexDirectoryPath
		{
			get { return this.indexDirectoryPath; }
			set
			{
				// Storing the path opens the searcher at once only when the folder exists;
				// otherwise SearchIndex or OpenTooltip opens it on first use. A searcher opened
				// earlier stays in place when the new folder does not exist, and a failed open has
				// already shown a message box, so the early return changes nothing further.
				this.indexDirectoryPath = value;

				if (this.IndexDirectoryPath != null)
				{
					if (System.IO.Directory.Exists(this.IndexDirectoryPath))
					{
						if (!this.CreateIndexSearcher())
						{
							return;
						}
					}
				}
			}
		} // Property IndexDirectoryPath


		/// <summary>Gibt die Splitter-Distanz an.</summary>
		[
		Description("Gibt die Splitter-Distanz an."),
		DefaultValue(150)
		]
		public int SplitterDistance
		{
			// Forwards to the split container, whose designer values are a distance of 150 and a
			// Panel1 minimum of 100.
			get { return this.splitContainer.SplitterDistance; }
			set { this.splitContainer.SplitterDistance = value; }
		} // Property SplitterDistance


		/// <summary>Gibt die Volltextsuche Maximum Länge an.</summary>
		[
		Description("Gibt die Volltextsuche Maximum Länge an.")
		]
		public int SearchTextBoxMaxLength
		{
			get { return this.txtSearch.MaxLength; }
			set { this.txtSearch.MaxLength = value; }
		} // Property SearchTextBoxMaxLength



		/// <summary>Gibt die Anzahl der Zeichen an, ab der bei der Volltextsuche gesucht wird</summary>
		[
		Description("Gibt die Anzahl der Zeichen an, ab der bei der Volltextsuche gesucht wird"),
		DefaultValue(4)
		]
		public int SearchCharCountThreshold
		{
			// Not validated; with 0, even empty text passes the length check in
			// txtSearch_TextChanged.
			get { return this.searchCharCountThreshold; }
			set { this.searchCharCountThreshold = value; }
		} // Property SearchCharCountThreshold


		/// <summary>Gibt die maximale Anzahl der Ergebnis-Zeilen in der Volltextsuche an. 0 Steht für keine Begrenzung.</summary>
		[
		Description("Gibt die maximale Anzahl der Ergebnis-Zeilen in der Volltextsuche an. 0 Steht für keine Begrenzung."),
		DefaultValue(0)
		]
		public int MaxNumberOfFullTextSearchResults
		{
			get { return this.maxNumberOfFullTextSearchResults; }
			set
			{
				// 0 is allowed and means no cap; only negative values throw.
				if (0 <= value)
				{
					this.maxNumberOfFullTextSearchResults = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("MaxNumberOfFullTextSearchResults must not be set to a negative value");
				}
			}
		} // Property MaxNumberOfFullTextSearchResults


		/// <summary>Gibt an, ob nur die Serienausstattung des ausgewählten Fahrzeugs angezeigt werden soll.</summary>
		[
		Description("Gibt an, ob nur die Serienausstattung des ausgewählten Fahrzeugs angezeigt werden soll."),
		DefaultValue(false)
		]
		public bool ShowOnlyStandardEquipment
		{
			get { return this.showOnlyStandardEquipment; }
			set
			{
				// Rebuilds the equipment panel only on a real change; ShowEquipment recreates the
				// checklist, so extra equipment the user had checked is unchecked again. No
				// SelectionChanged is raised here, so SelectedEquipments keeps the earlier list
				// until the next selection or check change.
				if (this.showOnlyStandardEquipment != value)
				{
					this.showOnlyStandardEquipment = value;
					this.ShowEquipment();
				}
			}
		} // Property ShowOnlyStandardEquipment


		/// <summary>Gibt die aktuell ausgewählte Fahrzeug-Untermodellvariante zurück</summary>
		[
		Description("Gibt die aktuell ausgewählte Fahrzeug-Untermodellvariante zurück"),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public VehicleTrimVariant SelectedVehicleTrimVariant
		{
			// Set only through OnSelectionChanged; null until the first selection is reported, and
			// null again after a selection that could not be converted.
			get { return this.selectedVehicleTrimVariant; }
		} 

		
		/// <summary>Gibt eine Liste der aktuell ausgewählten Ausstattungsmerkmale zurück</summary>
		[
		Description("Gibt eine Liste der aktuell ausgewählten Ausstattungsmerkmale zurück"),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public ReadOnlyCollection<string> SelectedEquipments
		{
			get
			{
				// The read-only wrapper views the stored list rather than copying it; the field is
				// null only before the first OnSelectionChanged call, which always stores a list.
				if (selectedEquipments != null)
				{
					return new ReadOnlyCollection<string>(selectedEquipments);
				}
				else
				{
					return new ReadOnlyCollection<string>(new System.Collections.Generic.List<string>());
				}
			}
		} // Property SelectedEquipments


		/// <summary>Gibt an, ob für die Fahrzeugausführungs-Variante unter dem Mauscursor ein ToolTip angezeigt wird, der die Ausstattung enthält</summary>
		[
		Description("Gibt an, ob für die Fahrzeugausführungs-Variante unter dem Mauscursor ein ToolTip angezeigt wird, der die Ausstattung enthält"),
		DefaultValue(false)
		]
		public bool ShowEquipmentToolTip
		{
			get { return this.showEquipmentToolTip; }
			set { this.showEquipmentToolTip = value; }
		} // Property ShowEquipmentToolTip


		/// <summary>Gibt (in Millisekunden) die Pause an, die gewartet wird, bevor der ToolTip mit derAusstattung der Fahrzeugausführungs-Variante angezeigt wird</summary>
		[
		Description("Gibt (in Millisekunden) die Pause an, die gewartet wird, bevor der ToolTip mit derAusstattung der Fahrzeugausführungs-Variante angezeigt wird"),
		DefaultValue(500)
		]
		public int EquipmentToolTipDelay
		{
			// Read on the worker thread by tooltipWorker_DoWork each time a lookup starts.
			get { return this.equipmentToolTipDelay; }
			set { this.equipmentToolTipDelay = value; }
		} // Property EquipmentToolTipDelay


		/// <summary>Gibt die Suchinformationen (Suchtext, Baujahr) zurück.</summary>
		[
		Description("Gibt die Suchinformationen (Suchtext, Baujahr) zurück."),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public AlneTia.Controls.VehicleSelector.SearchInfo SearchInfo
		{
			// Null until the first search text reaches the threshold; each later search replaces
			// the object instead of changing it.
			get { return this.searchInfo; }
		} // Property SearchInfo



		/// <summary>Referenz auf die Spalten der Liste.</summary>
		[
		Description("Referenz auf die Spalten der Liste."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public DataListColumnCollection Columns
		{
			get
			{
				// Search reads the Visible flag of columns by name through this collection, so the
				// names it uses must exist here.
				return this.dlVehicleTrimVariants.Columns;
			}
		}


		/// <summary>Bestimmt, ob bei der Indexsuche auch Spalten berücksichtigt werden, die ausgeblendet sind.</summary>
		[
		Description("Bestimmt, ob bei der Indexsuche auch Spalten berücksichtigt werden, die ausgeblendet sind."),
		DefaultValue(true)
		]
		public bool SearchAlsoInHiddenColumns
		{
			// When false, Search only queries fields whose list column is visible; EnginePower and
			// EngineVolume follow EngineDescription, and Gearbox follows GearboxType.
			get { return this.searchAlsoInHiddenColumns; }
			set { this.searchAlsoInHiddenColumns = value; }
		} // Property SearchAlsoInHiddenColumns

		#region Eigene Eigenschaften überschreiben, wenn diese in VS nicht angezeigt werden dürfen


		/// <summary>
		/// The overrides in this region only forward to the base class; their attributes hide the
		/// properties from the designer's property grid, keep them out of designer-generated code
		/// and, for some, hide them from IntelliSense.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		} // Property Font


		[
		Description("Gibt die Farbe der Textausgaben an"),
		Category("Appearance"),
		DefaultValue(typeof(Color), "Black"),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		} // Property ForeColor


		[
		Description("Gibt die Hintergrundfarbe an"),
		Category("Appearance"),
		DefaultValue(typeof(Color), "Transparent"),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color BackColor
		{
			get { return base.BackColor; }
			// Assigns only when the color differs, so setting the current color again causes no
			// work in the base class.
			set { if (base.BackColor != value) base.BackColor = value; }
		} // Property BackColor


		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		} // Property BackgroundImage


		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		} // Property BackgroundImageLayout


		/// <summary>
		/// The new modifier hides the base member instead of overriding it, so code holding the
		/// control as a UserControl reaches the base property directly; both paths read and write
		/// the same value.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public new BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		} // Property BorderStyle


		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public new Padding Padding
		{
			get { return base.Padding; }
			set { base.Padding = value; }
		} // Property Padding


		#endregion Eigene Eigenschaften überschreiben, wenn diese in VS nicht angezeigt werden dürfen


		private void dlVehicleTrimVariants_SelectionChanged(object sender, AODataListBase.SelectionChangedEventArgs e)
		{
			// ShowEquipment must run before FireSelectionChanged, because the latter reads the
			// checked items from chlEquipment; in the other order the event would carry the
			// previous row's equipment.
			this.ShowEquipment();
			this.FireSelectionChanged();
		} // dlVehicleTrimVariants_SelectionChanged()


		private void chlEquipment_SelectionChanged(object sender, EventArgs e)
		{
			// Any check change reports the whole selection again, with the full list of checked
			// items.
			this.FireSelectionChanged();
		}


		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			// Old results are cleared and repainted at once, before the new search, which runs on
			// its own thread, delivers anything.
			this.dlVehicleTrimVariants.DataTableInternal.Clear();
			this.dlVehicleTrimVariants.Refresh();

			this.lblMatchCount.Text = null;
			this.lblMatchCount.Refresh();

			// Example with threshold 4: "polo" searches, while "pol" falls to the else branch and
			// stops any running search.
			if (this.txtSearch.Text != null && this.txtSearch.Text.Length >= this.searchCharCountThreshold)
			{
				string searchText = this.txtSearch.Text;
				// This parsed year only feeds SearchInfo; Search extracts the year again from the
				// raw text to build its date ranges.
				int? makeYear = this.GetMakeYearFromSearchText(searchText);
				// Kopie von this.searchInfo erstellen, damit beim asynchronen Suchen die Suchinformationen unverändert bleiben
				this.searchInfo = new AlneTia.Controls.VehicleSelector.SearchInfo(searchText, makeYear);

				this.SearchIndex(this.txtSearch.Text);
			}
			else
			{
				// Text below the threshold has no search, so a running one is ended and its
				// results are not shown.
				if (this.searchThread != null && this.searchThread.ThreadState == ThreadState.Running)
				{
					this.searchThread.Abort();
				}
				// Clearing the field also makes a search that has already finished its query fail
				// its own-thread check, so its rows are never shown.
				this.searchThread = null;
			}
		} // txtSearch_TextChanged()


		/// <summary>Aus übergebenem Suchtext das Baujahr auslesen (B1234)</summary>
		/// <param name="searchText">Suchtext, in dem das Baujahr enthalten seien soll</param>
		/// <returns>Das Baujahr oder null, wenn keins angegeben wurde.</returns>
		private int? GetMakeYearFromSearchText(string searchText)
		{
			// Returns null for empty text, for text without a year token and when conversion
			// fails.
			int? makeYear = null;
			if (!string.IsNullOrEmpty(searchText))
			{
				// The token must be surrounded by whitespace, so "golf b2010 diesel" matches but
				// "golf b2010" at the very end does not.
				Match match = Regex.Match(searchText, @"\s(b|B)\d{4}\s");
				if (match.Success)
				{
					try
					{
						// Trimming removes the surrounding whitespace and Substring(1, 4) drops
						// the letter: " B2012 " becomes "B2012", then "2012", then 2012.
						makeYear = Convert.ToInt16(match.Value.Trim().Substring(1, 4));
					} // try
					catch (Exception e)
					{
						logger.Fatal("Fehler beim auslesen vom Baujahr", e);
						makeYear = null;
					} // catch
				} // if
			} // if
			return makeYear;
		} // GetMakeYearFromSearchText()


		/// <summary>
		/// Runs before the character reaches the text box; setting Handled to true drops it.
		/// </summary>
		private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Sonderzeichen unterdrücken, da Zeichen wie * und ? in der Lucene-Query-Syntax eine Bedeutung haben.
			if (	!Char.IsLetterOrDigit(e.KeyChar)
				&&	!Char.IsWhiteSpace(e.KeyChar)
				&&	!Char.IsControl(e.KeyChar))
			{
				// Letters, digits, whitespace and control keys never reach this switch; of all
				// other characters only hyphen, period and comma pass, so '*', '?' or ':' are
				// dropped while "e-golf" can still be typed.
				switch (e.KeyChar)
				{
					//Bindestrich, Punkt, Komma und Backspace nicht unterdrücken
					case '-':
					case '.':
					case ',':
					case '\b':
						e.Handled = false;
						break;

					default:
						e.Handled = true;
						break;
				} // switch
			} // if
		} // txtSearch_KeyPress()


		private void dlVehicleTrimVariants_MouseEntersCell(object sender, AODataListBase.MouseEventArgs e)
		{
			// The object casts force a reference comparison, so moving between cells of the same
			// row does not restart the lookup; only entering another row does, and only while
			// tooltips are enabled.
			if ((object)this.currentToolTipDataRow != (object)e.DataRow && this.ShowEquipmentToolTip)
			{
				if (this.toolTipForm != null && !this.toolTipForm.IsDisposed)
				{
					this.toolTipForm.Hide();
				}
				// Set before OpenTooltip so that the completed lookup finds a row under the mouse.
				this.currentToolTipDataRow = e.DataRow;
				// The row's Id is the key the tooltip worker looks up in the index.
				int vehicleTrimVariantId = SystemConvert.ToInt32(e.DataRow["Id"]);

				this.OpenTooltip(vehicleTrimVariantId);
			}
		} // dlVehicleTrimVariants_MouseEntersCell()


		private void dlVehicleTrimVariants_MouseLeavesCell(object sender, AODataListBase.MouseEventArgs e)
		{
			if (this.toolTipForm != null && !this.toolTipForm.IsDisposed)
			{
				this.toolTipForm.Hide();
			}
			// With the row cleared, a lookup that completes afterwards shows nothing, since
			// tooltipWorker_RunWorkerCompleted requires a current row.
			this.currentToolTipDataRow = null;
		} // dlVehicleTrimVariants_MouseLeavesCell()


		/// <summary>Anzeige der Ausstattung je nach ShowOnlyStandardEquipment</summary>
		private void ShowEquipment()
		{
			// Both modes read only the first selected row and its pipe-separated StandardEquipment
			// and ExtraEquipment fields.
			if (this.ShowOnlyStandardEquipment)
			{
				// Anzeige der Serienausstattung

				this.chlEquipment.Visible = false;
				this.txtEquipment.Visible = true;
				this.txtEquipment.BringToFront();

				this.txtEquipment.Text = string.Empty;
				// Cleared here too because FireSelectionChanged reports checked checklist items
				// even while the checklist is hidden; in this mode it holds exactly the standard
				// equipment, all checked.
				this.chlEquipment.Items.Clear();

				// Serienausstattung
				if (this.dlVehicleTrimVariants.SelectedRows.Count > 0)
				{
					// Example: "ABS|ESP" yields the text "ABS, ESP" and two checked items. An
					// empty or DBNull field splits into one empty string, giving the text ", ",
					// which the trimming below turns back into an empty string, plus one empty
					// checked item.
					string[] standardEquipment = this.dlVehicleTrimVariants.SelectedRows[0]["StandardEquipment"].ToString().Split('|');

					foreach (string equipment in standardEquipment)
					{
						this.txtEquipment.Text += equipment + ", ";
						// Bei Wechsel in Serienausstattungsanzeige wird die Sonderausstattung ausgeblendet,
						// gleichzeitig wird aber auch die Auswahl für die Sonderausstattung verworfen.
						// Aus diesem Grund zur Berechnung der Preise bzw. beim Absenden der Anfrage alle
						// nicht selektierten Einträge ignorieren.
						this.chlEquipment.Items.Add(equipment, true, true);
					} // foreach
					// Letztes Komma in der TextBox löschen
					if (this.txtEquipment.Text != string.Empty)
					{
						// Drops the two-character separator ", " appended after the last item.
						this.txtEquipment.Text = this.txtEquipment.Text.Remove(this.txtEquipment.Text.Length - 2);
					} // if
				} // if Serienausstattung
			}
			else
			{
				// Anzeige der Serien- und Sonderausstattung

				this.txtEquipment.Visible = false;
				this.chlEquipment.Visible = true;
				this.chlEquipment.BringToFront();
				// Rebuilt from scratch on every call, so checks the user set on extra equipment do
				// not survive a row change or a mode switch.
				this.chlEquipment.Items.Clear();

				// Serienausstattung
				if (this.dlVehicleTrimVariants.SelectedRows.Count > 0)
				{
					string[] standardEquipment = this.dlVehicleTrimVariants.SelectedRows[0]["StandardEquipment"].ToString().Split('|');
					string[] extraEquipment = this.dlVehicleTrimVariants.SelectedRows[0]["ExtraEquipment"].ToString().Split('|');

					// Standard items go in first and checked, extras follow unchecked, so
					// FireSelectionChanged reports standard equipment before any checked extras.
					foreach (string equipment in standardEquipment)
					{
						this.chlEquipment.Items.Add(equipment, true, true);
					}
					// Sonderausstattung
					foreach (string equipment in extraEquipment)
					{
						this.chlEquipment.Items.Add(equipment, false, true);
					}
				}
				else
				{
					this.chlEquipment.Items.Clear();
				} // if
			} // if ShowOnlyStandardEquipment
		} // ShowEquipment()


		/// <summary>Seitens des Aufrufers verwendete Methode zum Einstellen des Fokus auf das Suchfeld</summary>
		public void SetSearchTextboxFocus()
		{
			//Eingabefocus auf das Suchfeld setzen
			this.txtSearch.Focus();
		} // SetSearchTextboxFocus()


		/// <summary>Gibt die Eigenschaften der Spalte unter dem Mauszeiger zurück</summary>
		/// <returns>Eigenschaften der Spalte unter dem Mauszeiger</returns>
		public AODataListBase.ColumnInfo ColumnUnderMouse()
		{
			return this.dlVehicleTrimVariants.ColumnUnderMouse();
		} // ColumnUnderMouse()


		/// <summary>Neuzeichnen der Komponente</summary>
		public override void Refresh()
		{
			// Repaints the result list and the equipment text before the control itself.
			this.dlVehicleTrimVariants.Refresh();
			this.txtEquipment.Refresh();
			base.Refresh();
		} // Refresh()


		/// <summary>Datenexport in die Anfrage-Screen-Klasse</summary>
		private void FireSelectionChanged()
		{
			// Converts only the first selected row; a failed conversion is reported like no
			// selection, as a null variant with an empty equipment list.
			VehicleTrimVariant vehicleTrimVariant = null;
			if (this.dlVehicleTrimVariants.SelectedRows.Count > 0)
			{
				int selectedVehicleTrimVariantId = SystemConvert.ToInt32(this.dlVehicleTrimVariants.SelectedRows[0]["Id"]);

				vehicleTrimVariant = this.GetVehicleTrimVariant(this.dlVehicleTrimVariants.SelectedRows[0]);
			}

			if (vehicleTrimVariant != null)
			{
				System.Collections.Generic.List<string> selectedEquipments = new System.Collections.Generic.List<string>();
				// Collects the names of the checked items in checklist order.
				foreach (CheckListItem checkListItem in this.chlEquipment.Items)
				{
					if (checkListItem.Value)
					{
						selectedEquipments.Add(checkListItem.Name);
					}
				}

				this.OnSelectionChanged(vehicleTrimVariant, selectedEquipments);
			}
			else
			{
				// OnSelectionChanged turns the null list into an empty one before storing it.
				this.OnSelectionChanged(null, null);
			}
		} // FireSelectionChanged()


		private VehicleTrimVariant GetVehicleTrimVariant(DataRow dataRow)
		{
			// Any exception while mapping is logged and turns the result into null, so callers
			// treat a broken row like no selection.
			VehicleTrimVariant vehicleTrimVariant = null;
			try
			{
				if (dataRow != null)
				{
					vehicleTrimVariant = new VehicleTrimVariant();
					// Search fills the Id column as long; an Id outside the int range makes this
					// conversion throw, and the whole row then yields null.
					vehicleTrimVariant.Id = SystemConvert.ToInt32(dataRow["Id"]);
					vehicleTrimVariant.AlneTiaCode = DataHelper.GetDataRowFieldAsString(dataRow, "AlneTiaCode");
					vehicleTrimVariant.Type = DataHelper.GetDataRowFieldAsString(dataRow, "Type");
					vehicleTrimVariant.Make = DataHelper.GetDataRowFieldAsString(dataRow, "Make");
					vehicleTrimVariant.Model = DataHelper.GetDataRowFieldAsString(dataRow, "Model");
					vehicleTrimVariant.Trim = DataHelper.GetDataRowFieldAsString(dataRow, "Trim");
					vehicleTrimVariant.Variant = DataHelper.GetDataRowFieldAsString(dataRow, "Variant");
					vehicleTrimVariant.EngineKeyNumber = DataHelper.GetDataRowFieldAsNulableInt(dataRow, "EngineKeyNumber");
					vehicleTrimVariant.CarBodyKeyNumber = DataHelper.GetDataRowFieldAsNulableInt(dataRow, "CarBodyKeyNumber");
					vehicleTrimVariant.EngineDescription = DataHelper.GetDataRowFieldAsString(dataRow, "EngineDescription");
					vehicleTrimVariant.EnginePower = DataHelper.GetDataRowFieldAsNulableDouble(dataRow, "EnginePower");
					vehicleTrimVariant.EngineVolume = DataHelper.GetDataRowFieldAsNulableDouble(dataRow, "EngineVolume");
					vehicleTrimVariant.NumberOfCylinders = DataHelper.GetDataRowFieldAsNulableInt(dataRow, "NumberOfCylinders");
					vehicleTrimVariant.DriveType = DataHelper.GetDataRowFieldAsString(dataRow, "DriveType");
					vehicleTrimVariant.DriveName = DataHelper.GetDataRowFieldAsString(dataRow, "DriveName");
					vehicleTrimVariant.GearboxType = DataHelper.GetDataRowFieldAsString(dataRow, "GearboxType");
					vehicleTrimVariant.GearboxName = DataHelper.GetDataRowFieldAsString(dataRow, "GearboxName");
					vehicleTrimVariant.NumberOfGears = DataHelper.GetDataRowFieldAsNulableInt(dataRow, "NumberOfGears");
					vehicleTrimVariant.FuelType = DataHelper.GetDataRowFieldAsString(dataRow, "FuelType");
					vehicleTrimVariant.Platform = DataHelper.GetDataRowFieldAsString(dataRow, "Platform");
					vehicleTrimVariant.NumberOfDoors = DataHelper.GetDataRowFieldAsNulableInt(dataRow, "NumberOfDoors");
					vehicleTrimVariant.OriginalGrossPrice = DataHelper.GetDataRowFieldAsNulableDecimal(dataRow, "OriginalGrossPrice");
					vehicleTrimVariant.Curreny = DataHelper.GetDataRowFieldAsString(dataRow, "Currency");
					vehicleTrimVariant.HSN = DataHelper.GetDataRowFieldAsString(dataRow, "ManufacturerKeyNumber");
					vehicleTrimVariant.TSN = DataHelper.GetDataRowFieldAsString(dataRow, "TypeKeyNumber");
					vehicleTrimVariant.ChTSN = DataHelper.GetDataRowFieldAsString(dataRow, "CHTypeKeyNumber");

					// If ProductionStart cannot be cast to DateTime, for instance when it holds
					// DBNull, the default DateTime stays and month 1, year 1 is stored. Search
					// writes that same default when the index holds no start, so year 1 means
					// unknown in both cases.
					DateTime dt = new DateTime();
					try
					{
						dt = (DateTime)dataRow["ProductionStart"];
					}
					catch (Exception ex)
					{
						logger.Fatal("Error while reading the field 'ProductionStart'", ex);
					}
					vehicleTrimVariant.ProductionInfo.Start.Month = dt.Month;
					vehicleTrimVariant.ProductionInfo.Start.Year = dt.Year;

					// Same fallback for the end date; Search also writes the default when the end
					// is missing or not marked as original.
					DateTime dt2 = new DateTime();
					try
					{
						dt2 = (DateTime)dataRow["ProductionEnd"];
					}
					catch (Exception ex)
					{
						logger.Fatal("Error while reading the field 'ProductionEnd'", ex);
					}
					vehicleTrimVariant.ProductionInfo.End.Month = dt2.Month;
					vehicleTrimVariant.ProductionInfo.End.Year = dt2.Year;
				}
			}
			catch(Exception e)
			{
				logger.Fatal("Error in method GetVehicleTrimVariant", e);
				vehicleTrimVariant = null;
			}
			return vehicleTrimVariant;
		} // GetVehicleTrimVariant()


		protected virtual void OnSelectionChanged(VehicleTrimVariant vehicleTrimVariant, System.Collections.Generic.List<string> selectedEquipments)
		{
			// Stored before the event is raised, so handlers reading SelectedVehicleTrimVariant or
			// SelectedEquipments already see the new values.
			this.selectedVehicleTrimVariant = vehicleTrimVariant;
			if (selectedEquipments == null)
			{
				selectedEquipments = new System.Collections.Generic.List<string>();
			}
			// The same list instance is stored here and passed in the event arguments.
			this.selectedEquipments = selectedEquipments;
			if (this.SelectionChanged != null)
			{
				SelectionChangedEventArgs e = new SelectionChangedEventArgs(vehicleTrimVariant, selectedEquipments);
				this.SelectionChanged(this, e);
			}
		} // OnSelectionChanged()


		/// <summary>Alle landesspezifischen Spezifikationen initialisieren</summary>
		public void UpdateCultureSpecificValues()
		{
			// Captions come from the global resource handler by key; the match count label is
			// emptied.
			this.lblSearchText.Text = Globals.ResourceHandler.GetString("caption_SearchTerm");
			this.lblMatchCount.Text = string.Empty;

			// Indexes follow the column order set up in the constructor; column 0, Id, gets no
			// heading.
			this.dlVehicleTrimVariants.Columns[1].Heading = Globals.ResourceHandler.GetString("caption_VehicleType");
			this.dlVehicleTrimVariants.Columns[2].Heading = Globals.ResourceHandler.GetString("caption_Make");
			this.dlVehicleTrimVariants.Columns[3].Heading = Globals.ResourceHandler.GetString("caption_VehicleModel");
			this.dlVehicleTrimVariants.Columns[4].Heading = Globals.ResourceHandler.GetString("caption_VehicleTrim");
			this.dlVehicleTrimVariants.Columns[5].Heading = Globals.ResourceHandler.GetString("caption_VehicleVariant");
			this.dlVehicleTrimVariants.Columns[6].Heading = Globals.ResourceHandler.GetString("caption_VehicleDateFrom");
			this.dlVehicleTrimVariants.Columns[7].Heading = Globals.ResourceHandler.GetString("caption_VehicleDateTo");
			this.dlVehicleTrimVariants.Columns[8].Heading = Globals.ResourceHandler.GetString("caption_VehicleEngine");
			this.dlVehicleTrimVariants.Columns[9].Heading = Globals.ResourceHandler.GetString("caption_VehicleGearbox");
			this.dlVehicleTrimVariants.Columns[10].Heading = Globals.ResourceHandler.GetString("caption_DriveType");
			this.dlVehicleTrimVariants.Columns[11].Heading = Globals.ResourceHandler.GetString("caption_VehicleFuelType");
			this.dlVehicleTrimVariants.Columns[12].Heading = Globals.ResourceHandler.GetString("caption_VehiclePlatform");
			this.dlVehicleTrimVariants.Columns[13].Heading = Globals.ResourceHandler.GetString("caption_NumberOfDoors");
			this.dlVehicleTrimVariants.Columns[14].Heading = Globals.ResourceHandler.GetString("caption_VehicleManufacturerKeyNumber");
			this.dlVehicleTrimVariants.Columns[15].Heading = Globals.ResourceHandler.GetString("caption_VehicleTypeKeyNumber");
			this.dlVehicleTrimVariants.Columns[16].Heading = Globals.ResourceHandler.GetString("caption_OriginalGrossPrice");
			this.dlVehicleTrimVariants.Columns[17].Heading = Globals.ResourceHandler.GetString("caption_Currency");
			this.dlVehicleTrimVariants.Columns[18].Heading = Globals.ResourceHandler.GetString("caption_AlneTiaCode");
			this.dlVehicleTrimVariants.Columns[19].Heading = Globals.ResourceHandler.GetString("caption_VehicleSwissTypeKeyNumber");

			// A new StandardAnalyzer replaces the previous one; each query parser uses whichever
			// analyzer is current when it is created.
			this.indexAnalyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene.Net.Util.LuceneVersion.LUCENE_48);
		} // UpdateCultureSpecificValues()


		private void dlVehicleTrimVariants_DoubleClick(object sender, AODataListBase.DoubleClickEventArgs e)
		{
			VehicleTrimVariant vehicleTrimVariant = null;
			if (this.dlVehicleTrimVariants.SelectedRows.Count > 0)
			{
				int selectedVehicleTrimVariantId = SystemConvert.ToInt32(this.dlVehicleTrimVariants.SelectedRows[0]["Id"]);

				vehicleTrimVariant = this.GetVehicleTrimVariant(this.dlVehicleTrimVariants.SelectedRows[0]);
			}

			if (vehicleTrimVariant != null)
			{
				System.Collections.Generic.List<string> selectedEquipments = new System.Collections.Generic.List<string>();
				foreach (CheckListItem checkListItem in this.chlEquipment.Items)
				{
					if (checkListItem.Value)
					{
						selectedEquipments.Add(checkListItem.Name);
					}
				}
			}
		} // dlVehicleTrimVariants_DoubleClick()


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.lblMatchCount = new AOLabel();
			this.dlVehicleTrimVariants = new AODataList();
			this.txtSearch = new AOTextBox();
			this.lblSearchText = new AOLabel();
			this.chlEquipment = new AOCheckList();
			this.txtEquipment = new AOTextBox();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(lblMatchCount);
			this.splitContainer.Panel1.Controls.Add(dlVehicleTrimVariants);
			this.splitContainer.Panel1.Controls.Add(txtSearch);
			this.splitContainer.Panel1.Controls.Add(lblSearchText);
			this.splitContainer.Panel1MinSize = 100;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.chlEquipment);
			this.splitContainer.Panel2.Controls.Add(this.txtEquipment);
			this.splitContainer.Size = new System.Drawing.Size(545, 409);
			this.splitContainer.SplitterDistance = 150;
			this.splitContainer.SplitterWidth = 5;
			this.splitContainer.TabIndex = 15;
			// 
			// lblMatchCount
			// 
			this.lblMatchCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMatchCount.Image = null;
			this.lblMatchCount.Location = new System.Drawing.Point(373, 9);
			this.lblMatchCount.Name = "lblMatchCount";
			this.lblMatchCount.Prefix = null;
			this.lblMatchCount.Size = new System.Drawing.Size(148, 13);
			this.lblMatchCount.Suffix = null;
			this.lblMatchCount.TabIndex = 4;
			this.lblMatchCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dlVehicleTrimVariants
			// 
			this.dlVehicleTrimVariants.AllowIndividualRowHeights = false;
			this.dlVehicleTrimVariants.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dlVehicleTrimVariants.DataWordWrap = false;
			this.dlVehicleTrimVariants.Location = new System.Drawing.Point(8, 32);
			this.dlVehicleTrimVariants.Name = "dlVehicleTrimVariants";
			this.dlVehicleTrimVariants.SelectedIndex = -1;
			this.dlVehicleTrimVariants.SelectFirstItemOnFocus = false;
			this.dlVehicleTrimVariants.Size = new System.Drawing.Size(513, 117);
			this.dlVehicleTrimVariants.TabIndex = 2;
			this.dlVehicleTrimVariants.TextRowsPerDataRow = 1;
			this.dlVehicleTrimVariants.TopIndex = 0;
			this.dlVehicleTrimVariants.MouseEntersCell += new AODataListBase.MouseEventHandler(this.dlVehicleTrimVariants_MouseEntersCell);
			this.dlVehicleTrimVariants.SelectionChanged += new AODataListBase.SelectionChangedHandler(this.dlVehicleTrimVariants_SelectionChanged);
			this.dlVehicleTrimVariants.DoubleClick += new AODataListBase.DoubleClickEventHandler(this.dlVehicleTrimVariants_DoubleClick);
			this.dlVehicleTrimVariants.MouseLeavesCell += new AODataListBase.MouseEventHandler(this.dlVehicleTrimVariants_MouseLeavesCell);
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.txtSearch.ErrorProvider = null;
			this.txtSearch.Lines = new string[0];
			this.txtSearch.Location = new System.Drawing.Point(74, 4);
			this.txtSearch.MaxLength = 32767;
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.ReadOnly = false;
			this.txtSearch.SelectedText = "";
			this.txtSearch.SelectionLength = 0;
			this.txtSearch.SelectionStart = 0;
			this.txtSearch.Size = new System.Drawing.Size(291, 24);
			this.txtSearch.TabIndex = 1;
			this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			// 
			// lblSearchText
			// 
			this.lblSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSearchText.AutoSize = true;
			this.lblSearchText.Image = null;
			this.lblSearchText.Location = new System.Drawing.Point(8, 9);
			this.lblSearchText.Name = "lblSearchText";
			this.lblSearchText.Prefix = null;
			this.lblSearchText.Size = new System.Drawing.Size(59, 14);
			this.lblSearchText.Suffix = null;
			this.lblSearchText.TabIndex = 0;
			this.lblSearchText.Text = "Suchbegriff";
			// 
			// chlEquipment
			// 
			this.chlEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.chlEquipment.DataObjectClassName = null;
			this.chlEquipment.DataObjectPropertyName = null;
			this.chlEquipment.ErrorProvider = null;
			this.chlEquipment.InputValidationRegularExpression = null;
			this.chlEquipment.Location = new System.Drawing.Point(3, 3);
			this.chlEquipment.Name = "chlEquipment";
			this.chlEquipment.Size = new System.Drawing.Size(538, 248);
			this.chlEquipment.TabIndex = 14;
			this.chlEquipment.SelectionChanged += new System.EventHandler(this.chlEquipment_SelectionChanged);
			// 
			// txtEquipment
			// 
			this.txtEquipment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEquipment.ErrorProvider = null;
			this.txtEquipment.Lines = new string[0];
			this.txtEquipment.Location = new System.Drawing.Point(0, 0);
			this.txtEquipment.MaxLength = 32767;
			this.txtEquipment.Multiline = true;
			this.txtEquipment.Name = "txtEquipment";
			this.txtEquipment.ReadOnly = true;
			this.txtEquipment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtEquipment.SelectedText = "";
			this.txtEquipment.SelectionLength = 0;
			this.txtEquipment.SelectionStart = 0;
			this.txtEquipment.ShowWideTextsInToolTip = false;
			this.txtEquipment.Size = new System.Drawing.Size(545, 254);
			this.txtEquipment.TabIndex = 5;
			this.txtEquipment.Visible = false;
			// 
			// AOVehicleSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Name = "AOVehicleSelector";
			this.Size = new System.Drawing.Size(545, 409);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Vom Komponenten-Designer generierter Code

		#region Member

		private IContainer components = null;

		#endregion Member

		/// <summary>Volltextsuche im Index, der im Verzeichnis abgelegt ist</summary>
		/// <param name="args">Text, der im Index gesucht wird</param>
		private void Search(object args)
		{
			// Runs on searchThread with the text passed to Thread.Start; each run builds its own
			// table and query, and only the Invoke at the end touches the controls.
			try
			{
				string searchText = args.ToString();
				// Hyphens split words: "e-golf" becomes the two terms "e" and "golf".
				searchText = searchText.Replace("-", " ");
				// A fresh table, so the table the list is showing is never touched from this
				// thread; it is swapped in on the UI thread at the end.
				AlneTia.Data.AODataTable fullTextSearchResultTable = this.GetSearchResultDataTable();

				// No default field: every term in the string built below carries its own field
				// prefix.
				QueryParser indexQueryParser = new QueryParser(Lucene.Net.Util.LuceneVersion.LUCENE_48, null, this.indexAnalyzer);
				// Receives one MUST clause per distinct word, so every word has to match
				// somewhere, while the fields inside one word's clause are combined with OR.
				BooleanQuery booleanQuery = new BooleanQuery();
				// Stays 0 when the query fails before any hits are counted, and the label then
				// reports 0.
				int hitsLength = 0;

				if (searchText != null && searchText.Length > 0)
				{
					// Zusätzlichen Query-Parameter für den Produktionszeitraum setzen, da dieser von MakeYear abhängt
					bool makeYearSpecified = false;
					string makeYear = string.Empty;
					
					Match match = Regex.Match(searchText, @"\s(b|B)\d{4}\s");
					if (match.Success)
					{
						try
						{
							makeYear = match.Value.Trim().Substring(1, 4);
							// The match begins with the whitespace before the letter, so removing
							// 6 characters from match.Index removes that whitespace, the letter
							// and the four digits: "golf b2010 diesel" becomes "golf diesel" and
							// makeYear "2010".
							searchText = searchText.Remove(match.Index, 6);
							makeYearSpecified = true;
						} // try
						catch (SystemException e)
						{
							logger.Fatal("Fehler beim Auslesen des Baujahrs", e);
							makeYearSpecified = false;
						} // catch
					} // if

					// Splitting on single spaces yields empty entries for repeated spaces; the
					// empty check below skips them.
					string[] searchTexts = searchText.Split(' ');
					searchText = null;
					for (int i = 0; i < searchTexts.Length; i++)
					{
						// Die Suche mit einem Stern beenden, um nach Trim und TrimVariant zu suchen
						searchText = searchTexts[i].Trim();
						if (!string.IsNullOrEmpty(searchText))
						{
							// The trailing star makes each word a prefix query, so "gol" becomes
							// "gol*" and matches "golf".
							searchText = searchText + "*";
							string searchMake = searchText;
							string searchFuelType = "FuelType: " + searchText;

							// Hersteller-Alias: VW <==> Volkswagen
							if(searchMake.ToLower().IndexOf("vw") >= 0)
							{
								searchMake = searchMake.ToLower().Replace("vw", "volkswagen");
							}

							// Suche nach Stichworten 'Benzin', 'Otto', 'normal' und 'super' nach variantenunabhängigen
							// Kraftstoffarten (Otto-Benzin und Otto-Super)
							if(searchText.ToLower().IndexOf("benzin") >= 0 || searchText.ToLower().IndexOf("otto") >= 0)
							{
								searchFuelType = "FuelType: super* OR FuelType: normal*";
							}

							// Each segment adds "Field: term OR " or null, and concatenating null
							// adds nothing. For "golf" with hidden columns searched, the string
							// runs "Type: golf* OR Make: golf* OR ... CHTypeKeyNumber: golf* OR
							// FuelType: golf*". The fuel part is always last and carries no
							// trailing OR, so the string never ends in an operator, even when
							// every optional segment is left out.
							Query parsedQuery = indexQueryParser.Parse((this.searchAlsoInHiddenColumns || this.Columns["Type"].Visible ? "Type: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["Make"].Visible ? "Make: " + searchMake + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["Model"].Visible ? "Model: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["Trim"].Visible ? "Trim: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["Variant"].Visible ? "Variant: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["NumberOfDoors"].Visible ? "NumberOfDoors: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["AlneTiaCode"].Visible ? "AlneTiaCode: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["EngineDescription"].Visible ? "EngineDescription: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["EngineDescription"].Visible ? "EnginePower: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["EngineDescription"].Visible ? "EngineVolume: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["GearboxType"].Visible ? "GearboxType: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["Platform"].Visible ? "Platform: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["GearboxType"].Visible ? "Gearbox: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["ManufacturerKeyNumber"].Visible ? "ManufacturerKeyNumber: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["DriveType"].Visible ? "DriveType: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["TypeKeyNumber"].Visible ? "TypeKeyNumber: " + searchText + " OR " : null)
								+ (this.searchAlsoInHiddenColumns || this.Columns["CHTypeKeyNumber"].Visible ? "CHTypeKeyNumber: " + searchText + " OR " : null)
								+ searchFuelType);

							// Doppelte Suche mit selber Phrase verhindern
							bool containsSearchClause = false;
							// Compares the string form of each existing clause with the new query,
							// so "golf golf" adds only one clause.
							BooleanClause[] clauses = booleanQuery.GetClauses();
							foreach (BooleanClause clause in clauses)
							{
								if (string.Format("{0}", clause.Query).ToString() == string.Format("{0}", parsedQuery).ToString())
								{
									containsSearchClause = true;
									break; // foreach
								}
							}
							if (!containsSearchClause)
							{
								booleanQuery.Add(parsedQuery, Occur.MUST);
							}
						} // if
					} // for

					// Produktionszeiten eingrenzen
					if (makeYearSpecified)
					{
						// ProductionStart minimal 01.1900
						TermRangeQuery productionStartYearMonthQuery = TermRangeQuery.NewStringRange("ProductionStartYearMonth", "190001", makeYear + "12", true, true);
						// A variant qualifies when its production overlaps the given year: start
						// no later than December of that year and end no earlier than January of
						// it. For 2010 that means ProductionStartYearMonth between "190001" and
						// "201012" and ProductionEndYearMonth between "201001" and December of the
						// current year. String ranges work because the values are six-digit
						// yyyyMM, whose text order equals date order.
						booleanQuery.Add(productionStartYearMonthQuery, Occur.MUST);
						// ProductionEnd maximal 12.Aktuelles Jahr
						string dt1Max = DateTime.Today.Year.ToString() + "12";
						// The upper bound depends on today's date, so an end month after December
						// of the current year falls outside the range.
						TermRangeQuery productionEndYearMonthQuery = TermRangeQuery.NewStringRange("ProductionEndYearMonth", makeYear + "01", dt1Max, true, true);
						booleanQuery.Add(productionEndYearMonthQuery, Occur.MUST);
					} // if

					try
					{
						TopDocs hits;

						// Only the query itself is serialized with the tooltip worker; the Doc
						// calls in the loop below run outside the lock.
						lock (this.lockObject)
						{
							// int.MaxValue asks for every hit; TotalHits is the full count, which
							// the label shows even when fewer rows are copied.
							hits = this.indexSearcher.Search(booleanQuery, int.MaxValue);
						}

						hitsLength = hits.TotalHits;
						// Example: a cap of 50 and 120 hits copy 50 rows, while a cap of 0 copies
						// all 120.
						int hitCount = this.maxNumberOfFullTextSearchResults > 0 ? SystemMath.Min(hitsLength, this.maxNumberOfFullTextSearchResults) : hitsLength;
						for (int i = 0; i < hitCount; i++)
						{
							Document doc = this.indexSearcher.Doc(hits.ScoreDocs[i].Doc);

							DataRow newRow = fullTextSearchResultTable.NewRow();

							// An empty or missing Id becomes 0.
							newRow["Id"] = string.IsNullOrEmpty(doc.Get("Id")) ? 0 : SystemConvert.ToInt64(doc.Get("Id"));
							newRow["AlneTiaCode"] = doc.Get("AlneTiaCode");
							newRow["Type"] = doc.Get("Type");
							newRow["Make"] = doc.Get("Make");
							newRow["Model"] = doc.Get("Model");
							newRow["Trim"] = doc.Get("Trim");
							newRow["Variant"] = doc.Get("Variant");
							newRow["DriveType"] = doc.Get("DriveType");
							newRow["DriveName"] = doc.Get("DriveName");
							DateTime productionStart = new DateTime();
							string productionStartTextValue = doc.Get("ProductionStartYearMonth");
							if (productionStartTextValue != null) // Sicherstellen, dass Produktion am Anfang angegeben wird
							{
								// The stored value is yyyyMM: "201003" gives 1 March 2010. A
								// missing value leaves the default DateTime, year 1, month 1.
								productionStart = new DateTime(
									SystemConvert.ToInt32(productionStartTextValue.Substring(0, 4)),
									SystemConvert.ToInt32(productionStartTextValue.Substring(4, 2)),
									1);
							}
							DateTime productionEnd = new DateTime();
							string productionEndTextValue = doc.Get("ProductionEndYearMonth");
							bool productionEndOriginalIsTrue = false; // Wert des Attributs 'ProductionEndOriginal': true oder (leer/null/andere)
							string productionEndOriginal = doc.Get("ProductionEndOriginal");
							// Nur wenn 'ProductionEndOriginal==true' als Produktionsende bekannt geben
							// (true wenn Daten aus Antax.xml, false bzw. null wenn Daten aus Fahrzeugkatalog/History)
							Boolean.TryParse(productionEndOriginal, out productionEndOriginalIsTrue);
							// TryParse gives true only for "true" in any letter case; a missing
							// field leaves the flag false but passes the null test. An end month
							// is thus used when the field is true or absent, and any other value,
							// such as "false", leaves the default date.
							if (productionEndTextValue != null && (productionEndOriginalIsTrue || productionEndOriginal == null)) // Sicherstellen, dass Produktion am Anfang angegeben wird
							{
								productionEnd = new DateTime(
									SystemConvert.ToInt32(productionEndTextValue.Substring(0, 4)),
									SystemConvert.ToInt32(productionEndTextValue.Substring(4, 2)),
									1);
							}
							newRow["ProductionStart"] = productionStart;
							newRow["ProductionEnd"] = productionEnd;
							newRow["EngineDescription"] = doc.Get("EngineDescription");
							newRow["EnginePower"] = doc.Get("EnginePower");
							newRow["EngineVolume"] = doc.Get("EngineVolume");
							newRow["NumberOfCylinders"] = doc.Get("NumberOfCylinders");
							newRow["GearboxType"] = doc.Get("GearboxType");
							newRow["NumberOfGears"] = doc.Get("NumberOfGears");
							newRow["FuelType"] = doc.Get("FuelType");
							newRow["Platform"] = doc.Get("Platform");
							newRow["NumberOfDoors"] = doc.Get("NumberOfDoors");
							newRow["OriginalGrossPrice"] = doc.Get("OriginalGrossPrice");
							newRow["Currency"] = doc.Get("Currency");
							newRow["ManufacturerKeyNumber"] = doc.Get("ManufacturerKeyNumber");
							newRow["TypeKeyNumber"] = doc.Get("TypeKeyNumber");
							newRow["EngineKeyNumber"] = doc.Get("EngineKeyNumber");
							newRow["CarBodyKeyNumber"] = doc.Get("CarBodyKeyNumber");
							newRow["CHTypeKeyNumber"] = doc.Get("CHTypeKeyNumber");
							newRow["StandardEquipment"] = doc.Get("StandardEquipment");
							newRow["ExtraEquipment"] = doc.Get("ExtraEquipment");

							fullTextSearchResultTable.Rows.Add(newRow);
						} // for
					} // try
					catch(ThreadAbortException)
					{} // catch ThreadAbortException
					catch (SystemException e)
					{
						// After logging, the code still goes on to publish whatever rows were
						// added before the failure, with the hit count read so far.
						logger.Error("Error during lucene search", e);
					} // catch

					// Captured on this thread because the delegate runs on the UI thread, where
					// Thread.CurrentThread is a different thread.
					Thread ownThread = Thread.CurrentThread;
					// Invoke runs the delegate on the thread that owns the control and waits for
					// it to finish, all while lockObject is held.
					lock (this.lockObject)
					{
						// Die GUI kann nur vom Hauptthread aus aktualisiert werden
						this.Invoke(new AlneTia.Controls.NoArgumentHandler(delegate()
						{
							// Results of a search that is no longer current are discarded.
							if (this.searchThread != ownThread)
							{
								return;
							}
							// Exactly one hit selects the singular caption; 0 or more than one hit
							// use the plural caption, both formatted with the count.
							if (hitsLength == 1)
							{
								this.lblMatchCount.Text = string.Format(Globals.ResourceHandler.GetString("caption_MatchCountOneResult"), hitsLength);
							}
							else
							{
								this.lblMatchCount.Text = string.Format(Globals.ResourceHandler.GetString("caption_MatchCountResult"), hitsLength);
							}
							// Swapping in the whole table built on the search thread shows all
							// rows at once.
							this.dlVehicleTrimVariants.DataTable = fullTextSearchResultTable;
							// SearchCompleted is raised on the UI thread, and only for searches
							// whose results were shown.
							this.OnSearchCompleted(new SearchCompletedEventArgs(booleanQuery.ToString()));
						}
						));
					}

				} // if
			} // try
			catch(ThreadAbortException)
			{} // catch ThreadAbortException
			catch (SystemException e)
			{
				// Failures outside the inner try, such as a query string the parser rejects, are
				// logged here, and no results are published for that search.
				logger.Error("Error occured during lucene search", e);
			} // catch
		}



		/// <summary>Hintergrund-Thread zum Abfragen des Indizes der gefundenen Fahrzeugausführungs-Varianten, 
		/// liefert die Ausstattungsmerkmale der übergebenen Varianten-ID, wenn im Index vorhanden</summary>
		private void tooltipWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread. Sleeping first lets OpenTooltip cancel the lookup when the
			// mouse moves to another row within the delay; cancellation is checked again after the
			// query. When the lookup is cancelled or the Id is not in the index, e.Result stays
			// null and nothing is shown.
			BackgroundWorker worker = (BackgroundWorker)sender;
			Thread.Sleep(this.EquipmentToolTipDelay);
			// The boxed int that OpenTooltip passed to RunWorkerAsync.
			int vehicleTrimVariantId = (int)e.Argument;
			if (worker.CancellationPending)
			{
				e.Cancel = true;
			}
			else
			{
				if (worker.CancellationPending)
				{
					e.Cancel = true;
				}
				else
				{
					// With "Id" as the default field, the bare number parses into a query on the
					// Id field, so 4711 becomes Id:4711.
					QueryParser indexQueryParser = new QueryParser(Lucene.Net.Util.LuceneVersion.LUCENE_48, "Id", indexAnalyzer);
					Query query = indexQueryParser.Parse(vehicleTrimVariantId.ToString());
					TopDocs hits;
					lock (this.lockObject)
					{
						// Same lock as Search, so the two never query the searcher at the same
						// time; one hit is enough for an Id.
						hits = this.indexSearcher.Search(query, 1);
					}

					if (worker.CancellationPending)
					{
						e.Cancel = true;
					}
					else
					{
						// Ausstattung aus dem Index holen falls vorhanden
						int hitCount = hits.TotalHits;
						if (hitCount >= 1)
						{
							// Doc runs outside the lock, as in Search.
							Document doc = this.indexSearcher.Doc(hits.ScoreDocs[0].Doc);

							TooltipInfo tooltipInfo = new TooltipInfo(vehicleTrimVariantId);
							tooltipInfo.StandardEquipment = doc.Get("StandardEquipment");
							tooltipInfo.ExtraEquipment = doc.Get("ExtraEquipment");

							e.Result = tooltipInfo;
						}
					}
				}
			}
		}


		/// <summary>Bei Beendigung des Hintergrund-Threads zum Abfragen des Indizes der gefundenen Fahrzeugausführungs-Varianten diesen Wert aktualisieren.</summary>
		private void tooltipWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the thread that called RunWorkerAsync, here the UI thread. Each worker
			// serves one lookup: its handlers are detached and it is disposed before the result is
			// used.
			BackgroundWorker worker = (BackgroundWorker)sender;
			worker.DoWork -= new DoWorkEventHandler(this.tooltipWorker_DoWork);
			worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.tooltipWorker_RunWorkerCompleted);
			worker.Dispose();

			// An exception thrown in DoWork, for instance by the index query, arrives here and is
			// shown in a message box.
			if(e.Error != null)
			{
				MessageBox.Show("Fehler bei der Suche: " + e.Error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (!e.Cancelled && e.Result != null)
			{
				TooltipInfo tooltipInfo = (TooltipInfo)e.Result;

				string tooltip = null;
				if (!this.ShowOnlyStandardEquipment)
				{
					// Pipes become comma separators and extras are appended after standard
					// equipment: standard "ABS|ESP" and extras "Navi" give "ABS, ESP, Navi"; the
					// comma between the two parts is added only when both are non-empty.
					tooltip = (tooltipInfo.StandardEquipment ?? string.Empty).Replace("|", ", ");
					if (!string.IsNullOrEmpty(tooltipInfo.ExtraEquipment))
					{
						if (!string.IsNullOrEmpty(tooltip))
						{
							tooltip += ", ";
						}
						tooltip += tooltipInfo.ExtraEquipment.Replace("|", ", ");
					}
				}
				else
				{
					// With ShowOnlyStandardEquipment set, extras are left out of the tooltip just
					// as they are left out of the panel.
					tooltip = (tooltipInfo.StandardEquipment ?? string.Empty).Replace("|", ", ");
				}

				// Tooltip nur anzeigen, wenn sich der Mauszeiger noch über einer Zeile befindet
				if (this.currentToolTipDataRow != null)
				{
					if (this.toolTipForm == null || this.toolTipForm.IsDisposed)
					{
						this.toolTipForm = new ToolTipForm(this);
					}
					this.toolTipForm.ToolTip = tooltip;
					// The form appears at the mouse position taken when the lookup completes, not
					// where the lookup started.
					this.toolTipForm.Location = System.Windows.Forms.Cursor.Position;
					try
					{
						// A failure to show the form is only logged.
						toolTipForm.Show();
					}
					catch (Exception ex)
					{
						logger.Error("Error while showing the tooltip form", ex);
					}
				} // if
			}
		}


		/// <summary>
		/// Called from txtSearch_TextChanged on the UI thread; it starts the thread with
		/// txtSearch.Text, the same text that caller passes in.
		/// </summary>
		private void SearchIndex(string searchText)
		{
			#region Index-Verzeichnis checken und Index laden

			// Opens the index on first use; when that fails, a message box has been shown and no
			// search starts, leaving the list empty.
			if (this.indexSearcher == null)
			{
				if (!this.CreateIndexSearcher())
				{
					return;
				}
			}
			#endregion


			// Suchabfrage neu starten
			if (this.searchThread != null && this.searchThread.ThreadState == ThreadState.Running)
			{
				// Only one search thread runs at a time: the running one is aborted and polled
				// every 10 ms until its state includes Aborted or Stopped, and only then does the
				// next one start.
				this.searchThread.Abort();
				while ((this.searchThread.ThreadState & (ThreadState.Aborted | ThreadState.Stopped)) == 0)
				{
					Thread.Sleep(10);
				}
			}

			// Infotext für die Suche schreiben
			this.lblMatchCount.Text = Globals.ResourceHandler.GetString("caption_MatchCountSearch");

			// Eigentliche Suche in einem Thread starten
			this.searchThread = new Thread(new ParameterizedThreadStart(this.Search));
			// A foreground thread keeps the process alive until the search ends, even after the
			// main window closes.
			this.searchThread.IsBackground = false;
			this.searchThread.Start(this.txtSearch.Text);
		} // SearchIndex()


		/// <summary>Anstoßen des Hintergrund-Threads zum Abfragen des Indizes der gefundenen Fahrzeugausführungs-Varianten</summary>
		/// <param name="vehicleTrimVariantId">Id der Fahrzeugausführungs-Varante</param>
		private void OpenTooltip(int vehicleTrimVariantId)
		{
			#region Index-Verzeichnis checken und Index laden

			// Same lazy open as in SearchIndex; without a searcher no worker is started.
			if (this.indexSearcher == null)
			{
				if (!this.CreateIndexSearcher())
				{
					return;
				}
			}
			#endregion

			if (this.tooltipWorker != null)
			{
				// CancelAsync only sets a flag that the old worker checks after its delay and
				// after its query; that worker still completes, and its result is dropped when it
				// reports cancellation.
				this.tooltipWorker.CancelAsync();
			}
			this.CreateNewTooltipBackgroundWorker();
			// A new worker per row, so the cancellation flag on the old worker cannot affect the
			// new lookup.
			this.tooltipWorker.RunWorkerAsync(vehicleTrimVariantId);
		} // OpenTooltip()


		/// <summary>Hintergrund-Thread zum Abfragen des Indizes der gefundenen Fahrzeugausführungs-Varianten neu erzeugen</summary>
		private void CreateNewTooltipBackgroundWorker()
		{
			this.tooltipWorker = new BackgroundWorker();
			// Required for CancelAsync, which throws InvalidOperationException on workers that do
			// not support cancellation.
			this.tooltipWorker.WorkerSupportsCancellation = true;
			this.tooltipWorker.DoWork += new DoWorkEventHandler(this.tooltipWorker_DoWork);
			this.tooltipWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.tooltipWorker_RunWorkerCompleted);
		} // CreateNewTooltipBackgroundWorker()


		/// <summary>Datentabelle für die Suchergebnisanzeige erstellen</summary>
		/// <returns>Datentabelle für die Suchergebnisanzeige</returns>
		private AlneTia.Data.AODataTable GetSearchResultDataTable()
		{
			// Schema shared by the initial empty table and every search result. Id is long to hold
			// SystemConvert.ToInt64 from Search, the production dates are DateTime, and all other
			// fields are strings as read from the index. The names must match the keys used in
			// Search, ShowEquipment and GetVehicleTrimVariant.
			AlneTia.Data.AODataTable dt = new AlneTia.Data.AODataTable();

			dt.Columns.Add("Id", typeof(long));
			dt.Columns.Add("Type", typeof(string));
			dt.Columns.Add("Make", typeof(string));
			dt.Columns.Add("Model", typeof(string));
			dt.Columns.Add("Trim", typeof(string));
			dt.Columns.Add("Variant", typeof(string));
			dt.Columns.Add("ProductionStart", typeof(DateTime));
			dt.Columns.Add("ProductionEnd", typeof(DateTime));
			dt.Columns.Add("EngineDescription", typeof(string));
			dt.Columns.Add("EnginePower", typeof(string));
			dt.Columns.Add("EngineVolume", typeof(string));
			dt.Columns.Add("NumberOfCylinders", typeof(string));
			dt.Columns.Add("DriveType", typeof(string));
			dt.Columns.Add("DriveName", typeof(string));
			dt.Columns.Add("GearboxType", typeof(string));
			dt.Columns.Add("GearboxName", typeof(string));
			dt.Columns.Add("NumberOfGears", typeof(string));
			dt.Columns.Add("FuelType", typeof(string));
			dt.Columns.Add("Platform", typeof(string));
			dt.Columns.Add("EquipmentVariantDescription", typeof(string));
			dt.Columns.Add("NumberOfDoors", typeof(string));
			dt.Columns.Add("ManufacturerKeyNumber", typeof(string));
			dt.Columns.Add("TypeKeyNumber", typeof(string));
			dt.Columns.Add("OriginalGrossPrice", typeof(string));
			dt.Columns.Add("Currency", typeof(string));
			dt.Columns.Add("AlneTiaCode", typeof(string));
			dt.Columns.Add("CHTypeKeyNumber", typeof(string));
			dt.Columns.Add("StandardEquipment", typeof(string));
			dt.Columns.Add("ExtraEquipment", typeof(string));
			dt.Columns.Add("EngineKeyNumber", typeof(string));
			dt.Columns.Add("CarBodyKeyNumber", typeof(string));

			return dt;
		} // GetSearchResultDataTable()
		
		
		/// <summary>Versuchen den Index zu laden</summary>
		/// <returns>Gibt an, ob der Index erfolgreich erstellt wurde</returns>
		private bool CreateIndexSearcher()
		{
			try
			{
				// Opens a reader over the index folder; a null or missing path or an unreadable
				// index throws and ends in the message box below.
				this.indexSearcher = new IndexSearcher(DirectoryReader.Open(Lucene.Net.Store.FSDirectory.Open(this.IndexDirectoryPath)));
				
				// MaxClauseCount is static, so raising it to int.MaxValue lifts Lucene's clause
				// limit for every BooleanQuery in the process, not only for this control's
				// queries.
				BooleanQuery.MaxClauseCount = int.MaxValue;

				return true;
			} // try
			catch (Exception ex)
			{
				// The resource text is requested together with the exception messages joined by
				// line breaks, and the method then returns false.
				MessageBox.Show(Globals.ResourceHandler.GetString("error_VehicleIndexCouldNotBeLoaded", Utils.GetExceptionMessages(ex, Environment.NewLine)), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} // catch
			return false;
		} // CreateIndexSearcher()


		/// <summary>Ereignisrückruf zum versenden einer Ereignismeldung</summary>
		protected virtual void OnSearchCompleted(SearchCompletedEventArgs e)
		{
			// Called from the delegate that Search runs on the UI thread, after the new result
			// table has been set.
			if (SearchCompleted != null)
			{
				SearchCompleted(this, e);
			}
		} // OnSearchCompleted()

	} // public class AOVehicleSelector : System.Windows.Forms.UserControl, ICultureChange
}
