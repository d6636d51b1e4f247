/*
 * Shows a modal dialog that scans a directory for files matching the extensions of a named import
 * rule set, previews the vehicle data parsed from each file in a list, and turns the rows the user
 * picks into vehicle packages. Load builds the list columns and a matching data table, restores
 * saved list settings and runs the first scan; the date boxes and the Refresh button run it again.
 * Each scan disposes the previous documents, clears the table, then parses every file in the date
 * range with a small preview scope, adding one row per valid match keyed by a fresh GUID that also
 * keys DocumentMap. On OK or double-click, StoreSelected finds each selected row's document by
 * that GUID, parses it again in full and appends a package to VehiclePackages, which DataImporter
 * returns after ShowDialog. A timer polls the selection to enable OK, and list settings are saved
 * when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using AlneTia.Controls;
using AlneTia.Forms;
using AlneTia.Data.Import.Service;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.VehicleData;

namespace AlneTia.Data.Import.UI.WinForms
{
    /// <summary>
    /// Provides the UI for importing vehicles using import rules.
    /// </summary>
    public class DataImportForm : AOForm
    {
        /// <summary>
        /// Static, so once the callback passed to the message dialog runs, no instance of this form
        /// in the process shows the load error again.
        /// </summary>
        private static bool showListSettingsLoadError = true;
        /// <summary>
        /// Same process-wide switch as above, for failures while saving list settings.
        /// </summary>
        private static bool showListSettingsSaveError = true;

        /// <summary>
        /// Set only when the user picks IgnoreAll in the error dialog; from then on, failures on
        /// single files in this form are skipped without a prompt, including on later rescans.
        /// </summary>
        private bool ignoreExceptions;
        /// <summary>
        /// Name of the rule set: it must be a key of ImportManager.ImportRules, it is passed to
        /// every Import call, and it is also the resource id used for the window title.
        /// </summary>
        private readonly string rules;
        /// <summary>
        /// Root directory for every scan; the constructor rejects null or empty values.
        /// </summary>
        private readonly string path;
        /// <summary>
        /// Supplies the culture, the initial date range, multi-select and whether subdirectories
        /// are scanned.
        /// </summary>
        private readonly DataImportOptions options;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Created on first use through the ImportManager property; it supplies the rule sets and
        /// does the parsing.
        /// </summary>
        private ImportManager importManager;

        // This maps a data table value to a document map
        private Dictionary<string, ITextProvider> documentMap;

        /// <summary>
        /// Filled only by StoreSelected; callers read it through the VehiclePackages property after
        /// the dialog closes.
        /// </summary>
        private VehiclePackages vehiclePackages;
        /// <summary>
        /// Set by TextChanged of either date box and cleared at the end of a directory scan, so
        /// leaving a date box rescans only when its text changed since the last scan.
        /// </summary>
        private bool dirty;
        private ResourceManager resourceManager;
        /// <summary>
        /// Path handed to the list's LoadSettings when the form loads and to SaveSettings when it
        /// closes.
        /// </summary>
        private readonly string listSettingsFileName;

        private AODateTextBox dtFrom;
        private AODateTextBox dtUntil;
        private AOButton btnCancel;
        private AOButton btnRefresh;
        private AOButton btnOk;
        private AOLabel lblTimeSpan;
        private AOLabel aoLabel1;
        private AOVehicleList vlsFilesDat;
        private AOStatusBar statusBar;
        private AOButton btnChangeFilterColumns;

        /// <summary>
        /// Gets the vehicle packages.
        /// </summary>
        public VehiclePackages VehiclePackages
        {
            // Created on demand, so a cancelled dialog or an empty selection gives the caller an
            // empty collection rather than null.
            get
            {
                if(null == vehiclePackages)
                {
                    vehiclePackages = new VehiclePackages();
                }
                return vehiclePackages;
            }
        }

        private System.Windows.Forms.Timer Timer
        {
            get
            {
                if(null == timer)
                {
                    timer = new System.Windows.Forms.Timer();
                    // timer_Tick runs every 50 ms to keep the OK button's enabled state in step
                    // with the list selection; Load starts it after the first scan.
                    timer.Interval = 50;
                    timer.Tick += new EventHandler(timer_Tick);
                }
                return timer;
            }
        }

        private ImportManager ImportManager
        {
            get
            {
                if(null == importManager)
                {
                    importManager = new ImportManager();
                }
                return importManager;
            }
        }

        /// <summary>
        /// Fields that ImportManager.Import is asked to extract during the preview scan; a new list
        /// is built on each access, and StoreSelected's later ImportFromDocument call takes no such
        /// scope.
        /// </summary>
        private List<string> PreviewScope
        {
            get
            {
                return new List<string>()
                {
                    "FileNumber",
                    "RegistrationNumber",
                    "FirstRegistrationDate",
                    "Manufacturer",
                    "Type",
                    "Mileage",
                    "CalculationNumber",
                    "CreateDate",
                    "Language"
                };
            }
        }

        /// <summary>
        /// Keys are the GUID strings stored in each row's ID column; Cleanup disposes the values,
        /// and StoreSelected looks rows up by the same key.
        /// </summary>
        private Dictionary<string, ITextProvider> DocumentMap
        {
            get
            {
                if(null == documentMap)
                {
                    documentMap = new Dictionary<string, ITextProvider>();
                }
                return documentMap;
            }
        }

        /// <summary>
        /// Inside Populate and PopulateInternal a parameter of the same name hides this property,
        /// so a plain 'from' there means the argument.
        /// </summary>
        private DateTime from
        {
            // An empty or unparsable date box leaves the range open on that side.
            get { return (dtFrom.Value as DateTime?) ?? DateTime.MinValue; }
        }

        /// <summary>
        /// Compared with dates cut to midnight using a strict greater-than test, so if the box
        /// gives a midnight date, a file written at 17:30 on that day still counts as in range.
        /// </summary>
        private DateTime until
        {
            get { return (dtUntil.Value as DateTime?) ?? DateTime.MaxValue; }
        }

        /// <summary>
        /// Looked up by LoadString; the base name must match the embedded string resources of this
        /// assembly.
        /// </summary>
        private ResourceManager ResourceManager
        {
            get
            {
                if(null == resourceManager)
                {
                    resourceManager = new ResourceManager("AlneTia.Data.Import.UI.WinForms.Resources.Strings", Assembly.GetExecutingAssembly());
                }
                return resourceManager;
            }
        }

        #region Constructors
        /// <summary>
        /// Initializes the import form.
        /// </summary>
        /// <param name="rules">The rule to use for importing.</param>
        /// <param name="path">The directory to search files in.</param>
        /// <param name="options">The import options to use.</param>
        /// <param name="listSettingsFileName">The filename for storing list settings, e.g. position and width of columns.</param>
        /// <param name="listSettingsSuffix">List settings are file-specific and can be distinguished using this suffix.</param>
        public DataImportForm(string rules, string path, DataImportOptions options, string listSettingsFileName, string listSettingsSuffix)
        {
            // Only path is checked; an empty string is also reported as ArgumentNullException.
            if(string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }

            this.rules = rules;
            this.path = path;
            this.options = options;

            // Set the current culture and ui culture
            Thread.CurrentThread.CurrentCulture = this.options.CultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.options.CultureInfo;

            // Must follow the culture switch, because ApplyResources without an explicit culture
            // uses the thread's current UI culture for the localized layout.
            InitializeComponent();

            ignoreExceptions = false;
            this.listSettingsFileName = listSettingsFileName;
            // Possible only after InitializeComponent has created the list control;
            // LoadListSettings runs later, during Load.
            vlsFilesDat.SettingsSuffix = listSettingsSuffix;
        }
        #endregion
        #region Event Handlers
        #region Form functionality
        private void DataImportForm_Load(object sender, EventArgs e)
        {
            // LoadString falls back to the id itself, so a missing resource shows the key text
            // instead of failing.
            lblTimeSpan.Text = LoadString("lblTimeSpan");

            // options.Start and options.End fill the filter boxes; the from and until properties
            // read them back for the first scan at the end of Load.
            dtUntil.Value = options.End;
            dtFrom.Value = options.Start;

            vlsFilesDat.MultiSelect = options.AllowMultiSelect;

            // Load form strings
            this.Text = LoadString(rules);
            btnOk.Text = LoadString("btnOk");
            btnCancel.Text = LoadString("btnCancel");
            btnRefresh.Text = LoadString("btnRefresh");
            btnChangeFilterColumns.Text = LoadString("btnChangeFilterColumns");

            // Load list strings and column defintion
            vlsFilesDat.Columns.Add(LoadString("DataTable_ID_Text"), VehicleListColumnType.Id, "ID", 0, false, false);
            // The third argument of each call equals the name of a DataColumn created below; the
            // ID column has width 0, so the GUID key stays out of view.
            vlsFilesDat.Columns.Add(LoadString("DataTable_FileNumber_Text"), VehicleListColumnType.Text, "Aktenzeichen", 120, false, true);
            vlsFilesDat.Columns.Add(LoadString("DataTable_Code_Text"), VehicleListColumnType.Text, "Kennzeichen", 120, false, true);
            vlsFilesDat.Columns.Add(LoadString("DataTable_Date_Text"), VehicleListColumnType.DateTime, "Datum", 90, false, true, "d");
            vlsFilesDat.Columns.Add(LoadString("DataTable_Make_Text"), VehicleListColumnType.Text, "Hersteller", 120, false, true);
            vlsFilesDat.Columns.Add(LoadString("DataTable_Model_Text"), VehicleListColumnType.Text, "Typ", 120, false, true);
            vlsFilesDat.Columns.Add(LoadString("DataTable_YearOfConstruction_Text"), VehicleListColumnType.DateTime, "Baujahr", 90, false, true, "d");
            vlsFilesDat.Columns.Add(LoadString("DataTable_Mileage_Text"), VehicleListColumnType.Text, "Leistung", 80, false, true);
            vlsFilesDat.Columns.Add(LoadString("DataTable_CalculationNr_Text"), VehicleListColumnType.Text, "Kalkulation-Nr", 120, false, true);

            // Initialize datatable
            AODataTable dt = new AODataTable();

            DataColumn col;
            // This column order fixes the positions used by the object arrays in PopulateInternal,
            // and StoreSelected reads ItemArray[0] as the GUID key; TimeStamp is left at its
            // default because rows supply only nine values.
            col = new DataColumn("ID", typeof(string));
            dt.Columns.Add(col);

            col = new DataColumn("Aktenzeichen", typeof(string));
            dt.Columns.Add(col);

            col = new DataColumn("Kennzeichen", typeof(string));
            dt.Columns.Add(col);

            col = new DataColumn("Datum", typeof(DateTime));
            dt.Columns.Add(col);
            col.AllowDBNull = true;

            col = new DataColumn("Hersteller", typeof(string));
            dt.Columns.Add(col);

            col = new DataColumn("Typ", typeof(string));
            dt.Columns.Add(col);

            col = new DataColumn("Baujahr", typeof(DateTime));
            dt.Columns.Add(col);
            // PopulateInternal stores DBNull here when no first registration date was parsed or
            // the parsed date equals DateTime.MinValue.
            col.AllowDBNull = true;

            col = new DataColumn("Leistung", typeof(string));
            dt.Columns.Add(col);

            col = new DataColumn("Kalkulation-Nr", typeof(string));
            dt.Columns.Add(col);

            col = new DataColumn("TimeStamp", typeof(string));
            dt.Columns.Add(col);

            // Provide the datatable to the list
            vlsFilesDat.DataTable = dt;

            // Apply user settings
            LoadListSettings();

            // Scan directory at startup
            Populate(from, until, path);

            // Started only after the first scan has filled the list; Dispose stops it, detaches
            // the handler and disposes it.
            Timer.Start();
        }

        /// <summary>
        /// Polling instead of a selection event; either a current index or any row in SelectedRows
        /// enables OK.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Enable ok button only when a list item is selected
            if((-1 != vlsFilesDat.SelectedIndex) || (0 < vlsFilesDat.SelectedRows.Count))
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Populate(from, until, path);
        }

        private void btnChangeFilterColumns_Click(object sender, EventArgs e)
        {
            vlsFilesDat.ShowColumnFilterInclusionForm();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Packages are collected before the result is set, so they are ready when ShowDialog
            // returns; btnOk's DialogResult is None, so this assignment is what ends the modal
            // dialog.
            StoreSelected();
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Leaves VehiclePackages as it is, so the caller gets an empty collection unless
            // packages were stored earlier.
            DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region Datatable functionality
        private void vlsFiles_DoubleClick(object sender, EventArgs e)
        {
            // Assign selected values to Vehicle Package property
            StoreSelected();

            // Same outcome as OK: the selected rows become packages and the dialog ends with
            // DialogResult.OK.
            DialogResult = DialogResult.OK;

            // Close the import dialog
            Close();
        }

        /// <summary>
        /// Rescans only when the text changed since the last scan, so moving focus alone does not
        /// parse the directory again.
        /// </summary>
        private void dtFrom_Leave(object sender, EventArgs e)
        {
            if(dirty)
            {
                Populate(from, until, path);
            }
        }

        private void dtUntil_Leave(object sender, EventArgs e)
        {
            if(dirty)
            {
                Populate(from, until, path);
            }
        }

        /// <summary>
        /// Enter forces a rescan even when dirty is false, and marking it handled stops the box
        /// from processing the character itself.
        /// </summary>
        private void dtFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                e.Handled = true;
                Populate(from, until, path);
            }
        }

        /// <summary>
        /// Same Enter handling as for the from box.
        /// </summary>
        private void dtUntil_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                e.Handled = true;
                Populate(from, until, path);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Runs whatever the dialog result, so column changes persist between sessions; save
        /// failures are shown, not thrown.
        /// </summary>
        private void DataImportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveListSettings();
        }

        #region IDispose pattern
        /// <summary>
        /// Releases unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources;
        /// <see langword="false"/> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs while the list and its table still exist: it disposes documents still
            // held in DocumentMap, then the table itself is disposed.
            if(disposing)
            {
                Cleanup();

                vlsFilesDat.DataTable.Dispose();

                if(null != timer)
                {
                    // Stopped and detached before disposal so that no Tick reaches a disposed
                    // form.
                    timer.Stop();
                    timer.Tick -= new EventHandler(timer_Tick);
                    timer.Dispose();
                    timer = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Internal Stuff
        /// <summary>
        /// Provides text for the specified string id.
        /// </summary>
        /// <param name="id">The string id.</param>
        /// <returns>The substring.</returns>
        protected string LoadString(string id)
        {
            string s = ResourceManager.GetString(id);

            // Returning the id keeps labels readable when a resource is missing; with no string
            // for the rule name, the title shows the rule name.
            if(null == s) return id;
            else return s;
        }

        /// <summary>
        /// Releases every document from the last scan and empties both the map and the table
        /// together, keeping row keys and map entries in step; called before each rescan and on
        /// dispose.
        /// </summary>
        private void Cleanup()
        {
            // Remove external references
            foreach(string key in DocumentMap.Keys)
            {
                IDisposable documentProvider = DocumentMap[key] as IDisposable;

                if(null != documentProvider)
                {
                    // Invoke dispose to close provider resources
                    documentProvider.Dispose();
                }
            }
            // Clear internal data structures
            DocumentMap.Clear();
            vlsFilesDat.DataTable.Clear();
        }

        /// <summary>
        /// Each scan starts from an empty table, so results do not add up across rescans;
        /// subdirectories go through PopulateInternal directly and add to the same table.
        /// </summary>
        private void Populate(DateTime from, DateTime to, string dir)
        {
            // Clean up the resources of the current datatable
            Cleanup();

            PopulateInternal(from, to, dir);
        }

        private void PopulateInternal(DateTime from, DateTime to, string dir)
        {
            // Checked outside the try block below, so an unknown rule set escapes to the caller of
            // Populate, such as Load or a button handler.
            if(false == ImportManager.ImportRules.ContainsKey(rules))
            {
                throw new Exception(string.Format("The rule set '{0}' is unknown. Please ensure that the xml is present in the bin directory.", rules));
            }
            // A rule set with no Documents treats the container file itself as the document, so
            // its extensions drive the scan; with one or more documents, the default document's
            // extensions are used.
            bool containerIsDocument = (0 == ImportManager.ImportRules[rules].Context.Documents.Count);

            List<string> fileExtensions;
            ImportContext context = ImportManager.ImportRules[rules].Context;

            if(!containerIsDocument)
            {
                fileExtensions = context.DefaultDocument.FileExtensions;
            }
            else
            {
                fileExtensions = context.Container.FileExtensions;
            }

            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dir);

                List<FileInfo> fileInfos = new List<FileInfo>();

                foreach(string fileExtension in fileExtensions)
                {
                    // "*" plus the extension matches files of this directory only; subdirectories
                    // are covered by the recursion further down.
                    fileInfos.AddRange(dirInfo.GetFiles("*" + fileExtension));
                }

                foreach(FileInfo fileInfo in fileInfos)
                {
                    try
                    {
                        // The time of day is dropped so the range test works by calendar day: a
                        // file written at 14:05 on the from day becomes midnight of that day and
                        // passes, because from > lastWriteTime is false when both are equal.
                        DateTime lastWriteTime = new DateTime(fileInfo.LastWriteTime.Year,
                                                                fileInfo.LastWriteTime.Month,
                                                                fileInfo.LastWriteTime.Day);
                        if((from > lastWriteTime) || (lastWriteTime > to))
                        {
                            continue;
                        }

                        // Check if file is empty
                        if(0 == fileInfo.Length)
                        {
                            // Thrown into the catch for this file, so an empty file brings up the
                            // error dialog unless errors are being ignored.
                            throw new Exception(LoadString("Import_ZeroLengthFile"));
                        }

                        // Gets all matches
                        IEnumerable<IParserContext> parserContexts = ImportManager.Import(fileInfo.FullName, rules, PreviewScope);

                        // One file can give several parser contexts; each one that passes the
                        // checks gets its own row and its own DocumentMap entry.
                        foreach(IParserContext parserContext in parserContexts)
                        {
                            // Check validity of values by applying date range of view
                            bool valid = true;
                            // Holds only CreateDate for the range test and the row's date column;
                            // it is never added to VehiclePackages.
                            VehiclePackage vehiclePackage = new VehiclePackage();

                            // Reads only fields that are both insertable and matched; CreateDate
                            // is parsed with the invariant culture, and a parse failure throws to
                            // the per-file handler, skipping the file's remaining contexts.
                            foreach(string value in parserContext.Insertables)
                            {
                                if(parserContext.Matches.ContainsKey(value))
                                {
                                    // Check if vehicles have to be from a date range
                                    string match = parserContext.Matches[value];
                                    switch(value)
                                    {
                                        case "ExternDataKey":
                                            vehiclePackage.ExternDataKey = match;
                                            break;
                                        case "CreateDate":
                                            vehiclePackage.CreateDate = DateTime.Parse(match, CultureInfo.InvariantCulture);
                                            // Cut to midnight like the file date, so a context
                                            // whose create date falls outside the range is dropped
                                            // even when the file's write date was inside it.
                                            DateTime t = new DateTime(vehiclePackage.CreateDate.Year,
                                                                        vehiclePackage.CreateDate.Month,
                                                                        vehiclePackage.CreateDate.Day);
                                            if((from > t) || (t > to))
                                            {
                                                valid = false;
                                            }
                                            break;
                                        case "FileNumber":
                                            vehiclePackage.FileNumber = match;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            // A context with neither a file number nor a calculation number is
                            // dropped whatever its dates.
                            if(false == parserContext.Matches.ContainsKey("FileNumber")
                                    && false == parserContext.Matches.ContainsKey("CalculationNumber"))
                            {
                                valid = false;
                            }
                            if(true == valid)
                            {
                                // Set datarow fields
                                string code = string.Empty;
                                string make = string.Empty;
                                string type = string.Empty;
                                string mileage = string.Empty;
                                string calcNumber = string.Empty;


                                // Set column fields with new values
                                if(parserContext.Matches.ContainsKey("RegistrationNumber"))
                                {
                                    code = parserContext.Matches["RegistrationNumber"];
                                }
                                if(parserContext.Matches.ContainsKey("Manufacturer"))
                                {
                                    make = parserContext.Matches["Manufacturer"];
                                }
                                if(parserContext.Matches.ContainsKey("Type"))
                                {
                                    type = parserContext.Matches["Type"];
                                }
                                // Stays DBNull unless a real date was parsed; a value equal to
                                // DateTime.MinValue counts as absent.
                                object firstRegDateObject = DBNull.Value;
                                if(parserContext.Matches.ContainsKey("FirstRegistrationDate"))
                                {
                                    DateTime date = DateTime.Parse(parserContext.Matches["FirstRegistrationDate"], CultureInfo.InvariantCulture);
                                    if(DateTime.MinValue != date)
                                    {
                                        firstRegDateObject = date;
                                    }
                                }
                                if(parserContext.Matches.ContainsKey("Mileage"))
                                {
                                    mileage = parserContext.Matches["Mileage"];
                                }
                                if(parserContext.Matches.ContainsKey("CalculationNumber"))
                                {
                                    calcNumber = parserContext.Matches["CalculationNumber"];
                                }

                                // Create GUID for IDcolumn
                                Guid id = Guid.NewGuid();

                                // Values follow the column order built in Load; the date column
                                // takes the parsed CreateDate when it differs from
                                // DateTime.MinValue, and otherwise the file's write date cut to
                                // midnight.
                                vlsFilesDat.DataTable.Rows.Add(new object[]
                                { 
                                    id.ToString(), 
                                    ((parserContext.Matches.ContainsKey("FileNumber")) 
                                        ? parserContext.Matches["FileNumber"] 
                                        : string.Empty), 
                                    code, 
                                    ((DateTime.MinValue != vehiclePackage.CreateDate) 
                                        ? vehiclePackage.CreateDate 
                                        : lastWriteTime), 
                                    make, type, firstRegDateObject, mileage, calcNumber
                                });

                                // Depend on language we have to use different encodings to read the values
                                // at a proper way
                                Encoding encoding = Encoding.GetEncoding(1252);
                                // A context with no Language match is accepted as it is; of the
                                // codes present, only D and GR are accepted.
                                if(parserContext.Matches.ContainsKey("Language"))
                                {
                                    string language = parserContext.Matches["Language"];

                                    switch(language)
                                    {
                                        case "D":
                                            encoding = Encoding.GetEncoding(1252);
                                            break;
                                        case "GR":
                                            encoding = Encoding.GetEncoding(1253);
                                            break;
                                        default:
                                            // Removes the row just added before throwing, so no
                                            // row is left without a DocumentMap entry; rows
                                            // already added from earlier contexts of the same file
                                            // stay.
                                            vlsFilesDat.DataTable.Rows.RemoveAt(vlsFilesDat.DataTable.Rows.Count - 1);
                                            throw new Exception(string.Format("Unknown DAT document language: '{0}'", parserContext.Matches["Language"]));
                                    }
                                }

                                // The parser context has to implement IDocumentProvider; its
                                // document is stored under the row's GUID so StoreSelected can
                                // parse it again and Cleanup can dispose it.
                                IDocumentProvider documentProvider = parserContext as IDocumentProvider;
                                DocumentMap.Add(id.ToString(), documentProvider.Document);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // When IgnoreAll was chosen earlier, the failing file is skipped silently
                        // and the loop goes on with the next file.
                        if(false == ignoreExceptions)
                        {
                            using(ImportErrorForm errorForm = new ImportErrorForm(fileInfo, ex))
                            {
                                errorForm.ShowDialog(this);
                                switch(errorForm.Result)
                                {
                                    case ImportErrorResult.Abort:
                                        {
                                            // Close ends the dialog, and the return stops scanning
                                            // the remaining files of this directory.
                                            Close();
                                            return;
                                        }
                                    case ImportErrorResult.Ignore:
                                        {
                                            break;
                                        }
                                    // IgnoreAll skips this file too and suppresses the dialog for
                                    // every later failure in this form instance.
                                    case ImportErrorResult.IgnoreAll:
                                        {
                                            ignoreExceptions = true;
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
                // Subdirectories are scanned depth-first after this directory's files, adding rows
                // to the same table since Cleanup does not run again.
                if(options.Recursive)
                {
                    foreach(DirectoryInfo subdirInfo in dirInfo.GetDirectories())
                    {
                        PopulateInternal(this.from, until, subdirInfo.FullName);
                    }
                }

                // nothing to do anymore
                dirty = false;
            }
            catch(Exception)
            {
                // Ignore directory
            }
        }

        /// <summary>
        /// For each selected row, the GUID in column 0 finds the stored document, which is parsed
        /// again with the full rule set to build one Vehicle; the package also takes ExternDataKey,
        /// CreateDate and FileNumber from the context's insertables.
        /// </summary>
        private void StoreSelected()
        {
            foreach(DataRow dr in vlsFilesDat.SelectedRows)
            {
                // Throws KeyNotFoundException for a row with no map entry; every row that
                // PopulateInternal keeps has one.
                ITextProvider documentProvider = DocumentMap[dr.ItemArray[0] as string];

                IParserContext context = ImportManager.ImportFromDocument(documentProvider, rules);

                // The vehicle is built from the context's matches, and each package holds that
                // single vehicle.
                Vehicle vehicle = new TargetCreator<Vehicle>().CreateFrom(context);
                VehiclePackage vehiclePackage = new VehiclePackage();
                vehiclePackage.Vehicles.Add(vehicle);
                VehiclePackages.Add(vehiclePackage);

                // Check if parserContext has Content for Package-insertables
                // and retrieve match for this field
                foreach(string value in context.Insertables)
                {
                    if(context.Matches.ContainsKey(value))
                    {
                        string match = context.Matches[value];
                        switch(value)
                        {
                            case "ExternDataKey":
                                vehiclePackage.ExternDataKey = match;
                                break;
                            case "CreateDate":
                                // No range check here; the row already passed it during the
                                // preview scan.
                                vehiclePackage.CreateDate = DateTime.Parse(match, CultureInfo.InvariantCulture);
                                break;
                            case "FileNumber":
                                vehiclePackage.FileNumber = match;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Only the context is disposed; its DocumentMap entry stays until the next
                // Cleanup, so the same row can be stored again.
                IDisposable disposableContext = context as IDisposable;
                if(null != disposableContext)
                {
                    disposableContext.Dispose();
                }
            }
        }

        private void dtFrom_TextChanged(object sender, EventArgs e)
        {
            // Only marks the range as changed; the rescan waits for Leave or Enter.
            dirty = true;
        }

        private void dtUntil_TextChanged(object sender, EventArgs e)
        {
            dirty = true;
        }

        /// <summary>
        /// A missing file is skipped; a malformed XML file is ignored and the list keeps the
        /// columns set up in Load; other failures show a warning until its callback turns the
        /// warning off for the process.
        /// </summary>
        private void LoadListSettings()
        {
            try
            {
                if(File.Exists(listSettingsFileName))
                {
                    vlsFilesDat.LoadSettings(listSettingsFileName, true, true);
                }
            }
            catch(System.Xml.XmlException)
            {
                // listSettingsFile is damaged
            }
            catch(Exception ex)
            {
                if(showListSettingsLoadError)
                {
                    AOMessageDialog.ShowExclamation(Resources.Strings.Heading_LoadListSettings,
                                                    string.Format(Resources.Strings.Error_LoadListSettings, listSettingsFileName, ex.Message),
                                                    delegate()
                                                    { showListSettingsLoadError = false; });
                }
            }
        }

        private void SaveListSettings()
        {
            try
            {
                // Failures are caught and reported through the dialog instead of being thrown from
                // the FormClosed handler.
                vlsFilesDat.SaveSettings(listSettingsFileName);
            }
            catch(Exception ex)
            {
                if(showListSettingsSaveError)
                {
                    AOMessageDialog.ShowExclamation(Resources.Strings.Heading_SaveListSettings,
                                                    string.Format(Resources.Strings.Error_SaveListSettings, listSettingsFileName, ex.Message),
                                                    delegate()
                                                    { showListSettingsSaveError = false; });
                }
            }
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls, applies localized resources and wires each event handler used
        /// above; btnOk keeps DialogResult None so its handler can fill VehiclePackages before
        /// setting the result, while btnCancel ends the dialog through its own DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataImportForm));
            this.dtFrom = new AODateTextBox();
            this.lblTimeSpan = new AOLabel();
            this.dtUntil = new AODateTextBox();
            this.btnRefresh = new AOButton();
            this.vlsFilesDat = new AOVehicleList();
            this.btnCancel = new AOButton();
            this.btnOk = new AOButton();
            this.aoLabel1 = new AOLabel();
            this.statusBar = new AOStatusBar();
            this.btnChangeFilterColumns = new AOButton();
            this.SuspendLayout();
            // 
            // dtFrom
            // 
            this.dtFrom.CaptionLabel = this.lblTimeSpan;
            this.dtFrom.ErrorProvider = null;
            resources.ApplyResources(this.dtFrom, "dtFrom");
            this.dtFrom.MaxLength = 32767;
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.SelectedText = "";
            this.dtFrom.SelectionLength = 0;
            this.dtFrom.SelectionStart = 0;
            this.dtFrom.Leave += new EventHandler(this.dtFrom_Leave);
            this.dtFrom.TextChanged += new EventHandler(this.dtFrom_TextChanged);
            this.dtFrom.KeyPress += new KeyPressEventHandler(this.dtFrom_KeyPress);
            // 
            // lblTimeSpan
            // 
            this.lblTimeSpan.Image = null;
            resources.ApplyResources(this.lblTimeSpan, "lblTimeSpan");
            this.lblTimeSpan.Name = "lblTimeSpan";
            this.lblTimeSpan.Prefix = null;
            this.lblTimeSpan.Suffix = null;
            this.lblTimeSpan.Text = "Zeitraum";
            // 
            // dtUntil
            // 
            this.dtUntil.CaptionLabel = this.lblTimeSpan;
            this.dtUntil.ErrorProvider = null;
            resources.ApplyResources(this.dtUntil, "dtUntil");
            this.dtUntil.MaxLength = 32767;
            this.dtUntil.Name = "dtUntil";
            this.dtUntil.SelectedText = "";
            this.dtUntil.SelectionLength = 0;
            this.dtUntil.SelectionStart = 0;
            this.dtUntil.Leave += new EventHandler(this.dtUntil_Leave);
            this.dtUntil.TextChanged += new EventHandler(this.dtUntil_TextChanged);
            this.dtUntil.KeyPress += new KeyPressEventHandler(this.dtUntil_KeyPress);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.DialogResult = DialogResult.None;
            this.btnRefresh.IconForNormalDisabledState = null;
            this.btnRefresh.IconForNormalState = null;
            this.btnRefresh.IconForPressedDisabledState = null;
            this.btnRefresh.IconForPressedState = null;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // vlsFilesDat
            // 
            resources.ApplyResources(this.vlsFilesDat, "vlsFilesDat");
            this.vlsFilesDat.Name = "vlsFilesDat";
            this.vlsFilesDat.SelectedIndex = -1;
            this.vlsFilesDat.SettingsSuffix = null;
            this.vlsFilesDat.TopIndex = 0;
            this.vlsFilesDat.DoubleClick += new EventHandler(this.vlsFiles_DoubleClick);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.IconForNormalDisabledState = null;
            this.btnCancel.IconForNormalState = null;
            this.btnCancel.IconForPressedDisabledState = null;
            this.btnCancel.IconForPressedState = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = DialogResult.None;
            this.btnOk.IconForNormalDisabledState = null;
            this.btnOk.IconForNormalState = null;
            this.btnOk.IconForPressedDisabledState = null;
            this.btnOk.IconForPressedState = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new EventHandler(this.btOk_Click);
            // 
            // aoLabel1
            // 
            this.aoLabel1.Image = null;
            resources.ApplyResources(this.aoLabel1, "aoLabel1");
            this.aoLabel1.Name = "aoLabel1";
            this.aoLabel1.Prefix = null;
            this.aoLabel1.Suffix = null;
            this.aoLabel1.Text = "-";
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            // 
            // btnChangeFilterColumns
            // 
            resources.ApplyResources(this.btnChangeFilterColumns, "btnChangeFilterColumns");
            this.btnChangeFilterColumns.DialogResult = DialogResult.None;
            this.btnChangeFilterColumns.IconForNormalDisabledState = null;
            this.btnChangeFilterColumns.IconForNormalState = null;
            this.btnChangeFilterColumns.IconForPressedDisabledState = null;
            this.btnChangeFilterColumns.IconForPressedState = null;
            this.btnChangeFilterColumns.Name = "btnChangeFilterColumns";
            this.btnChangeFilterColumns.Click += new EventHandler(this.btnChangeFilterColumns_Click);
            // 
            // DataImportForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnChangeFilterColumns);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.vlsFilesDat);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.dtUntil);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.lblTimeSpan);
            this.Controls.Add(this.aoLabel1);
            this.Controls.Add(this.statusBar);
            this.Name = "DataImportForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new FormClosedEventHandler(this.DataImportForm_FormClosed);
            this.Load += new EventHandler(this.DataImportForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
