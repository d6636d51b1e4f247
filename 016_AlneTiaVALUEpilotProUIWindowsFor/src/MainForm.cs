/*
 * Hosts the main window of the vehicle valuation client: three input tabs (passenger car,
 * motorbike, truck), a result area and a toolbar whose buttons dispatch to the ToolbarCommand_
 * methods. A request flows from the active tab's input control into an InputInfo, is archived,
 * then sent to the web service on a BackgroundWorker; the completion handler shows the result,
 * downloads or links the PDF and writes the optional XML file. The ActiveControl property is
 * shared state: almost every method reads its ConfigurationInfo, InputInfo, Result and FormState,
 * so the active tab decides what is sent, shown and enabled. The constructor must finish loading
 * configuration and choosing the active control before the splash screen, language switch and
 * country settings run, because all of them read ActiveControl.ConfigurationInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using AlneTia.Data.Exchange.VALUEcontrol;
using AlneTia.Data.Import.UI.WinForms;
using AlneTia.Data.VehicleData;
using AlneTia.Forms;
using AlneTia.Mail;
using AlneTia.Net.Utils;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.Model.EquipmentParser;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties;
using AlneTia.Controls;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Forms;
using Microsoft.Web.Services3.Messaging;
using VehicleType = AlneTia.VALUEpilot.Pro.Model.VehicleType;
using EquipmentItem = AlneTia.VALUEpilot.Pro.Model.EquipmentParser.EquipmentItem;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    /// <summary>
    /// Main application window; each of the three input controls keeps its own configuration copy,
    /// form state, input and result, and the form works on whichever one ActiveControl points to.
    /// </summary>
    public class MainForm : AOForm
    {
        #region Constants

        /// <summary>
        /// Culture used for the interface language when the loaded configuration has no Language
        /// value.
        /// </summary>
        internal const string DefaultLanguageCulture = "de-DE";

        internal const string DefaultDataCulture = "de-DE";

        #endregion

        #region Fields

        /// <summary>Helper to interact with the file system.</summary>
        private readonly FileService fileService;

        /// <summary>Helper class to access localized resources.</summary>
        private readonly ResourceHelper resourceHelper;

        /// <summary>Handles Webservice communication with the VALUEcontrol system.</summary>
        private readonly WebserviceClient webserviceClient;

        /// <summary>instance of the option form</summary>
        private readonly OptionsForm optionsForm;

        /// <summary>instance of the new form.</summary>
        private readonly NewForm newForm;

        /// <summary>
        /// Configuration as it was on disk before an import file prefilled the form; it stays null
        /// unless ReadImportFile runs with backupDefaultSettings set, and it is handed to
        /// SaveConfiguration when the form closes.
        /// </summary>
        private ConfigurationInfo originalConfigurationInfo;

        /// <summary>
        /// Bitmap shown by the splash form; disposed together with the splash form in
        /// CloseSplashScreen.
        /// </summary>
        private Bitmap splashBitmap;

        /// <summary>
        /// Splash window opened by ShowSplashScreen; stays null when the splash screen is disabled,
        /// which CloseSplashScreen checks before closing it.
        /// </summary>
        private AOSplashForm splashForm;

        /// <summary>
        /// Moment the splash screen became visible; CloseSplashScreen measures its minimum display
        /// time from here.
        /// </summary>
        private DateTime splashStartTime;

        /// <summary>
        /// Target opened by the PDF toolbar button: either the local file path returned by the
        /// asynchronous download or, when local saving is off, the document URL itself. Null or
        /// empty means no document for the current result.
        /// </summary>
        private string downloadedPdfFileName;

        /// <summary>
        /// True once the document named by downloadedPdfFileName is available to open.
        /// </summary>
        private bool pdfDownloadReady;


        internal int? ZipCodeLength;

        /// <summary>
        /// Worker that runs the replacement value corridor request off the UI thread;
        /// ToolbarCommand_Send starts it only when it is idle.
        /// </summary>
        private BackgroundWorker bgwReplacementValueCorridor;

        private readonly Log logger = new Log("MainForm");

        #endregion

        #region Constructors

        /// <summary>
        /// initializes the form
        /// </summary>
        public MainForm()
        {
            // InitializeComponent must run first because the input controls, toolbar and tab
            // control it creates are used by every following step.
            InitializeComponent();
            fileService = new FileService(Application.ExecutablePath);

            // Each input control receives its own clone, so settings changed on one tab do not
            // leak into the others; configInfo itself is still used afterwards for the equipment
            // download.
            ConfigurationInfo configInfo = LoadConfiguration();

            TruckInputControl.Initialize(this, (ConfigurationInfo)configInfo.Clone());
            PkwInputControl.Initialize(this, (ConfigurationInfo)configInfo.Clone());
            KradInputControl.Initialize(this, (ConfigurationInfo)configInfo.Clone());

            // Must be set before the splash screen and the option dialogs are created, since
            // GetCopyRightInfo, GetHotLineInfo and the dialogs read
            // ActiveControl.ConfigurationInfo; assigning it also selects the first tab.
            ActiveControl = PkwInputControl;

            if (!Settings.Default.DisableSplashScreen)
                ShowSplashScreen();

            // initialize logging
            fileService.InitLog();

            // Created after the splash screen so that the splash is visible while the remaining
            // setup and the equipment download run.
            resourceHelper = new ResourceHelper();

            // webservice configuration
            webserviceClient = new WebserviceClient(Settings.Default.VALUEcontrolServiceUrl);
            // Timeout and namespace come from the application settings, so changing the service
            // endpoint needs no code change.
            webserviceClient.RequireMtom = false;
            webserviceClient.Timeout = Settings.Default.VALUEcontrolServiceTimeout;
            webserviceClient.WebserviceNamespace = Settings.Default.VALUEcontrolServiceNamespace;

            // Centers the window on the screen it belongs to; for example a 1000-pixel-wide form
            // on a 1920-pixel screen gets Left = (1920 - 1000) / 2 = 460.
            var currentScreen = Screen.FromControl(this);
            Left = (currentScreen.Bounds.Width - Width) / 2;
            Top = (currentScreen.Bounds.Height - Height) / 2;

            // form instances
            optionsForm = new OptionsForm(this, ActiveControl.ConfigurationInfo);
            // Both dialogs share the configuration object of the passenger car control, not the
            // configInfo loaded above, so edits in the options dialog act on that tab's copy.
            newForm = new NewForm(this, ActiveControl.ConfigurationInfo);

            // Must come after the two dialogs exist, because ChangeLanguage also relabels
            // optionsForm and newForm.
            ChangeLanguage(ActiveControl.ConfigurationInfo.InterfaceInfo.Language);

            // Runs synchronously during construction, so a slow service delays the window while
            // the splash screen is shown.
            DownloadEquipmentItems(configInfo);
            SetControlState(FormState.Initial);


            // MakeCountrywiseSettings ends with ReInitializeUI, which clears all three input
            // controls; anything set on the controls before this point is reset.
            MakeCountrywiseSettings();

            PkwInputControl.SetDefaultRadius();
        }
        /// <summary>
        /// Fetches the equipment item list from the service and stores it through the file service;
        /// skipped entirely when no user ID is configured, so nothing is downloaded or overwritten
        /// before the user has set up credentials.
        /// </summary>
        private void DownloadEquipmentItems(ConfigurationInfo configuration)
        {
            if (!string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.UserInfo.UserID))
            {
                WebserviceHelper webserviceHelper = new WebserviceHelper(webserviceClient);
                List<EquipmentItem> equipmentItems = webserviceHelper.DownloadEquipmentItems(configuration);
                fileService.SaveEquipmentItems(equipmentItems);
            }
        }

        /// <summary>
        /// Start-up with command-line arguments: the first argument is treated as an import file
        /// that prefills the form; further arguments are ignored.
        /// </summary>
        public MainForm(string[] arg)
            : this()
        {
            // The radius default is applied before reading the file because the import below
            // passes useRadius = false and so keeps this default.
            if (arg != null && arg.Length > 0)
            {
                ActiveControl.SetDefaultRadius();
                // Path.Combine returns arg[0] unchanged when it is already rooted, so both
                // absolute paths and paths relative to the working directory are accepted.
                string argPath = Path.Combine(Environment.CurrentDirectory, arg[0]);
                if (File.Exists(argPath))
                {
                    // backupDefaultSettings = true stores the on-disk configuration in
                    // originalConfigurationInfo before the import changes file names and flags, so
                    // the closing handler can save against the original values.
                    ReadImportFile(argPath, true, false);
                }
            }
        }

        /// <summary>
        /// True only when LuceneIndexPath found a non-empty index folder for the current data
        /// model; controls the visibility of the search toolbar button.
        /// </summary>
        public bool ShowLuceneSearch
        {
            get
            {
                return !string.IsNullOrEmpty(LuceneIndexPath);
            }
        }

        /// <summary>
        /// Returns the index path
        /// </summary>
        private string LuceneIndexPath
        {
            get
            {
                // When BaseDirectoryPath does not exist as given (relative to the working
                // directory or absolute), it is resolved relative to the executable's folder
                // instead; for example "Data" becomes <exe folder>\Data.
                string baseDir = Settings.Default.BaseDirectoryPath;
                if (!Directory.Exists(Settings.Default.BaseDirectoryPath))
                {
                    baseDir = Path.Combine(
                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        Settings.Default.BaseDirectoryPath);
                }
                // The index lives in a per-culture subfolder, e.g. a DataModel of "de-DE" gives
                // <base>\Index\de-DE.
                var luceneIndexPath = Path.Combine(Path.Combine(baseDir, "Index"), CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel).Name);

                // Directory.GetFiles only counts files directly in the folder, so a folder holding
                // only subdirectories counts as empty and the search stays hidden.
                if (Directory.Exists(luceneIndexPath) && Directory.GetFiles(luceneIndexPath).Length > 0)
                {
                    return luceneIndexPath;
                }
                return string.Empty;
            }
        }

        #endregion
        /// <summary>
        /// Assigns the same culture to formatting and resource lookup on the calling thread; the
        /// worker methods call it because they run on a different thread than the UI.
        /// </summary>
        private static void SetLanguageCulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
        }

        #region Public Methods

        /// <summary>creates a new request</summary>
        public void CreateNew(string filenumber)
        {
            SetFileNumber(filenumber);

            // delete PDF url
            downloadedPdfFileName = null;

            ActiveControl.CreateNew(filenumber);
            ResultAreaControl.CreateNew();
        }


        /// <summary>
        /// Only a non-empty file number moves the active control to the Valid state; null or ""
        /// leaves the state unchanged, which ReInitializeUI relies on to stay Initial.
        /// </summary>
        private void SetFileNumber(string filenumber)
        {
            if (!string.IsNullOrEmpty(filenumber))
            {
                ActiveControl.SetFileNumber(filenumber);
                SetControlState(FormState.Valid);
            }
        }


        /// <summary>
        /// Puts the active control into Initial, empties all three input controls, then resets the
        /// active control and result area again through CreateNew(null), which does not change the
        /// state because the file number is null.
        /// </summary>
        public void ReInitializeUI()
        {
            SetControlState(FormState.Initial);
            GetControlForVehicleType(VehicleType.PKW).CreateNew(null);
            GetControlForVehicleType(VehicleType.LKW).CreateNew(null);
            GetControlForVehicleType(VehicleType.KRAD).CreateNew(null);

            CreateNew(null);
        }

        /// <summary>
        /// The form has not been shown yet at this point, so the splash is centered with the same
        /// arithmetic as the main window instead of relying on the parent form.
        /// </summary>
        internal void ShowSplashScreen()
        {
            splashBitmap = new Bitmap(AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties.Resources.VALUEpilot_pro);
            splashForm = new AOSplashForm(splashBitmap, null, AOLayeredForm.FormStartPosition.CenterScreen, GetCopyRightInfo(), GetHotLineInfo());
            splashForm.FadeInAndOut = Settings.Default.ShowSplashScreenEffekt;
            splashForm.FadeInTime = 500;
            splashForm.FadeOutTime = 500;
            splashForm.ShowVersionLabel = false;

            Screen currentScreen = Screen.FromControl(this);
            splashForm.Left = (currentScreen.Bounds.Width - splashForm.Width) / 2;
            splashForm.Top = (currentScreen.Bounds.Height - splashForm.Height) / 2;

            splashForm.Show();
            splashForm.Refresh();
            // Taken after Show and Refresh so the minimum display time counts from when the splash
            // is actually on screen.
            splashStartTime = DateTime.Now;
        }

        /// <summary>
        /// Keeps the splash visible for at least two seconds in total: if Load is reached 0.5 s
        /// after it appeared, the UI thread sleeps another 1.5 s. When no splash was shown,
        /// splashStartTime is DateTime.MinValue, the remaining time is negative and no sleep
        /// happens.
        /// </summary>
        internal void CloseSplashScreen()
        {
            TimeSpan remainingShowtime = TimeSpan.FromSeconds(2) - (DateTime.Now - splashStartTime);
            if (remainingShowtime > TimeSpan.Zero)
            {
                Thread.Sleep(remainingShowtime);
            }

            if (splashForm != null)
            {
                splashForm.Close();
                splashForm.Dispose();
            }

            if (splashBitmap != null)
            {
                splashBitmap.Dispose();
            }
        }

        /// <summary>
        /// Checks the configuration informations for existance of data
        /// </summary>
        /// <returns>a collection of hints, if something was missing</returns>
        private string CheckConfiguration()
        {
            // Collects one localized hint per problem, each ending in CRLF; an empty result means
            // the request may be sent. Nothing is checked when ConfigurationInfo is null.
            StringBuilder errors = new StringBuilder();
            if (ActiveControl.ConfigurationInfo != null)
            {

                if (ActiveControl.ConfigurationInfo.UserInfo != null)
                {
                    // A user ID shorter than eight characters counts as invalid, so "1234567" is
                    // rejected while "12345678" passes.
                    if (string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.UserInfo.UserID) || ActiveControl.ConfigurationInfo.UserInfo.UserID.Length < 8)
                    {
                        errors.Append(Globals.ResourceHandler.GetString("MainForm_Configuration_InvalidParticipantId"));
                        errors.Append("\r\n");
                    }

                    if (string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.UserInfo.UserPassword))
                    {
                        errors.Append(Globals.ResourceHandler.GetString("MainForm_Configuration_InvalidPassword"));
                        errors.Append("\r\n");
                    }
                }

                if (ActiveControl.ConfigurationInfo.FolderInfo != null)
                {
                    // Folders are optional: an empty setting is accepted, only a configured folder
                    // that does not exist is reported.
                    if (!string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.PdfFolder) &&
                        !Directory.Exists(ActiveControl.ConfigurationInfo.FolderInfo.PdfFolder))
                    {
                        errors.Append(Globals.ResourceHandler.GetString("MainForm_Configuration_InvalidPdfFolder"));
                        errors.Append("\r\n");

                    }

                    if (!string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.XmlFolder) &&
                        !Directory.Exists(ActiveControl.ConfigurationInfo.FolderInfo.XmlFolder))
                    {
                        errors.Append(Globals.ResourceHandler.GetString("MainForm_Configuration_InvalidXmlFolder"));
                        errors.Append("\r\n");
                    }

                }
            }

            return errors.ToString();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Every click first clears the status text and refreshes the button states, then
        /// dispatches by the button's resource name; a name without a case here throws, so each new
        /// toolbar button needs an entry.
        /// </summary>
        private void toolbarMain_ButtonClick(object sender, AOToolbarClickEventArgs e)
        {
            statusBarMain.Text = String.Empty;
            UpdateUI();

            switch (e.ButtonName)
            {
                case "MainForm_Toolbar_tbbSend":
                    ToolbarCommand_Send();
                    break;

                case "MainForm_Toolbar_tbbNew":
                    ToolbarCommand_New();
                    break;

                case "MainForm_Toolbar_tbbEdit":
                    ToolbarCommand_Edit();
                    break;

                case "MainForm_Toolbar_tbbOptions":
                    ToolbarCommand_Options();
                    break;

                case "MainForm_Toolbar_tbbGarvidorImport":
                    ToolbarCommand_GarvidorImport();
                    break;

                case "MainForm_Toolbar_tbbDATImport":
                    ToolbarCommand_DatImport();
                    break;

                case "MainForm_Toolbar_tbbExit":
                    ToolbarCommand_Close();
                    break;

                case "MainForm_Toolbar_tbbInfo":
                    ToolbarCommand_Info();
                    break;

                case "MainForm_Toolbar_tbbSearch":
                    ToolbarCommand_SearchVehicle();
                    break;

                case "MainForm_Toolbar_tbbVinSearch":
                    ToolbarCommand_VinSearch();
                    break;

                case "MainForm_Toolbar_tbbHsnTsnSearch":
                    ToolbarCommand_HsnTsnSearch();
                    break;

              

                case "MainForm_Toolbar_tbbPDF":
                    ToolbarCommand_PDF();
                    break;

                case "MainForm_Toolbar_tbbArchive":
                    ToolbarCommand_OpenArchive();
                    break;

                default:
                    throw new ArgumentException("Undefined Toolbar-Button Name: " + e.ButtonName);

            }

        }

        /// <summary>
        /// Process.Start hands the path or URL to the shell, which opens it with the associated
        /// program; nothing happens when no document target is set.
        /// </summary>
        private void ToolbarCommand_PDF()
        {
            if (!string.IsNullOrEmpty(downloadedPdfFileName))
                Process.Start(downloadedPdfFileName);
        }

        private void ToolbarCommand_Send()
        {
            // The culture is set first so that the localized strings used by the checks and
            // dialogs below come out in the interface language.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language);

            string configHints = CheckConfiguration();
            if (!string.IsNullOrEmpty(configHints))
            {
                AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_CheckOptions_Title"),
                    Globals.ResourceHandler.GetString("MainForm_Messages_CheckOptions_Header"),
                    Globals.ResourceHandler.GetString("MainForm_Messages_CheckOptions_Text") + "\r\n" + configHints,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Validation errors on the input control block the request; the configuration check
            // above only covers credentials and folders.
            if (!ActiveControl.ErrorProvider.HasErrors)
            {
                // request from webservice

                if (!bgwReplacementValueCorridor.IsBusy)
                {
                    // Disabling the tabs keeps ActiveControl fixed while the worker reads it on
                    // its own thread; the completion handler enables them again.
                    aoTabControl.Enabled = false;
                    statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessRequest");
                    SetControlState(FormState.WebserviceCalled);

                    // Order matters: the InputInfo built here is what ArchiveRequest stores and
                    // what the worker sends.
                    ReadInputInfoFromControls();

                    ArchiveRequest();

                    // delete old result
                    ActiveControl.Result = null;
                    // The old result is cleared before the worker starts because the worker writes
                    // ActiveControl.Result and the completion handler decides success by whether
                    // it is non-null.
                    ResultAreaControl.CreateNew();

                    bgwReplacementValueCorridor.RunWorkerAsync();
                }
            }
            else
            {
                AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_CheckRequiredFields_Title"),
                   Globals.ResourceHandler.GetString("MainForm_Messages_CheckRequiredFields_Header"),
                   Globals.ResourceHandler.GetString("MainForm_Messages_CheckRequiredFields_Text"),
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The new-request dialog does its own work; this method only reports success in the status
        /// bar when the dialog returns OK.
        /// </summary>
        private void ToolbarCommand_New()
        {
            if (newForm.ShowDialog() == DialogResult.OK)
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_TransactionCreatedSuccessfully");
        }

        /// <summary>
        /// Leaves the received result and returns the active control to Valid, which re-enables the
        /// inputs and the Send button while disabling Edit and PDF.
        /// </summary>
        private void ToolbarCommand_Edit()
        {
            ResultAreaControl.Reset();
            ActiveControl.Result = null;
            SetControlState(FormState.Valid);
        }

        private void ToolbarCommand_Options()
        {
            optionsForm.ShowDialog();
        }

        /// <summary>
        /// Both import commands share CalculationImport; the format name decides which configured
        /// folder is read. The result area is reset only when the import reports success.
        /// </summary>
        private void ToolbarCommand_DatImport()
        {
            if (CalculationImport("DAT.Germany", ActiveControl.ConfigurationInfo))
            {
                ResultAreaControl.Reset();
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ImportSuccessful");
            }
        }

        private void ToolbarCommand_GarvidorImport()
        {
            if (CalculationImport("Garvidor.Germany", ActiveControl.ConfigurationInfo))
            {
                ResultAreaControl.Reset();
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ImportSuccessful");
            }
        }

        private void ToolbarCommand_Close()
        {
            Close();
        }

        /// <summary>
        /// Builds the about dialog: a mail form with a fixed support recipient and the configured
        /// user address as sender, the log file under the roaming application-data folder as
        /// attachment, and a manual button plus an info button that is added only when
        /// GetInfoPagePath finds a document.
        /// </summary>
        private void ToolbarCommand_Info()
        {
            AlneTiaMailBaseData mailInfo = new AlneTiaMailBaseData();
            mailInfo.Recipients.Add("info@support.example");

            if (ActiveControl.ConfigurationInfo != null && ActiveControl.ConfigurationInfo.UserInfo != null)
            {
                mailInfo.Sender = ActiveControl.ConfigurationInfo.UserInfo.EmailAdress;
            }

            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"AlneTia\VALUEpilot.pro\CorridorLog.txt");
            LogFileInfo logFileInfo = new LogFileInfo(filePath,
                                       "System-Log");

            List<LogFileInfo> logFileInfos = new List<LogFileInfo>();
            logFileInfos.Add(logFileInfo);
            var manualButton = new AOAboutForm.ButtonInfo("btnManual", Globals.ResourceHandler.GetString("MainForm_SystemInfo_Manual"));
            List<AOAboutForm.ButtonInfo> userDefinedButtons = new List<AOAboutForm.ButtonInfo> { manualButton };
            if (!string.IsNullOrEmpty(GetInfoPagePath()))
            {
                userDefinedButtons.Add(new AOAboutForm.ButtonInfo("btnInfo", Globals.ResourceHandler.GetString("MainForm_SplashScreen_Information")));
            }
            AOAboutForm frmAbout = new AOAboutForm(logFileInfos, mailInfo, AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties.Resources.VALUEpilot_pro, userDefinedButtons, this,
                AOLayeredForm.FormStartPosition.CenterParent, GetCopyRightInfo(), GetHotLineInfo());
            frmAbout.UserDefinedButtonClick += frmAbout_UserDefinedButtonClick;
            frmAbout.FadeInTime = 250;
            frmAbout.FadeOutTime = 250;
            frmAbout.ShowVersionLabel = false;
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// Archived requests are read back as import files with useRadius = true, so the radius
        /// stored in the archive replaces the control's current radius; the configuration backup is
        /// not taken here.
        /// </summary>
        private void ToolbarCommand_OpenArchive()
        {
            System.Windows.Forms.OpenFileDialog dlgFileDialog = new System.Windows.Forms.OpenFileDialog();
            dlgFileDialog.InitialDirectory = ActiveControl.ConfigurationInfo.FolderInfo.ArchiveFolder;
            dlgFileDialog.CheckFileExists = true;
            dlgFileDialog.Filter = ("xml files (*.xml)|*.xml");
            if (dlgFileDialog.ShowDialog() == DialogResult.OK)
            {
                ReadImportFile(dlgFileDialog.FileName, false, true);
            }
        }
        /// <summary>
        /// The search dialog returns the chosen vehicle or null; ShowVinServiceResults ignores
        /// null, so cancelling leaves the form unchanged.
        /// </summary>
        private void ToolbarCommand_VinSearch()
        {
            using (var vinSearchForm = new VinSearchForm(ActiveControl.ConfigurationInfo))
            {
                VehicleInfo vehicleInfo = vinSearchForm.Show();
                ShowVinServiceResults(vehicleInfo);
            }
        }

        /// <summary>
        /// Switches to the tab matching the vehicle type text, marks it Valid, stores the vehicle
        /// and fills the controls with useRadius = true. CreateNew with an empty string clears the
        /// control without changing the state again, since SetFileNumber skips empty values.
        /// ParseVehicleType throws when the type text is empty.
        /// </summary>
        private void ShowVinServiceResults(VehicleInfo vehicleInfo)
        {
            if (vehicleInfo != null)
            {
                VehicleType vehicleType = ParseVehicleType(vehicleInfo.VehicleType);
                ActiveControl = GetControlForVehicleType(vehicleType);
                SetControlState(FormState.Valid);
                ActiveControl.InputInfo.VehicleInfo = vehicleInfo;
                ActiveControl.CreateNew(string.Empty);
                ActiveControl.SetControlValues(true);
            }
        }

        private void ToolbarCommand_HsnTsnSearch()
        {
            using (var searchForm = new HsnTsnSearchForm(ActiveControl.ConfigurationInfo))
            {
                VehicleInfo vehicleInfo = searchForm.Show();
                ShowVinServiceResults(vehicleInfo);
            }
        }

        /// <summary>
        /// The result is always written to the passenger car control, whatever tab is active;
        /// UpdateUI only enables this button while that tab is active, which keeps the two in step.
        /// </summary>
        private void ToolbarCommand_SearchVehicle()
        {
            using (LuceneSearchForm searchForm = new LuceneSearchForm())
            {
                var vehicle = searchForm.Show(LuceneIndexPath, CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language));
                PkwInputControl.SetInputControlsFromVehicle(vehicle);
                SetControlState(FormState.Valid);
            }
        }

        /// <summary>
        /// Manual lookup tries the interface language first and falls back to the en-US file, e.g.
        /// Language "fr-FR" looks for VALUEpilot_pro_fr-FR.pdf and then VALUEpilot_pro_en-US.pdf.
        /// When opening fails, the exception is only logged and no message is shown.
        /// </summary>
        private void frmAbout_UserDefinedButtonClick(object sender, AOAboutForm.UserDefinedButtonClickEventArgs e)
        {
            switch (e.ButtonInfo.Name)
            {
                case "btnManual":
                    string manualsPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Data\\Manuals");
                    var path = Path.Combine(manualsPath, "VALUEpilot_pro_" + ActiveControl.ConfigurationInfo.InterfaceInfo.Language + ".pdf");
                    if (!File.Exists(path))
                    {
                        path = Path.Combine(manualsPath, "VALUEpilot_pro_en-US.pdf");
                        if (!File.Exists(path))
                        {
                            path = String.Empty;
                        }
                    }
                    if (!string.IsNullOrEmpty(path))
                    {
                        try
                        {
                            Process.Start(path);
                        }
                        catch (System.Exception ex)
                        {
                            logger.Error("frmAbout_UserDefinedButtonClick() Exception", ex);
                        }
                    }
                    break;
                case "btnInfo":
                    string infoPagePath = GetInfoPagePath();
                    if (!string.IsNullOrEmpty(infoPagePath))
                    {
                        try
                        {
                            Process.Start(infoPagePath);
                        }
                        catch (System.Exception ex)
                        {
                            logger.Error("frmAbout_UserDefinedButtonClick() Exception", ex);
                        }
                    }
                    break;
                default:
                    // Only the two buttons added in ToolbarCommand_Info are handled; any other
                    // button name throws.
                    throw new NotSupportedException("ButtonName " + e.ButtonInfo.Name + " is not supported");
            }
        }

        /// <summary>
        /// reinitialize all values of dropdowns etc. in current language
        /// </summary>
        public void ChangeLanguage(string languageCultureCode)
        {
            // Sets the thread cultures and Application.CurrentCulture so that every resource
            // lookup that follows, and any later formatting on the UI thread, uses the new
            // language.
            CultureInfo ci = new CultureInfo(languageCultureCode);
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = ci;
            Application.CurrentCulture = ci;
            SetTitle();

            // Toolbar-Buttons
            toolbarMain.Buttons["MainForm_Toolbar_tbbGarvidorImport"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbGarvidorImport"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbGarvidorImport");
            toolbarMain.Buttons["MainForm_Toolbar_tbbDATImport"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbDATImport"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbDATImport");
            toolbarMain.Buttons["MainForm_Toolbar_tbbEdit"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbEdit"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbEdit");
            toolbarMain.Buttons["MainForm_Toolbar_tbbExit"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbExit"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbExit");
            toolbarMain.Buttons["MainForm_Toolbar_tbbInfo"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbInfo"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbInfo");
            toolbarMain.Buttons["MainForm_Toolbar_tbbNew"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbNew"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbNew");
            toolbarMain.Buttons["MainForm_Toolbar_tbbOptions"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbOptions"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbOptions");
            toolbarMain.Buttons["MainForm_Toolbar_tbbSend"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbSend"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbSend");
            toolbarMain.Buttons["MainForm_Toolbar_tbbSearch"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbSearch"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbSearch");
            toolbarMain.Buttons["MainForm_Toolbar_tbbPDF"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbPDF"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbPDF");
            toolbarMain.Buttons["MainForm_Toolbar_tbbArchive"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbArchive"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbArchive");
            toolbarMain.Buttons["MainForm_Toolbar_tbbVinSearch"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbVinSearch"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbVinSearch");
            toolbarMain.Buttons["MainForm_Toolbar_tbbHsnTsnSearch"].ToolTip = toolbarMain.Buttons["MainForm_Toolbar_tbbHsnTsnSearch"].Text = Globals.ResourceHandler.GetString("MainForm_Toolbar_tbbHsnTsnSearch");
            // Maintab-Headers
            tpPkw.Text = Globals.ResourceHandler.GetString("MainForm_tpPkw");
            tpKrad.Text = Globals.ResourceHandler.GetString("MainForm_tpKrad");

            // Propagation to the child controls and the two dialogs follows; both dialogs must
            // already exist, which the constructor guarantees.
            KradInputControl.ChangeLanguage(ci);
            TruckInputControl.ChangeLanguage(ci);
            PkwInputControl.ChangeLanguage(ci);
            ResultAreaControl.ChangeLanguage(ci);


            optionsForm.ChangeLanguage(ci);
            newForm.ChangeLanguage(ci);

        }


        /// <summary>
        /// The region code comes from the data model culture, not the interface language: DataModel
        /// "de-DE" gives "DE", so the lines are read from keys such as
        /// MainForm_CopyRightInfo_Line1_DE.
        /// </summary>
        public CopyrightInfo GetCopyRightInfo()
        {
            var region = new RegionInfo(CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel).LCID).TwoLetterISORegionName.ToUpper();
            return new CopyrightInfo()
            {
                Line1 = Globals.ResourceHandler.GetString($"MainForm_CopyRightInfo_Line1_{region}"),
                Line2 = Globals.ResourceHandler.GetString($"MainForm_CopyRightInfo_Line2_{region}"),
                Line3 = Globals.ResourceHandler.GetString($"MainForm_CopyRightInfo_Line3_{region}"),
                Line4 = Globals.ResourceHandler.GetString($"MainForm_CopyRightInfo_Line4_{region}"),
                Hyperlink = Globals.ResourceHandler.GetString($"MainForm_CopyRightInfo_HyperLink_{region}"),

            };
        }
        
        /// <summary>
        /// Phone numbers are read per data-model region with the same rule as GetCopyRightInfo,
        /// while the two captions use keys without a region suffix.
        /// </summary>
        public HotlineInfo GetHotLineInfo()
        {
            var region = new RegionInfo(CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel).LCID).TwoLetterISORegionName.ToUpper();
            return new HotlineInfo()
            {
                TechnicalHotlineCaption = Globals.ResourceHandler.GetString($"MainForm_TechnicalHotlineCaption"),
                TechnicalHotlineTelephone = Globals.ResourceHandler.GetString($"MainForm_TechnicalHotlineTelephone_{region}"),
                CustomerServiceHotlineCaption = Globals.ResourceHandler.GetString($"MainForm_CustomerServiceHotlineCaption"),
                CustomerServiceHotlineTelephone = Globals.ResourceHandler.GetString($"MainForm_CustomerServiceHotlineTelephone_{region}")
            };
        }

        /// <summary>
        /// Each optional toolbar feature is shown only when the lookup setting for the current data
        /// model equals the string "1"; any other value, including a missing one, hides the button.
        /// </summary>
        public void MakeCountrywiseSettings()
        {
            var garvidorEnabled = LookupHelper.GetSetting(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel, "ValuePilot.Pro.ShowGarvidortImport") == "1";
            toolbarMain.Buttons["MainForm_Toolbar_tbbGarvidorImport"].Visible = garvidorEnabled;


            var datEnabled = LookupHelper.GetSetting(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel, "ValuePilot.Pro.ShowDATImpport") == "1";
            toolbarMain.Buttons["MainForm_Toolbar_tbbDATImport"].Visible = datEnabled;

            var vinServiceEnabled = LookupHelper.GetSetting(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel, "ValuePilot.Pro.ShowVinSearch") == "1";
            toolbarMain.Buttons["MainForm_Toolbar_tbbVinSearch"].Visible = vinServiceEnabled;

            var hsntsnServiceEnabled = LookupHelper.GetSetting(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel, "ValuePilot.Pro.ShowHsnTsnSearch") == "1";
            toolbarMain.Buttons["MainForm_Toolbar_tbbHsnTsnSearch"].Visible = hsntsnServiceEnabled;
            
            toolbarMain.Buttons["MainForm_Toolbar_tbbSearch"].Visible = ShowLuceneSearch;
            // The separator before the imports is shown only when at least one of the two import
            // buttons is visible.
            toolbarMain.Buttons["ImportSeparator"].Visible = toolbarMain.Buttons["MainForm_Toolbar_tbbDATImport"].Visible || toolbarMain.Buttons["MainForm_Toolbar_tbbGarvidorImport"].Visible;



            KradInputControl.MakeCountryWiseSettings();
            TruckInputControl.MakeCountryWiseSettings();
            PkwInputControl.MakeCountrywiseSettings();
            InitComboboxes();
            SetTitle();
            // Ends by resetting all three input controls, so calling this after a data model
            // change discards any entered request.
            ReInitializeUI();
        }
        #endregion

        /// <summary>
        /// Backing field for ActiveControl; set only through the property so the visible tab
        /// follows it.
        /// </summary>
        private InputControlBase _activeControl;

        /// <summary>
        /// Hides Form.ActiveControl with the input control of the current tab. The setter selects
        /// the matching tab page, and the tab-change handler maps tab indices back to the same
        /// controls, so the property and the visible tab stay consistent in both directions.
        /// </summary>
        public InputControlBase ActiveControl
        {
            get
            {
                return _activeControl;

            }
            set
            {
                _activeControl = value;
                SetTabIndex(value);
            }
        }

        /// <summary>
        /// get Control depending on VehicleType
        /// </summary>
        /// <param name="vehicleType"></param>
        /// <returns></returns>
        private InputControlBase GetControlForVehicleType(VehicleType vehicleType)
        {
            // Maps each supported vehicle type to its input control; any other enum value throws
            // ArgumentOutOfRangeException.
            switch (vehicleType)
            {
                case VehicleType.PKW:
                    return PkwInputControl;
                case VehicleType.KRAD:
                    return KradInputControl;
                case VehicleType.LKW:
                    return TruckInputControl;
            }
            throw new ArgumentOutOfRangeException(nameof(vehicleType));
        }

        /// <summary>
        /// load configuration from file
        /// </summary>
        private ConfigurationInfo LoadConfiguration()
        {
            // Fills in default cultures when the stored configuration leaves them empty, so later
            // calls to CultureInfo.GetCultureInfo never receive an empty name.
            ConfigurationInfo configInfo = fileService.LoadConfiguration();
            if (string.IsNullOrEmpty(configInfo.InterfaceInfo.Language))
            {
                configInfo.InterfaceInfo.Language = DefaultLanguageCulture;
            }

            if (string.IsNullOrEmpty(configInfo.InterfaceInfo.DataModel))
            {
                configInfo.InterfaceInfo.DataModel = DefaultDataCulture;
            }

            // A relative archive folder is anchored under the roaming application-data folder and
            // created if missing; for example "Archive" becomes <ApplicationData>\Archive. Rooted
            // paths are kept as given and are not created here.
            if (!string.IsNullOrEmpty(configInfo.FolderInfo.ArchiveFolder) && !Path.IsPathRooted(configInfo.FolderInfo.ArchiveFolder))
            {
                var archiveFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), configInfo.FolderInfo.ArchiveFolder);
                if (!Directory.Exists(archiveFolder))
                {
                    Directory.CreateDirectory(archiveFolder);
                }
                configInfo.FolderInfo.ArchiveFolder = archiveFolder;
            }
            return configInfo;
        }

        /// <summary>
        /// selects the tab page belonging to the given input control
        /// </summary>
        private void SetTabIndex(InputControlBase activeControl)
        {
            // Tab indices follow the order of the tab pages added in InitializeComponent:
            // passenger car 0, motorbike 1, truck 2; unknown types fall back to the first tab.
            switch (activeControl.VehicleType)
            {
                case VehicleType.PKW:
                    aoTabControl.SelectedIndex = 0;
                    break;
                case VehicleType.KRAD:
                    aoTabControl.SelectedIndex = 1;
                    break;
                case VehicleType.LKW:
                    aoTabControl.SelectedIndex = 2;
                    break;
                default:
                    aoTabControl.SelectedIndex = 0;
                    break;
            }
        }

        private void InitComboboxes()
        {
            PkwInputControl.InitComboboxes();
            KradInputControl.InitComboboxes();
            TruckInputControl.InitComboboxes();
        }

        /// <summary>
        /// stores the current request in the archive folder
        /// </summary>
        private void ArchiveRequest()
        {
            // Archiving is optional and skipped when no archive folder is configured; it stores
            // the InputInfo built just before in ToolbarCommand_Send.
            if (!string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.ArchiveFolder))
            {
                fileService.ArchiveRequest(ActiveControl.InputInfo, ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel, ActiveControl.ConfigurationInfo.FolderInfo.ArchiveFolder);
            }
        }

        /// <summary>
        /// Returns the path of the information document, or null if none exists
        /// </summary>
        private string GetInfoPagePath()
        {
            // Looks for the info document by data-model region and interface language, e.g.
            // VALUEpilot_info_DE_de-DE.pdf, then VALUEpilot_info_DE_en-US.pdf, and returns null
            // when neither exists; ToolbarCommand_Info uses the null result to leave out the info
            // button.
            var region = new RegionInfo(CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel).LCID).TwoLetterISORegionName.ToUpper();
            string manualsPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Manuals");
            string infoPagePath = Path.Combine(manualsPath, "VALUEpilot_info_" + region + "_" + ActiveControl.ConfigurationInfo.InterfaceInfo.Language + ".pdf");
            if (!File.Exists(infoPagePath))
            {
                infoPagePath = Path.Combine(manualsPath, "VALUEpilot_info_" + region + "_en-US.pdf");
                if (!File.Exists(infoPagePath))
                {
                    return null;
                }
            }
            return infoPagePath;
        }

        /// <summary>
        /// The state is stored on the active input control, so each tab remembers its own state;
        /// UpdateUI and the result area animation are refreshed right after every change.
        /// </summary>
        private void SetControlState(FormState formState)
        {
            ActiveControl.FormState = formState;
            UpdateUI();
            ResultAreaControl.PerformAnimation(formState);
        }

        /// <summary>
        /// enables and disables the controls depending on the current state
        /// </summary>
        internal void UpdateUI()
        {
            ActiveControl.SetInputErrors();
            // The layout panel holding the passenger car inputs is enabled only in the Valid
            // state.
            tlpMainInput.Enabled = ActiveControl.FormState == FormState.Valid;

            // Send needs a Valid form without validation errors; while a web service call runs,
            // New, search, import and archive buttons are disabled as well.
            toolbarMain.Buttons["MainForm_Toolbar_tbbSend"].Enabled = ActiveControl.FormState == FormState.Valid && !ActiveControl.ErrorProvider.HasErrors;
            toolbarMain.Buttons["MainForm_Toolbar_tbbSearch"].Enabled = ActiveControl.FormState != FormState.WebserviceCalled && ActiveControl.VehicleType == VehicleType.PKW;
            toolbarMain.Buttons["MainForm_Toolbar_tbbVinSearch"].Enabled = ActiveControl.FormState != FormState.WebserviceCalled;
            toolbarMain.Buttons["MainForm_Toolbar_tbbHsnTsnSearch"].Visible = false;
            toolbarMain.Buttons["MainForm_Toolbar_tbbNew"].Enabled = ActiveControl.FormState != FormState.WebserviceCalled;
            toolbarMain.Buttons["MainForm_Toolbar_tbbEdit"].Enabled = ActiveControl.FormState == FormState.ResultReceived;
            // The PDF button needs a received result, a document target and the ready flag, which
            // stays false while an asynchronous download is still running.
            toolbarMain.Buttons["MainForm_Toolbar_tbbPDF"].Enabled = ActiveControl.FormState == FormState.ResultReceived && !string.IsNullOrEmpty(downloadedPdfFileName) && pdfDownloadReady;
            // The Garvidor import is never offered on the Krad tab.
            toolbarMain.Buttons["MainForm_Toolbar_tbbGarvidorImport"].Enabled = ActiveControl.FormState != FormState.WebserviceCalled && !string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.GarvidorFolder) && ActiveControl.VehicleType != VehicleType.KRAD;
            toolbarMain.Buttons["MainForm_Toolbar_tbbDATImport"].Enabled = ActiveControl.FormState != FormState.WebserviceCalled && !string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.DatFolder);
            toolbarMain.Buttons["MainForm_Toolbar_tbbArchive"].Enabled = ActiveControl.FormState != FormState.WebserviceCalled && !string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.ArchiveFolder);

            // With no archive folder configured, the tooltip explains how to set it instead of
            // repeating the caption; the two import buttons below follow the same rule with their
            // own folders.
            toolbarMain.Buttons["MainForm_Toolbar_tbbArchive"].ToolTip = string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.ArchiveFolder)
                ? Globals.ResourceHandler.GetString("MainForm_Messages_SetArchivePath")
                : toolbarMain.Buttons["MainForm_Toolbar_tbbArchive"].Text;
            toolbarMain.Buttons["MainForm_Toolbar_tbbGarvidorImport"].ToolTip = string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.GarvidorFolder)
                ? Globals.ResourceHandler.GetString("MainForm_Messages_SetGarvidorPath")
                : toolbarMain.Buttons["MainForm_Toolbar_tbbGarvidorImport"].Text;
            toolbarMain.Buttons["MainForm_Toolbar_tbbDATImport"].ToolTip = string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.DatFolder)
                ? Globals.ResourceHandler.GetString("MainForm_Messages_SetDatPath")
                : toolbarMain.Buttons["MainForm_Toolbar_tbbDATImport"].Text;

            ResultAreaControl.UpdateUi(ActiveControl.FormState);
            ActiveControl.UpdateUI();
        }

        /// <summary>
        /// builds the request data from the input controls and the configuration
        /// </summary>
        private void ReadInputInfoFromControls()
        {
            // Rebuilds InputInfo from the current control values and the transaction settings of
            // the configuration, so option changes made since the last send take effect. Only
            // LocalPackageID is carried over from the previous InputInfo, or empty when there was
            // none.
            VehicleInfo vehicleInfo = ActiveControl.ReadVehicleInfo();
            bool resultSavingEnabled = ActiveControl.ConfigurationInfo.TransactionInfo.ResultSavingEnabled;
            bool xmlFileGenerationEnabled = ActiveControl.ConfigurationInfo.TransactionInfo.XmlFileGenerationEnabled;
            string xmlFileName = ActiveControl.ConfigurationInfo.TransactionInfo.XmlFileName;
            string pdfFileName = ActiveControl.ConfigurationInfo.TransactionInfo.PdfFileName;
            bool emailSendingEnabled = ActiveControl.ConfigurationInfo.TransactionInfo.EmailSendingEnabled;
            string emailAddress = ActiveControl.ConfigurationInfo.UserInfo.EmailAdress;
            bool onlyDealerCars = ActiveControl.ConfigurationInfo.TransactionInfo.OnlyDealerCars;
            string fileNumber = ActiveControl.FileNumber;
            int radius = ActiveControl.ReadRadius();
            string localPackageId = ActiveControl.InputInfo != null ? ActiveControl.InputInfo.LocalPackageID : string.Empty;

            ActiveControl.InputInfo = new InputInfo(
                emailSendingEnabled,
                emailAddress,
                radius,
                onlyDealerCars,
                fileNumber,
                localPackageId,
                vehicleInfo,
                xmlFileGenerationEnabled,
                xmlFileName,
                resultSavingEnabled,
                pdfFileName);
        }

        /// <summary>
        /// saves the result as xml file, if configured
        /// </summary>
        private void SaveResult()
        {
            // Writes the result file only when XML saving is requested, an XML folder is
            // configured and a file name is present.
            if (ActiveControl.ConfigurationInfo != null && ActiveControl.InputInfo != null && ActiveControl.InputInfo.SaveXmlResult &&
                !string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.XmlFolder) && !string.IsNullOrEmpty(ActiveControl.InputInfo.XmlFilename))
            {
                // The name is made valid for the file system, and ".xml" is appended unless the
                // text already contains ".XML" in any case: "report" becomes "report.xml", while
                // "a.xml.bak" stays unchanged.
                ActiveControl.InputInfo.XmlFilename = FileService.GetValidFilename(ActiveControl.InputInfo.XmlFilename);
                if (ActiveControl.InputInfo.XmlFilename.ToUpper().IndexOf(".XML") <= -1)
                {
                    ActiveControl.InputInfo.XmlFilename += ".xml";
                }

                // The localized text fields are filled from the forecast just before saving so
                // that the XML file carries the same wording the result area shows.
                if (ActiveControl.Result.Forecast != null)
                {
                    ActiveControl.Result.ReplacementValueCorridor = resourceHelper.GetReplacementValueCorridorAsString(ActiveControl.Result.Forecast);
                    ActiveControl.Result.RelevanceInformation = resourceHelper.GetRelevanceAsString(ActiveControl.Result.Forecast);
                    ActiveControl.Result.ForecastInformation = resourceHelper.GetForecastRvAsString(ActiveControl.Result.Forecast) + Environment.NewLine +
                        resourceHelper.GetForecastSvAsString(ActiveControl.Result.Forecast) + Environment.NewLine +
                        GetDatCodeAsString(ActiveControl.Result.Forecast);
                }

                fileService.SaveResponseXmlFile(ActiveControl.Result, ActiveControl.ConfigurationInfo.FolderInfo.XmlFolder, ActiveControl.InputInfo.XmlFilename);
            }
        }

        /// <summary>
        /// Also called on every tab change, so when the newly selected tab holds a result, the PDF
        /// download and the XML save run again for that result. Without a result the PDF target is
        /// cleared, which disables the download link.
        /// </summary>
        private void ShowResults()
        {
            ResultAreaControl.Enabled = true;
            if (ActiveControl.Result != null)
            {
                DownloadPdf();
                SaveResult();
            }
            else
            {
                downloadedPdfFileName = string.Empty;
            }
            RefreshResultArea(ActiveControl.Result);
        }

        private void RefreshResultArea(ResponseInfo responseInfo)
        {
            // Repair costs are shown only when there is a result with a forecast, repair costs
            // were entered on the control and the feature is enabled in the transaction settings.
            bool showCostsOfRepair = ActiveControl.Result != null && ActiveControl.AreCostsOfRepairEntered() &&
                ActiveControl.ConfigurationInfo != null && ActiveControl.ConfigurationInfo.TransactionInfo.CostsOfRepairEnabled &&
                ActiveControl.Result.Forecast != null;
            ResultAreaControl.DisplayResult(responseInfo, showCostsOfRepair);

            if (string.IsNullOrEmpty(downloadedPdfFileName))
            {
                ResultAreaControl.DisableDownloadLink();
            }
        }

        /// <summary>
        /// Returns an empty string when there is no forecast or no code, so the last line of
        /// ForecastInformation is then empty.
        /// </summary>
        private string GetDatCodeAsString(Forecast forecast)
        {
            if (forecast != null && !string.IsNullOrEmpty(forecast.DatEuropaCode))
            {
                return string.Format(Globals.ResourceHandler.GetString("MainForm_Result_DatEuropaCode"), forecast.DatEuropaCode);
            }
            return string.Empty;
        }

        /// <summary>
        /// Calls the webservice to determine the replacement value corridor
        /// </summary>
        private void GetReplacementValueCorridor()
        {
            SetLanguageCulture(CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language));

            try
            {
                WebserviceHelper webserviceHelper = new WebserviceHelper(webserviceClient);
                ActiveControl.Result = webserviceHelper.GetReplacementValueCorridor(ActiveControl.ConfigurationInfo, ActiveControl.InputInfo,
                    CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel),
                    CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language));
            }
            catch (Exception ex)
            {
                ActiveControl.Result = null;
                logger.Fatal("Error in GetReplacementValueCorridor()", ex);
            }
        }

        /// <summary>
        /// The title combines the version setting with the English name of the data model culture,
        /// for example "German (Germany)" for "de-DE".
        /// </summary>
        private void SetTitle()
        {
            Text = string.Format(Globals.ResourceHandler.GetString("MainForm_Title"), Settings.Default.VersionNumber,
                CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel).EnglishName);
        }

        /// <summary>
        /// downloads the result document, if configured; otherwise the document url is used
        /// </summary>
        private void DownloadPdf()
        {
            if (ActiveControl.Result != null && !string.IsNullOrEmpty(ActiveControl.Result.DocumentUrl))
            {
                if (ActiveControl.ConfigurationInfo != null && ActiveControl.InputInfo != null && ActiveControl.InputInfo.SavePdf &&
                    !string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.PdfFolder) && !string.IsNullOrEmpty(ActiveControl.InputInfo.PdfFilename))
                {
                    // Same name rule as SaveResult: the name is made valid and ".pdf" is appended
                    // unless ".PDF" already occurs in it in any case.
                    ActiveControl.InputInfo.PdfFilename = FileService.GetValidFilename(ActiveControl.InputInfo.PdfFilename);
                    if (ActiveControl.InputInfo.PdfFilename.ToUpper().IndexOf(".PDF") <= -1)
                    {
                        ActiveControl.InputInfo.PdfFilename += ".pdf";
                    }

                    // Cleared before the download starts so the PDF button stays disabled until
                    // the completion callback confirms the file.
                    pdfDownloadReady = false;
                    downloadedPdfFileName = fileService.DownloadPdfFileAsync(ActiveControl.ConfigurationInfo.ProxyInfo, ActiveControl.Result.DocumentUrl,
                        ActiveControl.ConfigurationInfo.FolderInfo.PdfFolder, ActiveControl.InputInfo.PdfFilename, Settings.Default.AddFilePrefix,
                        DownloadPdfCompleted);
                    return;
                }

                downloadedPdfFileName = ActiveControl.Result.DocumentUrl;
                EnableDownloadPdfLinks();
            }
        }

        /// <summary>
        /// On success the download links are enabled; on failure the error is only logged, so the
        /// PDF button and link stay disabled without a message to the user.
        /// </summary>
        private void DownloadPdfCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                EnableDownloadPdfLinks();
                return;
            }
            logger.ErrorFormat("Error downloading pdf {0} : {1}", downloadedPdfFileName ?? string.Empty, e.Error.ToString());
        }

        private void EnableDownloadPdfLinks()
        {
            if (!string.IsNullOrEmpty(downloadedPdfFileName))
            {
                pdfDownloadReady = true;
                toolbarMain.Buttons["MainForm_Toolbar_tbbPDF"].Enabled = true;
                ResultAreaControl.EnableDownloadLink(downloadedPdfFileName);
            }
        }

        /// <summary>
        /// Load-time settings of the controls are applied before the splash closes. When the
        /// ShowGpdr setting is on, the dialog is shown and the expiry check is skipped for this
        /// start.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetTitle();
            KradInputControl.MakeLoadSettings();
            TruckInputControl.MakeLoadSettings();
            PkwInputControl.MakeLoadSettings();
            CloseSplashScreen();

            if (Settings.Default.ShowGpdr)
            {
                ShowGdprForm();
                return;
            }
            CheckIfExpired();
        }

        /// <summary>
        /// Compares dates only; once the stored expiry date lies before today, ShowGpdr is saved as
        /// true, so the dialog appears on the next start rather than now.
        /// </summary>
        private void CheckIfExpired()
        {
            if (Settings.Default.ExpireDateGpdr.Date < DateTime.Now.Date)
            {
                Settings.Default.ShowGpdr = true;
                Settings.Default.Save();
            }
        }

        private void ShowGdprForm()
        {
            using (GdprForm gdprForm = new GdprForm())
            {
                gdprForm.ShowDialog();
            }
        }

        /// <summary>
        /// Closing is only questioned while one of the two workers is still running; the default
        /// button is No, and any answer other than Yes cancels the close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bgwReplacementValueCorridor.IsBusy || bgwMarketOverview.IsBusy)
            {
                if (AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_CloseApplication_Title"),
                    Globals.ResourceHandler.GetString("MainForm_Messages_CloseApplication_Header"),
                    Globals.ResourceHandler.GetString("MainForm_Messages_CloseApplication_Text"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Saves the active tab's configuration together with the backup taken before an import
        /// file prefilled the form; the backup is null when no such file was read.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            fileService.SaveConfiguration(ActiveControl.ConfigurationInfo, originalConfigurationInfo);
        }

        private void bgwReplacementValueCorridor_DoWork(object sender, DoWorkEventArgs e)
        {
            GetReplacementValueCorridor();
        }

        /// <summary>
        /// do stuff after WebserviceCallCompleted
        /// </summary>
        private void bgwReplacementValueCorridor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetLanguageCulture(CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language));

            if (ActiveControl.Result != null && !ActiveControl.Result.HasErrors)
            {
                ShowResults();
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessingSuccessful");
                SetControlState(FormState.ResultReceived);
            }
            else
            {
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessError");

                // create errormessage
                StringBuilder errorMsg = new StringBuilder();
                errorMsg.Append(Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Text"));
                errorMsg.Append("\r\n");

                if (ActiveControl.Result != null)
                {
                    foreach (string error in ActiveControl.Result.ErrorList)
                    {
                        errorMsg.Append("- " + error);
                    }
                }
                else
                {
                    errorMsg.Append(Globals.ResourceHandler.GetString("MainForm_Messages_FatalError_Text"));
                }

                AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Title"),
                   Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Header"),
                   errorMsg.ToString(),
                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                SetControlState(FormState.Valid);
            }
            aoTabControl.Enabled = true;
        }

        /// <summary>
        /// Imports a calculation from the DAT or Garvidor import folder
        /// </summary>
        /// <param name="importFormat">name of the import format</param>
        /// <returns></returns>
        public bool CalculationImport(string importFormat, ConfigurationInfo configurationInfo)
        {
            try
            {
                // Only the exact format name "DAT.Germany" selects the DAT folder; every other
                // name uses the Garvidor folder.
                var importPath = importFormat == "DAT.Germany" ? configurationInfo.FolderInfo.DatFolder : configurationInfo.FolderInfo.GarvidorFolder;

                DataImporter dataImporter = new DataImporter();
                // Only calculations from the last seven days up to today are offered for import,
                // with messages in the interface language.
                DataImportOptions importOptions = new DataImportOptions(DateTime.Today.AddDays(-7), DateTime.Today, false, true, CultureInfo.GetCultureInfo(configurationInfo.InterfaceInfo.Language));

                if (!Directory.Exists(importPath))
                {
                    AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_DirectoryNotFound_Title"),
                        Globals.ResourceHandler.GetString("MainForm_Messages_DirectoryNotFound_Header"),
                        string.Format(Globals.ResourceHandler.GetString("MainForm_Messages_DirectoryNotFound_Text"), importPath),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
                string filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    @"AlneTia\VALUEpilot.pro\ImportSettings.txt");
                // The importer keeps its settings in a file under the roaming application-data
                // folder.
                VehiclePackages itemSet = dataImporter.ImportPackage(importFormat, importPath, importOptions, filename, "test");

                InputInfo inputInfo = null;
                if (itemSet != null && itemSet.Count > 0)
                {
                    // Only the first package and its first vehicle are used; further packages or
                    // vehicles are ignored.
                    VehiclePackage package = itemSet[0];

                    if (package.Vehicles.Count > 0)
                    {
                        var vehicle = package.Vehicles[0];

                        int cylindercapacity = 0;
                        // A capacity that is not a plain integer stays 0, e.g. "1998" gives 1998
                        // while "1.9" gives 0.
                        int.TryParse(vehicle.CylinderCapacity, out cylindercapacity);

                        AlneTia.VALUEpilot.Pro.Model.Helper helper = new AlneTia.VALUEpilot.Pro.Model.Helper();
                        // The gear category is first parsed from the equipment text, then from the
                        // gear type text, and as a last resort the raw gear type is used.
                        string gear = helper.ParseGearCategory(vehicle.Equipment);
                        if (String.IsNullOrEmpty(gear))
                        {
                            gear = helper.ParseGearCategory(vehicle.GearType);
                        }
                        if (String.IsNullOrEmpty(gear))
                        {
                            gear = vehicle.GearType;
                        }
                        // Only the type code "KR" is mapped to the motorbike enum name; every
                        // other code becomes the passenger car name. ParseVehicleType later turns
                        // this text into the tab to use.
                        string vehicleType = Enum.GetName(typeof(VehicleType), VehicleType.PKW);
                        if (vehicle.VehicleType == "KR")
                        {
                            vehicleType = Enum.GetName(typeof(VehicleType), VehicleType.KRAD);
                        }

                        // Missing nullable values are replaced by defaults: DateTime.MinValue for
                        // the first registration and 0 for mileage, doors, power and all cost
                        // figures.
                        VehicleInfo vehicleInfo = new VehicleInfo(
                                vehicleType,//vehicle type
                                vehicle.Manufacturer,//manufacturer
                                vehicle.Type,//type
                                vehicle.Model,//model
                                vehicle.EngineType,//enginetype
                                gear,//geartype
                                vehicle.Platform,//platform
                                vehicle.FirstRegistrationDate.HasValue ? vehicle.FirstRegistrationDate.Value : DateTime.MinValue,
                                vehicle.Mileage.HasValue ? (int)vehicle.Mileage.Value : 0,
                                vehicle.MileageUnit,
                                vehicle.NumberOfDoors.HasValue ? vehicle.NumberOfDoors.Value : 0,
                                vehicle.Power.HasValue ? (int)vehicle.Power.Value : 0,
                                vehicle.PowerUnit,
                                cylindercapacity,
                                vehicle.CylinderCapacityUnit,
                                vehicle.Color,
                                vehicle.LocationCountry,
                                vehicle.LocationPostcode,
                                vehicle.Equipment,
                                null,
                                vehicle.CalculationText,
                                null,
                                new CostInfo(vehicle.Wage.HasValue ? vehicle.Wage.Value : 0, 
                                vehicle.CostOfPainting.HasValue ? vehicle.CostOfPainting.Value : 0, 
                                vehicle.CostOfSpareParts.HasValue ? vehicle.CostOfSpareParts.Value : 0, 
                                vehicle.CostOfRepairs.HasValue ? vehicle.CostOfRepairs.Value : 0, 
                                vehicle.Currency),
                                true,
                                null);

                        // Sending, XML and PDF options are all off and the radius is 0, so the
                        // next send rebuilds these values from the configuration through
                        // ReadInputInfoFromControls.
                        inputInfo = new InputInfo(
                             false,
                            null,
                            0,
                            false,
                            package.FileNumber,
                            null,
                            vehicleInfo,
                            false,
                            null,
                            false,
                            null);
                    }
                    // When the package has no vehicle, inputInfo is still null here and
                    // LoadControlsWithInputInfo leaves the controls unchanged.
                    LoadControlsWithInputInfo(inputInfo, false);
                }



                // True means the import ran without an exception, even when no package or vehicle
                // was found.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the importer, is logged and reported in the
                // status bar, and the caller then skips resetting the result area.
                logger.Error("CalculationImport() throwed an error", ex);
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ImportError");
                return false;
            }
        }

        /// <summary>
        /// Read the import file and fill the controls
        /// </summary>
        /// <param name="importFile"></param>
        private void ReadImportFile(string importFile, bool backupDefaultSettings, bool useRadius)
        {
            //if not existing then end
            if (!File.Exists(importFile))
            {
                return;
            }

            //only a prefilling from the extern GUI, so make a backup of the configuration settings
            if (backupDefaultSettings)
            {
                originalConfigurationInfo = fileService.LoadConfiguration();
            }

            //read the file into a inputinfo
            InputInfo inputInfo = fileService.ReadImportFile(ActiveControl.ConfigurationInfo, importFile);

            LoadControlsWithInputInfo(inputInfo, useRadius);
        }


        /// <summary>
        /// Determines the vehicle type from its name
        /// </summary>
        /// <param name="vehicleType"></param>
        private VehicleType ParseVehicleType(string vehicleType)
        {
            if (String.IsNullOrEmpty(vehicleType) || String.IsNullOrEmpty(vehicleType.Trim()))
            {
                throw new ArgumentNullException(nameof(vehicleType), Globals.ResourceHandler.GetString("error_VehicleTypeIsEmpty"));
            }

            foreach (var identifier in Settings.Default.MotorbikeIdentifier)
            {
                if (Regex.IsMatch(vehicleType, string.Format(@"\b{0}\b", Regex.Escape(identifier)), RegexOptions.IgnoreCase))
                {
                    return VehicleType.KRAD;
                }
            }

            foreach (var identifier in Settings.Default.LcvIdentifier)
            {
                if (Regex.IsMatch(vehicleType, string.Format(@"\b{0}\b", Regex.Escape(identifier)), RegexOptions.IgnoreCase))
                {
                    return VehicleType.LKW;
                }
            }

            return VehicleType.PKW;
        }

        /// <summary>
        /// Loads the controls with a given inputInfo
        /// </summary>
        /// <param name="inputInfo"></param>
        /// <param name="useRadius"></param>
        private void LoadControlsWithInputInfo(InputInfo inputInfo, bool useRadius)
        {
            if (inputInfo != null)
            {
                VehicleType vehicleType = ParseVehicleType(inputInfo.VehicleInfo.VehicleType);
                ActiveControl = GetControlForVehicleType(vehicleType);
                ActiveControl.InputInfo = inputInfo;

                //set the new file number
                if (ActiveControl.InputInfo.Filenumber != null)
                {
                    CreateNew(ActiveControl.InputInfo.Filenumber);
                }
                else
                {
                    CreateNew(ActiveControl.ConfigurationInfo.TransactionInfo.GetNextFileNumber());
                }

                if (ActiveControl.InputInfo.XmlFilename != null)
                {
                    ActiveControl.ConfigurationInfo.TransactionInfo.XmlFileName = FileService.GetValidFilename(ActiveControl.InputInfo.XmlFilename);
                    if (!string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.XmlFolder) && !string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.TransactionInfo.XmlFileName))
                    {
                        ActiveControl.ConfigurationInfo.TransactionInfo.XmlFileGenerationEnabled = true;
                    }
                }

                if (ActiveControl.InputInfo.PdfFilename != null)
                {
                    ActiveControl.ConfigurationInfo.TransactionInfo.PdfFileName = FileService.GetValidFilename(ActiveControl.InputInfo.PdfFilename);
                    if (!string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.FolderInfo.PdfFolder) && !string.IsNullOrEmpty(ActiveControl.ConfigurationInfo.TransactionInfo.PdfFileName))
                    {
                        ActiveControl.ConfigurationInfo.TransactionInfo.ResultSavingEnabled = true;
                    }
                }

                // The controls are filled after the configuration changes above so they show the
                // updated file names; the form then becomes Valid.
                ActiveControl.SetControlValues(useRadius);
                SetControlState(FormState.Valid);
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_VehicleLoadedSuccessfully");
            }

        }

        /// <summary>
        /// Calls the webservice to determine the market overview for a given request
        /// </summary>
        protected internal void StartMarketOverview()
        {
            CultureInfo ci = CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language);
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = ci;

            // validate configuration --> show error message
            string configHints = CheckConfiguration();
            if (!string.IsNullOrEmpty(configHints))
            {
                AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_CheckOptions_Title"),
                    Globals.ResourceHandler.GetString("MainForm_Messages_CheckOptions_Header"),
                    Globals.ResourceHandler.GetString("MainForm_Messages_CheckOptions_Text") + "\r\n" + configHints,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (!bgwMarketOverview.IsBusy)
            {
                aoTabControl.Enabled = false;
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessRequest");
                SetControlState(FormState.WebserviceCalled);

                ReadInputInfoFromControls();

                var control = (TruckInput)ActiveControl;
                control.MarketOverview = null;

                // delete old result
                ActiveControl.Result = null;
                ResultAreaControl.CreateNew();

                bgwMarketOverview.RunWorkerAsync();
            }
        }

        /// <summary>
        /// do stuff after WebserviceCallCompleted
        /// </summary>
        private void bgwMarketOverview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetLanguageCulture(CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language));


            var control = (TruckInput)ActiveControl;
            if (control.MarketOverview != null && !control.MarketOverview.HasErrors)
            {
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessingSuccessful");
                control.ShowBodyTypes();
            }
            else
            {
                statusBarMain.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessError");

                // create errormessage
                StringBuilder errorMsg = new StringBuilder();
                errorMsg.Append(Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Text"));
                errorMsg.Append("\r\n");

                if (control.MarketOverview != null)
                {
                    foreach (string error in control.MarketOverview.ErrorList)
                    {
                        errorMsg.Append("- " + error);
                    }
                }
                else
                {
                    errorMsg.Append(Globals.ResourceHandler.GetString("MainForm_Messages_FatalError_Text"));
                }

                AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Title"),
                   Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Header"),
                   errorMsg.ToString(),
                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            SetControlState(FormState.Valid);
            aoTabControl.Enabled = true;
        }

        private void bgwMarketOverview_DoWork(object sender, DoWorkEventArgs e)
        {
            GetMarketOverview();
        }

        /// <summary>
        /// Runs on the worker thread; any exception is logged and leaves MarketOverview null, which
        /// the completion handler treats as a fatal error.
        /// </summary>
        private void GetMarketOverview()
        {
            SetLanguageCulture(CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.Language));

            try
            {
                WebserviceHelper webserviceHelper = new WebserviceHelper(webserviceClient);
                var control = (TruckInput)ActiveControl;
                control.MarketOverview = webserviceHelper.GetMarketOverview(ActiveControl.ConfigurationInfo, ActiveControl.InputInfo, CultureInfo.GetCultureInfo(ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel));
            }
            catch (Exception ex)
            {
                var control = (TruckInput)ActiveControl;
                control.MarketOverview = null;
                logger.Fatal("Error in GetReplacementValueCorridor()", ex);
            }
        }

        /// <summary>
        /// Tab indices map back to the three input controls in tab-page order; the buttons are then
        /// refreshed and the selected tab's own result, if any, is shown again.
        /// </summary>
        private void aoTabControl_SelectedIndexChanged(object sender, AOTabControl.SelectedIndexChangedEventArgs e)
        {
            if (aoTabControl.SelectedIndex == 0)
            {
                ActiveControl = PkwInputControl;
            }
            else if (aoTabControl.SelectedIndex == 1)
            {
                ActiveControl = KradInputControl;
            }
            else if (aoTabControl.SelectedIndex == 2)
            {
                ActiveControl = TruckInputControl;
            }

            UpdateUI();
            ShowResults();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private AOToolbar toolbarMain;
        public AOStatusBar statusBarMain;
        private SplitContainer splitContainer;
        private AOTabControl aoTabControl;
        private AOTabPage tpPkw;
        private TableLayoutPanel tlpMainInput;
        private AOTabPage tpKrad;
        private KradInput KradInputControl;
        private AOTabPage tpLkw;
        private TruckInput TruckInputControl;
        private ResultArea ResultAreaControl;
        private PkwInput PkwInputControl;
        private BackgroundWorker bgwMarketOverview;

        /// <summary>
        /// Disposes the designer components container; the splash form and bitmap are released
        /// separately in CloseSplashScreen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tab pages in passenger car, motorbike, truck order, which SetTabIndex and
        /// the tab-change handler rely on, wires both workers to their DoWork and completion
        /// handlers, and loads the toolbar buttons from resources; those buttons' names are the
        /// keys used in toolbarMain_ButtonClick, ChangeLanguage and UpdateUI.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.splitContainer = new SplitContainer();
            this.aoTabControl = new AOTabControl();
            this.tpPkw = new AOTabPage();
            this.tlpMainInput = new TableLayoutPanel();
            this.PkwInputControl = new PkwInput();
            this.tpKrad = new AOTabPage();
            this.KradInputControl = new KradInput();
            this.tpLkw = new AOTabPage();
            this.TruckInputControl = new TruckInput();
            this.ResultAreaControl = new ResultArea();
            this.bgwReplacementValueCorridor = new BackgroundWorker();
            this.toolbarMain = new AOToolbar();
            this.statusBarMain = new AOStatusBar();
            this.bgwMarketOverview = new BackgroundWorker();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.aoTabControl.SuspendLayout();
            this.tpPkw.SuspendLayout();
            this.tlpMainInput.SuspendLayout();
            this.tpKrad.SuspendLayout();
            this.tpLkw.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.aoTabControl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ResultAreaControl);
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            // 
            // aoTabControl
            // 
            this.aoTabControl.Controls.Add(this.tpPkw);
            this.aoTabControl.Controls.Add(this.tpKrad);
            this.aoTabControl.Controls.Add(this.tpLkw);
            resources.ApplyResources(this.aoTabControl, "aoTabControl");
            this.aoTabControl.DrawShadow = false;
            this.aoTabControl.Name = "aoTabControl";
            this.aoTabControl.TabPages.AddRange(new AOTabPage[] {
            this.tpPkw,
            this.tpKrad,
            this.tpLkw});
            this.aoTabControl.SelectedIndexChanged += new AOTabControl.SelectedIndexChangedHandler(this.aoTabControl_SelectedIndexChanged);
            // 
            // tpPkw
            // 
            resources.ApplyResources(this.tpPkw, "tpPkw");
            this.tpPkw.Controls.Add(this.tlpMainInput);
            this.tpPkw.Name = "tpPkw";
            // 
            // tlpMainInput
            // 
            resources.ApplyResources(this.tlpMainInput, "tlpMainInput");
            this.tlpMainInput.Controls.Add(this.PkwInputControl, 0, 0);
            this.tlpMainInput.Name = "tlpMainInput";
            // 
            // PkwInputControl
            // 
            resources.ApplyResources(this.PkwInputControl, "PkwInputControl");
            this.PkwInputControl.FileNumber = "";
            this.PkwInputControl.Name = "PkwInputControl";
            // 
            // tpKrad
            // 
            resources.ApplyResources(this.tpKrad, "tpKrad");
            this.tpKrad.Controls.Add(this.KradInputControl);
            this.tpKrad.Name = "tpKrad";
            // 
            // KradInputControl
            // 
            resources.ApplyResources(this.KradInputControl, "KradInputControl");
            this.KradInputControl.FileNumber = "";
            this.KradInputControl.Name = "KradInputControl";
            // 
            // tpLkw
            // 
            resources.ApplyResources(this.tpLkw, "tpLkw");
            this.tpLkw.Controls.Add(this.TruckInputControl);
            this.tpLkw.Name = "tpLkw";
            // 
            // TruckInputControl
            // 
            resources.ApplyResources(this.TruckInputControl, "TruckInputControl");
            this.TruckInputControl.FileNumber = "";
            this.TruckInputControl.Name = "TruckInputControl";
            // 
            // ResultAreaControl
            // 
            resources.ApplyResources(this.ResultAreaControl, "ResultAreaControl");
            this.ResultAreaControl.Name = "ResultAreaControl";
            // 
            // bgwReplacementValueCorridor
            // 
            this.bgwReplacementValueCorridor.WorkerSupportsCancellation = true;
            this.bgwReplacementValueCorridor.DoWork += new DoWorkEventHandler(this.bgwReplacementValueCorridor_DoWork);
            this.bgwReplacementValueCorridor.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwReplacementValueCorridor_RunWorkerCompleted);
            // 
            // toolbarMain
            // 
            this.toolbarMain.Buttons.AddRange(new AOToolbarButton[] {
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons1"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons2"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons3"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons4"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons5"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons6"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons7"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons8"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons9"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons10"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons11"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons12"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons13"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons14"))),
            ((AOToolbarButton)(resources.GetObject("toolbarMain.Buttons15")))});
            resources.ApplyResources(this.toolbarMain, "toolbarMain");
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.ShowLogo = true;
            this.toolbarMain.ButtonClick += new AOToolBarClickHandler(this.toolbarMain_ButtonClick);
            // 
            // statusBarMain
            // 
            resources.ApplyResources(this.statusBarMain, "statusBarMain");
            this.statusBarMain.Name = "statusBarMain";
            // 
            // bgwMarketOverview
            // 
            this.bgwMarketOverview.DoWork += new DoWorkEventHandler(this.bgwMarketOverview_DoWork);
            this.bgwMarketOverview.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwMarketOverview_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusBarMain);
            this.Controls.Add(this.toolbarMain);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new EventHandler(this.MainForm_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.aoTabControl.ResumeLayout(false);
            this.tpPkw.ResumeLayout(false);
            this.tlpMainInput.ResumeLayout(false);
            this.tlpMainInput.PerformLayout();
            this.tpKrad.ResumeLayout(false);
            this.tpLkw.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
