/*
 * Edits the application settings in a tabbed dialog: user data and language, output folders and
 * file names, request display options, and proxy access. The constructor fills the language and
 * data-model lists, then validates once. When the form is shown, the values from the shared
 * ConfigurationInfo are copied into the controls. Edits to most text boxes and to three checkboxes
 * re-run SetInputErrors, which marks bad fields, enables Save only when no error is found and
 * names the failing groups in the status bar. Both Save and the connection test write the controls
 * straight back into that same ConfigurationInfo and call back into MainForm, and FormClosing
 * turns the saved flag into the dialog result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using AlneTia.Controls;
using AlneTia.Data;
using AlneTia.Forms;
using AlneTia.Net.Utils;
using AlneTia.Utils;

using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties;


namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    /// <summary>
    /// Dialog form built on AOForm. It keeps no copy of the settings; it edits the
    /// ConfigurationInfo passed to its constructor and reports how it ended through DialogResult.
    /// </summary>
    public class OptionsForm : AOForm
    {
        #region FieldsPrivate

        /// <summary>
        /// Container created in InitializeComponent that owns the error provider; Dispose releases
        /// it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Registered as the form's AcceptButton. SetInputErrors disables it while any input error
        /// is flagged, so a click cannot reach btnSave_Click with flagged input.
        /// </summary>
        private AOButton OptionsForm_btnSave;
        /// <summary>
        /// Registered as CancelButton with DialogResult.Cancel. Its click handler restores the
        /// stored language and data-model selections before closing.
        /// </summary>
        private AOButton OptionsForm_btnCancel;
        /// <summary>
        /// One folder dialog serves all four folder buttons. Each handler first sets SelectedPath
        /// from its own text box.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialogOptions;
        /// <summary>
        /// Shows the per-control messages set by SetInputErrors and SetInputError. Passing null as
        /// the message clears the icon for that control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderInput;
        private AOTabControl tabControlOptions;
        private AOTabPage OptionsForm_tpUserData;
        private AOGroupBox OptionsForm_gbxUser;
        private TableLayoutPanel tlp_Options_UserData;
        private AOCheckBox OptionsForm_gbxUser_chxSendEmail;
        private AOLabel OptionsForm_gbxUser_lblLanguage;
        private AOLabel OptionsForm_gbxUser_lblEmail;
        private AOLabel OptionsForm_gbxUser_lblGdpr;
        private AOLabel OptionsForm_gbxUser_lblUserPassword;
        /// <summary>
        /// Data-model selector holding LanguageInfo items. Its selection decides which
        /// import-folder rows are visible and which ZIP code length is pushed to MainForm.
        /// </summary>
        private AOComboBox cboData;
        private AOLabel OptionsForm_gbxUser_lblUserID;
        private AOTextBox txtUserPassword;
        private AOLabel OptionsForm_gbxUser_lblData;
        /// <summary>
        /// Must hold exactly eight characters, or SetInputErrors flags it and Save stays disabled.
        /// </summary>
        private AOTextBox txtUserID;
        private AOComboBox cboLanguage;
        private AOTextBox txtEmail;
        private AOTabPage OptionsForm_tpFolders;
        private AOGroupBox OptionsForm_gbxPaths;
        private TableLayoutPanel tlp_Options_Folders;
        private AOCheckBox OptionsForm_gbxView_chkGenerateXmlFile;
        private AOButton btnChooseFolderArchive;
        private AOTextBox txtFolderArchiveFiles;
        private AOTextBox txtPdfFilename;
        private AOLabel OptionsForm_gbxPaths_lblFolderArchiveFiles;
        private AOLabel OptionsForm_gbxPaths_lblFolderXmlFiles;
        private AOLabel OptionsForm_gbxUser_lblPdfFileName;
        private AOButton btnChooseFolderDat;
        private AOTextBox txtFolderDatFiles;
        private AOTextBox txtFolderXmlFiles;
        private AOLabel OptionsForm_gbxPaths_lblFolderDatFiles;
        private AOCheckBox OptionsForm_gbxView_chxSaveData;
        private AOButton btnChooseFolderXml;
        private AOTextBox txtXmlFilename;
        private AOLabel OptionsForm_gbxUser_lblXmlFileName;
        private AOButton btnChooseFolderPdf;
        private AOLabel OptionsForm_gbxPaths_lblFolderPdfFiles;
        private AOTextBox txtFolderPdfFiles;
        private AOLabel OptionsForm_gbxPaths_lblFolderGarvidorFiles;
        private AOTextBox txtFolderGarvidorFiles;
        private AOButton btnChooseFolderGarvidor;
        private AOTabPage OptionsForm_tpRequests;
        private AOGroupBox OptionsForm_gbxView;
        private TableLayoutPanel tlp_Options_View;
        private AOCheckBox OptionsForm_gbxView_chkShowCostsOfRepair;
        private AOLabel OptionsForm_gbxView_lblDefaultRadius;
        private AORadioButton OptionsForm_gbxView_rboFileName;
        /// <summary>
        /// Read with int.TryParse when saving, so text that does not parse is stored as 0.
        /// </summary>
        private AOTextBox txtDefaultRadius;
        private AOLabel OptionsForm_gbxView_lbImport;
        /// <summary>
        /// Set as the opposite of rboFileName when loading. Only rboFileName's state is written
        /// back, as ImportFileNameEnabled.
        /// </summary>
        private AORadioButton OptionsForm_gbxView_rboCalculationNumber;
        private AOLabel OptionsForm_gbxView_lblSortBy;
        /// <summary>
        /// Limited to 0..99 in the constructor. An empty box is saved as null rather than as a
        /// number.
        /// </summary>
        private AONumberTextBox OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor;
        /// <summary>
        /// Holds SortInfo items, which are built only in ChangeLanguage. Index 0 is an empty entry
        /// meaning no sort criteria.
        /// </summary>
        private AOComboBox OptionsForm_gbxView_cboSortCriteria;
        private AOComboBox OptionsForm_gbxView_cboSortDirection;
        private AOLabel OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor;
        private AOLabel OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor;
        private AOLabel OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor;
        private AONumberTextBox OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor;
        private AONumberTextBox OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor;
        private AOTabPage OptionsForm_tpProxy;
        private AOGroupBox OptionsForm_gbxProxyUserdefined;
        private AOTextBox txtProxyUri;
        private AOButton OptionsForm_btnTest;
        private AOLabel OptionsForm_gbxProxyUserdefined_lblProxy;
        private AOTextBox txtProxyPassword;
        private AOLabel OptionsForm_gbxProxyUserdefined_lblPassword;
        private AOTextBox txtProxyDomain;
        private AOLabel OptionsForm_gbxProxyUserdefined_lblDomain;
        private AOTextBox txtProxyUsername;
        private AOLabel OptionsForm_gbxProxyUserdefined_lblUsername;
        /// <summary>
        /// While checked, cbxUseDefaultProxy_CheckedChanged disables the four custom proxy fields.
        /// </summary>
        private AOCheckBox OptionsForm_cbxUseDefaultProxy;
        private AOGroupBox OptionsForm_gbxProxy;
        /// <summary>
        /// Settings object owned by the caller. GetOptionInfo writes into it directly, so changes
        /// are visible to the caller as soon as that method runs.
        /// </summary>
        private readonly ConfigurationInfo _configurationInfo;
        /// <summary>
        /// Owner form that is called back to switch language, rebuild its UI, apply country
        /// settings and receive the ZIP code length.
        /// </summary>
        private readonly MainForm _mainForm;
        /// <summary>
        /// Shows either the summary of failing groups from SetInputErrors or the saved message.
        /// </summary>
        private AOStatusBar statusBar;
        private AOLabel OptionsForm_gbxUser_lblSendMail;
        private AOCheckBox OptionsForm_gbxUser_chxDistance;
        private AOCheckBox OptionsForm_gbxUser_chxDiagram;
        private AOCheckBox OptionsForm_gbxUser_chxAdditionalVehicles;
        private AOCheckBox OptionsForm_gbxUser_chxEquipmentPrices;
        private AOCheckBox OptionsForm_gbxUser_chxReferencePrice;
        private AOCheckBox OptionsForm_gbxUser_chxAdAge;
        /// <summary>
        /// Bound to Settings.Default.ShowGpdr, not to ConfigurationInfo. SaveGpdrSettings writes it
        /// back.
        /// </summary>
        private AOCheckBox OptionsForm_gbxUser_chkBxShowGdpr;
        /// <summary>
        /// Set to true only by the Save click. FormClosing maps true to DialogResult.OK and false
        /// to DialogResult.Cancel.
        /// </summary>
        private bool _saved;

        #endregion

        #region Methods
        /// <summary>
        /// Switches the thread culture, reloads every caption from the resource handler and
        /// rebuilds both sort lists with translated labels. The current sort choice is kept. Some
        /// pairs of controls share one key, such as each group box and its tab page.
        /// </summary>
        public void ChangeLanguage(CultureInfo culture)
        {
            // Both the formatting culture and the UI culture of the current thread get the same
            // CultureInfo. This lasts beyond this form, not only for the captions below.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;

            Text = Globals.ResourceHandler.GetString("OptionsForm_Title");
            OptionsForm_btnCancel.Text = Globals.ResourceHandler.GetString("OptionsForm_btnCancel");
            OptionsForm_btnSave.Text = Globals.ResourceHandler.GetString("OptionsForm_btnSave");
            OptionsForm_btnTest.Text = Globals.ResourceHandler.GetString("OptionsForm_btnTest");
            OptionsForm_cbxUseDefaultProxy.Text = Globals.ResourceHandler.GetString("OptionsForm_cbxUseDefaultProxy");
            OptionsForm_gbxPaths.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxPaths");
            OptionsForm_gbxPaths_lblFolderGarvidorFiles.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxPaths_lblFolderGarvidorFiles");
            OptionsForm_gbxPaths_lblFolderDatFiles.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxPaths_lblFolderDatFiles");
            OptionsForm_gbxPaths_lblFolderPdfFiles.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxPaths_lblFolderPdfFiles");
            OptionsForm_gbxPaths_lblFolderXmlFiles.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxPaths_lblFolderXmlFiles");
            OptionsForm_gbxPaths_lblFolderArchiveFiles.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxPaths_lblFolderArchiveFiles");
            OptionsForm_gbxProxyUserdefined.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxProxyUserdefined");
            OptionsForm_gbxProxyUserdefined_lblDomain.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxProxyUserdefined_lblDomain");
            OptionsForm_gbxProxyUserdefined_lblPassword.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxProxyUserdefined_lblPassword");
            OptionsForm_gbxProxyUserdefined_lblProxy.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxProxyUserdefined_lblProxy");
            OptionsForm_gbxProxyUserdefined_lblUsername.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxProxyUserdefined_lblUsername");
            OptionsForm_gbxUser.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser");
            OptionsForm_tpUserData.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser");
            OptionsForm_gbxUser_lblEmail.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblEmail");
            OptionsForm_gbxUser_lblLanguage.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblLanguage");
            OptionsForm_gbxUser_lblData.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblData");
            OptionsForm_gbxUser_lblUserID.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblUserID");
            OptionsForm_gbxUser_lblUserPassword.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblUserPassword");
            OptionsForm_gbxView.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView");
            OptionsForm_tpRequests.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView");
            OptionsForm_gbxView_chkGenerateXmlFile.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView_chkGenerateXmlFile");
            OptionsForm_gbxView_chkShowCostsOfRepair.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView_chkShowCostsOfRepairSalvageForecast");
            OptionsForm_tpProxy.Text = Globals.ResourceHandler.GetString("OptionsForm_tpProxy");
            OptionsForm_gbxProxy.Text = Globals.ResourceHandler.GetString("OptionsForm_tpProxy");
            OptionsForm_tpFolders.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxPaths");
            OptionsForm_gbxUser_lblGdpr.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblShowGdpr");
            OptionsForm_gbxView_lbImport.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView_lbImport");
            // The label joins two resource strings with one space. A caption "Radius" and a unit
            // "km" would give "Radius km".
            OptionsForm_gbxView_lblDefaultRadius.Text = string.Format("{0} {1}", Globals.ResourceHandler.GetString("OptionsForm_gbxView_lblDefaultRadius"), Globals.ResourceHandler.GetString("OptionsForm_gbxView_km"));
            OptionsForm_gbxView_rboCalculationNumber.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView_rboCalculationNumber");
            OptionsForm_gbxView_rboFileName.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView_rboFileName");
            OptionsForm_gbxView_chxSaveData.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxView_chxSaveData");
            OptionsForm_gbxUser_lblSendMail.Text= Globals.ResourceHandler.GetString("OptionsForm_gbxUser_chxSendEmail");
            OptionsForm_gbxUser_lblPdfFileName.Text= Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblPdfFileName");
            OptionsForm_gbxUser_lblXmlFileName.Text= Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblXmlFileName");
            OptionsForm_gbxView_lblSortBy.Text= Globals.ResourceHandler.GetString("OptionsForm_gbxView_lblSortBy");
            OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor.Text= Globals.ResourceHandler.GetString("OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor");
            OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor.Text= Globals.ResourceHandler.GetString("OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor");
            OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor.Text= Globals.ResourceHandler.GetString("OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor");
            OptionsForm_gbxUser_chxDistance.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblDistance");
            OptionsForm_gbxUser_chxDiagram.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblDiagram");
            OptionsForm_gbxUser_chxAdditionalVehicles.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblAdditionalVehicles");
            OptionsForm_gbxUser_chxEquipmentPrices.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblEquipmentPrices");
            OptionsForm_gbxUser_chxReferencePrice.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblReferencePrice");
            OptionsForm_gbxUser_chxAdAge.Text = Globals.ResourceHandler.GetString("OptionsForm_gbxUser_lblAdAge");
            
            // Starts from the stored code but prefers the on-screen selection, so an unsaved
            // choice survives the rebuild. The code carries over, not the translated text.
            var sortCriteria = _configurationInfo.TransactionInfo.SortCriteria;
            if (OptionsForm_gbxView_cboSortCriteria.SelectedItem != null)
            {
                var sortInfo = OptionsForm_gbxView_cboSortCriteria.SelectedItem as SortInfo;
                if (sortInfo != null)
                    sortCriteria = sortInfo.Code;
            }
            // Clearing and re-adding the items is what gives them their new captions. The first
            // entry, with an empty code and text, stands for no criteria.
            OptionsForm_gbxView_cboSortCriteria.Items.Clear();
            OptionsForm_gbxView_cboSortCriteria.Items.Add(new SortInfo(string.Empty, string.Empty));
            OptionsForm_gbxView_cboSortCriteria.Items.Add(new SortInfo("Price", Globals.ResourceHandler.GetString("OptionsForm_gbxView_SortCriteria_Price")));
            OptionsForm_gbxView_cboSortCriteria.Items.Add(new SortInfo("Color", Globals.ResourceHandler.GetString("OptionsForm_gbxView_SortCriteria_Color")));
            // Falls back to the empty entry at index 0 if the kept code is not among the three
            // entries.
            SetSortCriteria(sortCriteria);

            // Same carry-over as for the criteria, applied to the direction list.
            var sortDirection = _configurationInfo.TransactionInfo.SortDirection;
            if (OptionsForm_gbxView_cboSortDirection.SelectedItem != null)
            {
                var sortInfo = OptionsForm_gbxView_cboSortDirection.SelectedItem as SortInfo;
                if (sortInfo != null)
                    sortDirection = sortInfo.Code;
            }
            OptionsForm_gbxView_cboSortDirection.Items.Clear();
            OptionsForm_gbxView_cboSortDirection.Items.Add(new SortInfo(string.Empty, string.Empty));
            OptionsForm_gbxView_cboSortDirection.Items.Add(new SortInfo("Ascending", Globals.ResourceHandler.GetString("OptionsForm_gbxView_SortOrder_Ascending")));
            OptionsForm_gbxView_cboSortDirection.Items.Add(new SortInfo("Descending", Globals.ResourceHandler.GetString("OptionsForm_gbxView_SortOrder_Descending")));
            SetSortOrder(sortDirection);
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step touches its controls.
        /// </summary>
        public OptionsForm(MainForm mainForm, ConfigurationInfo configurationInfo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            var tmpFileService = new FileService(Application.ExecutablePath);

            // Both fields are assigned before the fill methods run. SelectDefaultLanguage reads
            // _configurationInfo, and the data-model handler writes to _mainForm.
            _mainForm = mainForm;
            _configurationInfo = configurationInfo;

            // fill comboboxes
            FillLanguages();
            // Selecting an item here already fires cboData_SelectedIndexChanged, which
            // InitializeComponent wired up. That handler sets import-folder visibility and
            // MainForm.ZipCodeLength.
            FillCountryData();

            // adjust NumberTextBoxes
            SetInputErrors();

            // Validation has already run once on the control state that exists before
            // OptionsForm_Shown loads the stored values. The limits below bound all three corridor
            // counts to 0..99.
            OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.Minimum = 0;
            OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.Maximum = 99;

            OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.Minimum = 0;
            OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.Maximum = 99;

            OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.Minimum = 0;
            OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.Maximum = 99;

            // Both sort lists accept only their own entries; the designer sets the same flag.
            OptionsForm_gbxView_cboSortCriteria.RestrictInputToListValues = true;
            OptionsForm_gbxView_cboSortDirection.RestrictInputToListValues = true;

            // Subscribed only after FillLanguages has made its initial selection, so building the
            // list does not switch the application language.
            cboLanguage.SelectedIndexChanged += cboLanguage_SelectedIndexChanged;
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the form, and detaches the language handler.
        /// </summary>
        ~OptionsForm()
        {
            cboLanguage.SelectedIndexChanged -= cboLanguage_SelectedIndexChanged;
        }

        /// <summary>
        /// de-DE is always the first entry. The other languages are added only when
        /// ShowLanguageList is set. EnableLanguageList separately decides whether the user can
        /// change the selection.
        /// </summary>
        private void FillLanguages()
        {
            cboLanguage.Items.Add(new LanguageInfo("de-DE", "Deutsch"));

            if (Settings.Default.ShowLanguageList)
            {
                cboLanguage.Items.Add(new LanguageInfo("en-US", "English"));
                cboLanguage.Items.Add(new LanguageInfo("pl-PL", "Polski"));
                cboLanguage.Items.Add(new LanguageInfo("de-CH", "Deutsch (Schweiz)"));
                cboLanguage.Items.Add(new LanguageInfo("it-CH", "Italiano (Svizzera)"));
                cboLanguage.Items.Add(new LanguageInfo("fr-CH", "Français (suisse)"));
                cboLanguage.Items.Add(new LanguageInfo("pt-PT", "Português"));
                cboLanguage.Items.Add(new LanguageInfo("ru-RU", "Русский"));
                cboLanguage.Items.Add(new LanguageInfo("uk-UA", "Український"));
                cboLanguage.Items.Add(new LanguageInfo("tr-TR", "Türkçe"));
                cboLanguage.Items.Add(new LanguageInfo("ro-RO", "Român"));
                cboLanguage.Items.Add(new LanguageInfo("bg-BG", "Български език"));

                // With the full list, the stored language is selected. If it matches no entry,
                // nothing is selected and the combo stays at index -1.
                SelectDefaultLanguage();
            }
            else
                cboLanguage.SelectedItem = cboLanguage.Items[0];

            cboLanguage.Enabled = Settings.Default.EnableLanguageList;
        }

        /// <summary>
        /// Selects the first item whose code equals the stored language. string.Equals compares
        /// ordinally and with case, so "de-de" would not match "de-DE". Cancel also calls this
        /// method to restore the selection.
        /// </summary>
        private void SelectDefaultLanguage()
        {
            foreach (LanguageInfo info in cboLanguage.Items)
            {
                if (string.Equals(info.CultureCode, _configurationInfo.InterfaceInfo.Language))
                {
                    cboLanguage.SelectedItem = info;
                    break;
                }
            }
        }

        /// <summary>
        /// Each item shows the English culture name from CultureInfo, for example "German
        /// (Germany)" for de-DE, while the culture code is what gets stored.
        /// </summary>
        private void FillCountryData()
        {
            cboData.Items.Add(new LanguageInfo("de-DE", CultureInfo.GetCultureInfo("de-DE").EnglishName));

            if (Settings.Default.ShowLanguageList)
            {
                // This list differs from the language list: de-AT and hu-HU appear here, while
                // en-US, ro-RO and bg-BG do not.
                foreach (string lang in new[] { "pl-PL", "de-AT", "de-CH", "it-CH", "fr-CH", "pt-PT", "hu-HU", "ru-RU", "tr-TR", "uk-UA" })
                {
                    cboData.Items.Add(new LanguageInfo(lang, CultureInfo.GetCultureInfo(lang).EnglishName));
                }
                SelectDefaultDatamodel();
            }
            else
                cboData.SelectedItem = cboData.Items[0];

            // Like the language list, it can be filled and shown but locked, depending on
            // EnabledDataModelList.
            cboData.Enabled = Settings.Default.EnabledDataModelList;
        }

        /// <summary>
        /// A null or empty stored data model falls back to MainForm.DefaultDataCulture before
        /// matching. A value that matches no item leaves the current selection unchanged. Cancel
        /// also calls this method.
        /// </summary>
        private void SelectDefaultDatamodel()
        {
            var datamodel = _configurationInfo.InterfaceInfo.DataModel;
            if (string.IsNullOrEmpty(datamodel)) datamodel = MainForm.DefaultDataCulture;
            foreach (LanguageInfo item in cboData.Items)
            {
                if (string.Equals(item.CultureCode, datamodel))
                {
                    cboData.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Delegates to GetOptionInfo, which writes every control into ConfigurationInfo and
        /// notifies MainForm.
        /// </summary>
        private void SaveOptions()
        {
            GetOptionInfo();
        }

        /// <summary>
        /// Copies ConfigurationInfo into the controls and is called from OptionsForm_Shown. If the
        /// configuration is null, the controls are left as they are. Each text assignment fires
        /// Input_Changed, so validation re-runs while the values load.
        /// </summary>
        private void SetOptionInfo()
        {
            if (_configurationInfo != null)
            {
                txtUserID.Text = _configurationInfo.UserInfo.UserID;
                txtUserPassword.Text = _configurationInfo.UserInfo.UserPassword;
                txtEmail.Text = _configurationInfo.UserInfo.EmailAdress;
                txtFolderXmlFiles.Text = _configurationInfo.FolderInfo.XmlFolder;
                txtFolderPdfFiles.Text = _configurationInfo.FolderInfo.PdfFolder;
                txtFolderGarvidorFiles.Text = _configurationInfo.FolderInfo.GarvidorFolder;
                txtFolderDatFiles.Text = _configurationInfo.FolderInfo.DatFolder;
                txtFolderArchiveFiles.Text = _configurationInfo.FolderInfo.ArchiveFolder;

                OptionsForm_cbxUseDefaultProxy.Checked = _configurationInfo.ProxyInfo.UseDefaultProxy;
                txtProxyUri.Text = _configurationInfo.ProxyInfo.ProxyUri;
                txtProxyUsername.Text = _configurationInfo.ProxyInfo.ProxyUsername;
                txtProxyPassword.Text = _configurationInfo.ProxyInfo.ProxyPassword;
                txtProxyDomain.Text = _configurationInfo.ProxyInfo.ProxyDomain;

                txtDefaultRadius.Text = _configurationInfo.TransactionInfo.DefaultSearchRadius.ToString();
                OptionsForm_gbxView_rboFileName.Checked = _configurationInfo.TransactionInfo.ImportFileNameEnabled;
                OptionsForm_gbxView_rboCalculationNumber.Checked = !_configurationInfo.TransactionInfo.ImportFileNameEnabled;
                OptionsForm_gbxView_chkShowCostsOfRepair.Checked = _configurationInfo.TransactionInfo.CostsOfRepairEnabled;
                OptionsForm_gbxView_chkGenerateXmlFile.Checked = _configurationInfo.TransactionInfo.XmlFileGenerationEnabled;
                OptionsForm_gbxUser_chxSendEmail.Checked = _configurationInfo.TransactionInfo.EmailSendingEnabled;
                OptionsForm_gbxView_chxSaveData.Checked = _configurationInfo.TransactionInfo.ResultSavingEnabled;
                OptionsForm_gbxUser_chxAdditionalVehicles.Checked = _configurationInfo.TransactionInfo.ShowAdditionalVehicles;
                OptionsForm_gbxUser_chxDiagram.Checked = _configurationInfo.TransactionInfo.ShowDiagram;
                OptionsForm_gbxUser_chxDistance.Checked = _configurationInfo.TransactionInfo.ShowDistance;
                OptionsForm_gbxUser_chxReferencePrice.Checked = _configurationInfo.TransactionInfo.ShowReferencePrice;
                OptionsForm_gbxUser_chxEquipmentPrices.Checked = _configurationInfo.TransactionInfo.ShowEquipmentPrices;
                OptionsForm_gbxUser_chxAdAge.Checked = _configurationInfo.TransactionInfo.ShowAdAge;
                // The GDPR checkbox is loaded from application settings, unlike every other value
                // in this method.
                OptionsForm_gbxUser_chkBxShowGdpr.Checked = Settings.Default.ShowGpdr;

                // An empty stored file name does not overwrite the text box, so whatever the box
                // already holds remains.
                if (!string.IsNullOrEmpty(_configurationInfo.TransactionInfo.XmlFileName))
                    txtXmlFilename.Text = _configurationInfo.TransactionInfo.XmlFileName;

                if (!string.IsNullOrEmpty(_configurationInfo.TransactionInfo.PdfFileName))
                    txtPdfFilename.Text = _configurationInfo.TransactionInfo.PdfFileName;

                // SetSortCriteria and SetSortOrder do nothing until ChangeLanguage has filled
                // their lists. A code that is not found ends on the empty entry.
                SetSortCriteria(_configurationInfo.TransactionInfo.SortCriteria);
                SetSortOrder(_configurationInfo.TransactionInfo.SortDirection);
                // An empty or unknown data model selects index 0, which is de-DE. Unlike
                // SelectDefaultDatamodel, this does not consult MainForm.DefaultDataCulture.
                SetDataModel(_configurationInfo.InterfaceInfo.DataModel);

                // A null count shows as an empty box and 5 shows as "5". GetOptionInfo turns an
                // empty box back into null.
                OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.Value = 
                    _configurationInfo.TransactionInfo.MaximumVehiclesWithinCorridor == null
                    ? string.Empty
                    : _configurationInfo.TransactionInfo.MaximumVehiclesWithinCorridor.Value.ToString();
                OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.Value =
                    _configurationInfo.TransactionInfo.MaximumVehiclesBelowCorridor == null
                    ? string.Empty
                    : _configurationInfo.TransactionInfo.MaximumVehiclesBelowCorridor.Value.ToString();
                OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.Value =
                    _configurationInfo.TransactionInfo.MaximumVehiclesAboveCorridor == null
                    ? string.Empty 
                    : _configurationInfo.TransactionInfo.MaximumVehiclesAboveCorridor.Value.ToString();

                // The label, box and button of each import row are shown only when the lookup
                // setting for the data model is exactly the string "1". Any other value, including
                // null, hides all three.
                txtFolderGarvidorFiles.Visible =
                    OptionsForm_gbxPaths_lblFolderGarvidorFiles.Visible =
                        btnChooseFolderGarvidor.Visible = string.Equals("1", 
                        LookupHelper.GetSetting(_configurationInfo.InterfaceInfo.DataModel, "ValuePilot.Pro.ShowGarvidortImport"));

                txtFolderDatFiles.Visible = 
                    OptionsForm_gbxPaths_lblFolderDatFiles.Visible =
                        btnChooseFolderDat.Visible = string.Equals("1", 
                            LookupHelper.GetSetting(_configurationInfo.InterfaceInfo.DataModel, "ValuePilot.Pro.ShowDATImpport"));
                // The text assignments above re-ran SetInputErrors, which may have filled the
                // status bar. Clearing it leaves only the error icons after loading.
                statusBar.Text = string.Empty;
            }
        }

        /// <summary>
        /// Selects index 0 first, so an unknown code ends on the empty entry. It returns at once on
        /// an empty list, which is the case until ChangeLanguage has built the items.
        /// </summary>
        private void SetSortOrder(string sortDirection)
        {
            if (OptionsForm_gbxView_cboSortDirection.Items.Count == 0) return;
            OptionsForm_gbxView_cboSortDirection.SelectedIndex = 0;
            foreach (SortInfo item in OptionsForm_gbxView_cboSortDirection.Items)
            {
                // == on strings is ordinal and case-sensitive. A null code matches nothing,
                // because the first entry's code is an empty string, not null, so the selection
                // stays at index 0.
                if (item.Code == sortDirection)
                {
                    OptionsForm_gbxView_cboSortDirection.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Same lookup as SetSortOrder, applied to the criteria list: index 0 first, then the first
        /// exact code match.
        /// </summary>
        private void SetSortCriteria(string sortCriteria)
        {
            if (OptionsForm_gbxView_cboSortCriteria.Items.Count == 0) return;
            OptionsForm_gbxView_cboSortCriteria.SelectedIndex = 0;
            foreach (SortInfo item in OptionsForm_gbxView_cboSortCriteria.Items)
            {
                if (item.Code == sortCriteria)
                {
                    OptionsForm_gbxView_cboSortCriteria.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// An empty or unknown culture name ends on index 0, because no DefaultDataCulture fallback
        /// is applied here.
        /// </summary>
        private void SetDataModel(string cultureName)
        {
            if (cboData.Items.Count == 0) return;
            cboData.SelectedIndex = 0;
            foreach (LanguageInfo item in cboData.Items)
            {
                if (item.CultureCode == cultureName)
                {
                    cboData.SelectedItem = item;
                    break;
                }
            }

        }

        /// <summary>
        /// Writes every control back into the shared ConfigurationInfo in place; nothing is copied
        /// or rolled back. cboData must hold a LanguageInfo selection here, because its
        /// CultureCode is read without a null check. Without a language selection, the stored
        /// language is kept.
        /// </summary>
        private void GetOptionInfo()
        {
            // MakeCountrywiseSettings runs only when the data model actually changes, for example
            // from de-DE to de-AT, and only after the new code has been stored.
            if (!string.Equals(((LanguageInfo)cboData.SelectedItem).CultureCode, _configurationInfo.InterfaceInfo.DataModel))
            {
                _configurationInfo.InterfaceInfo.DataModel = ((LanguageInfo)cboData.SelectedItem).CultureCode;
                _mainForm.MakeCountrywiseSettings();
            }

            var languageInfo = cboLanguage.SelectedItem as LanguageInfo;
            if (languageInfo != null && !string.Equals(languageInfo.CultureCode, _configurationInfo.InterfaceInfo.Language))
                _configurationInfo.InterfaceInfo.Language = languageInfo.CultureCode;

            _configurationInfo.UserInfo.UserID = txtUserID.Text;
            _configurationInfo.UserInfo.UserPassword = txtUserPassword.Text;
            _configurationInfo.UserInfo.EmailAdress = txtEmail.Text;
            // Writes the GDPR flag into application settings, which are saved at once if it
            // changed.
            SaveGpdrSettings();

            _configurationInfo.FolderInfo.XmlFolder = txtFolderXmlFiles.Text;
            _configurationInfo.FolderInfo.PdfFolder = txtFolderPdfFiles.Text;
            _configurationInfo.FolderInfo.GarvidorFolder = txtFolderGarvidorFiles.Text;
            _configurationInfo.FolderInfo.DatFolder = txtFolderDatFiles.Text;
            _configurationInfo.FolderInfo.ArchiveFolder = txtFolderArchiveFiles.Text;

            _configurationInfo.ProxyInfo.UseDefaultProxy = OptionsForm_cbxUseDefaultProxy.Checked;
            _configurationInfo.ProxyInfo.ProxyUri = txtProxyUri.Text;
            _configurationInfo.ProxyInfo.ProxyUsername = txtProxyUsername.Text;
            _configurationInfo.ProxyInfo.ProxyPassword = txtProxyPassword.Text;
            _configurationInfo.ProxyInfo.ProxyDomain = txtProxyDomain.Text;

            // The return value of TryParse is ignored, so "25" stores 25 while "25 km" or an empty
            // box stores 0.
            int defaultSearchRadius;
            int.TryParse(txtDefaultRadius.Text, out defaultSearchRadius);
            _configurationInfo.TransactionInfo.DefaultSearchRadius = defaultSearchRadius;
            _configurationInfo.TransactionInfo.ImportFileNameEnabled = OptionsForm_gbxView_rboFileName.Checked;
            _configurationInfo.TransactionInfo.CostsOfRepairEnabled = OptionsForm_gbxView_chkShowCostsOfRepair.Checked;
            _configurationInfo.TransactionInfo.XmlFileGenerationEnabled = OptionsForm_gbxView_chkGenerateXmlFile.Checked;
            _configurationInfo.TransactionInfo.EmailSendingEnabled = OptionsForm_gbxUser_chxSendEmail.Checked;
            _configurationInfo.TransactionInfo.ResultSavingEnabled = OptionsForm_gbxView_chxSaveData.Checked;

            // Clearing a file-name box keeps the name stored before, rather than storing an empty
            // one.
            if (!string.IsNullOrEmpty(txtXmlFilename.Text))
                _configurationInfo.TransactionInfo.XmlFileName = txtXmlFilename.Text;

            if (!string.IsNullOrEmpty(txtPdfFilename.Text))
                _configurationInfo.TransactionInfo.PdfFileName = txtPdfFilename.Text;


            // The null-conditional reads store null when nothing is selected. Choosing the empty
            // first entry stores an empty string instead.
            _configurationInfo.TransactionInfo.SortCriteria = ((SortInfo)OptionsForm_gbxView_cboSortCriteria.SelectedItem)?.Code;
            _configurationInfo.TransactionInfo.SortDirection = ((SortInfo)OptionsForm_gbxView_cboSortDirection.SelectedItem)?.Code;

            // Emptiness is tested on Text, but the number comes from Value. An empty box stores
            // null, and "12" stores 12.
            _configurationInfo.TransactionInfo.MaximumVehiclesWithinCorridor = 
                string.IsNullOrEmpty(OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.Text) 
                ? null : (int?)OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.Value;
            _configurationInfo.TransactionInfo.MaximumVehiclesBelowCorridor =
                string.IsNullOrEmpty(OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.Text)
                    ? null : (int?)OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.Value;
            _configurationInfo.TransactionInfo.MaximumVehiclesAboveCorridor =
                string.IsNullOrEmpty(OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.Text)
                    ? null : (int?)OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.Value;

            _configurationInfo.TransactionInfo.ShowAdditionalVehicles = OptionsForm_gbxUser_chxAdditionalVehicles.Checked;
            _configurationInfo.TransactionInfo.ShowDistance = OptionsForm_gbxUser_chxDistance.Checked;
            _configurationInfo.TransactionInfo.ShowDiagram = OptionsForm_gbxUser_chxDiagram.Checked;
            _configurationInfo.TransactionInfo.ShowAdAge = OptionsForm_gbxUser_chxAdAge.Checked;
            _configurationInfo.TransactionInfo.ShowReferencePrice = OptionsForm_gbxUser_chxReferencePrice.Checked;
            _configurationInfo.TransactionInfo.ShowEquipmentPrices = OptionsForm_gbxUser_chxEquipmentPrices.Checked;
            // UpdateUI runs last, after every field has been written, including when called from
            // the connection test.
            _mainForm.UpdateUI();
        }

        /// <summary>
        /// Returns early when the checkbox matches the stored flag, so settings are saved only on a
        /// real change. Turning the flag off also sets ExpireDateGpdr to three months after the
        /// moment of saving.
        /// </summary>
        private void SaveGpdrSettings()
        {
            if (Settings.Default.ShowGpdr == OptionsForm_gbxUser_chkBxShowGdpr.Checked) return;
            Settings.Default.ShowGpdr = OptionsForm_gbxUser_chkBxShowGdpr.Checked;

            if (OptionsForm_gbxUser_chkBxShowGdpr.Checked == false)
                Settings.Default.ExpireDateGpdr = DateTime.Now.AddMonths(3);

            Settings.Default.Save();
        }

        /// <summary>
        /// Re-checks every validated field from scratch on each call, setting or clearing each
        /// control's message. It also keeps two group flags, so the status bar can name the groups
        /// that contain errors.
        /// </summary>
        private void SetInputErrors()
        {
            var inputErrorFound = false;
            var userDataErrorsSet = false;
            var directoryErrorsFound = false;

            // Only the length is checked: "AB12" and a nine-character value both fail, and an
            // empty ID fails too.
            if (string.IsNullOrEmpty(txtUserID.Text) || txtUserID.Text.Length != 8)
            {
                errorProviderInput.SetError(txtUserID, Globals.ResourceHandler.GetString("OptionsForm_Messages_InvalidParticipantId"));
                inputErrorFound = userDataErrorsSet = true;
            }
            else
                errorProviderInput.SetError(txtUserID, null);

            #region Input for Directories

            // SetInputError rejects only non-empty paths that do not exist, so empty folder boxes
            // pass.
            if (SetInputError(txtFolderDatFiles))
                directoryErrorsFound = inputErrorFound = true;

            if (SetInputError(txtFolderGarvidorFiles))
                directoryErrorsFound = inputErrorFound = true;

            if (SetInputError(txtFolderArchiveFiles))
                directoryErrorsFound = inputErrorFound = true;

            #endregion

            #region Input for "Personendaten"

            // The e-mail address becomes required only while sending is enabled. Its format is not
            // checked.
            if (OptionsForm_gbxUser_chxSendEmail.Checked && string.IsNullOrEmpty(txtEmail.Text))
            {
                errorProviderInput.SetError(txtEmail, Globals.ResourceHandler.GetString("OptionsForm_Messages_CheckRequiredFields"));
                inputErrorFound = userDataErrorsSet = true;
            }
            else
                errorProviderInput.SetError(txtEmail, null);

            #endregion

            // && binds tighter than ||, so the XML folder fails if it names a missing directory,
            // or if XML generation is on and the folder is empty.
            if (SetInputError(txtFolderXmlFiles) || OptionsForm_gbxView_chkGenerateXmlFile.Checked && String.IsNullOrEmpty(txtFolderXmlFiles.Text))
            {
                // For a missing directory, SetInputError has already set the invalid-directory
                // text. Only the empty case replaces it with the required-field text.
                if (string.IsNullOrEmpty(txtFolderXmlFiles.Text))
                    errorProviderInput.SetError(txtFolderXmlFiles, Globals.ResourceHandler.GetString("OptionsForm_Messages_CheckRequiredFields"));
                directoryErrorsFound = inputErrorFound = true;
            }
            else
                errorProviderInput.SetError(txtFolderXmlFiles, null);

            // Same rule for the PDF folder, tied to the save-data checkbox instead of XML
            // generation.
            if (SetInputError(txtFolderPdfFiles) || OptionsForm_gbxView_chxSaveData.Checked && string.IsNullOrEmpty(txtFolderPdfFiles.Text))
            {
                if (string.IsNullOrEmpty(txtFolderPdfFiles.Text))
                    errorProviderInput.SetError(txtFolderPdfFiles, Globals.ResourceHandler.GetString("OptionsForm_Messages_CheckRequiredFields"));
                directoryErrorsFound = inputErrorFound = true;
            }
            else
                errorProviderInput.SetError(txtFolderPdfFiles, null);

            // File names are optional. Only a non-empty name is checked with
            // FileService.IsFilenameValid.
            if (!string.IsNullOrEmpty(txtPdfFilename.Text) && !FileService.IsFilenameValid(txtPdfFilename.Text))
            {
                errorProviderInput.SetError(txtPdfFilename, Globals.ResourceHandler.GetString("OptionsForm_Messages_CheckRequiredFields"));
                directoryErrorsFound = inputErrorFound = true;
            }
            else
                errorProviderInput.SetError(txtPdfFilename, null);

            if (!string.IsNullOrEmpty(txtXmlFilename.Text) && !FileService.IsFilenameValid(txtXmlFilename.Text))
            {
                errorProviderInput.SetError(txtXmlFilename, Globals.ResourceHandler.GetString("OptionsForm_Messages_CheckRequiredFields"));
                directoryErrorsFound = inputErrorFound = true;
            }
            else
                errorProviderInput.SetError(txtXmlFilename, null);

            // Save stays enabled only if every check above passed. Any flagged field disables it
            // until a later call clears the flag.
            OptionsForm_btnSave.Enabled = !inputErrorFound;

            // Each failing group appends ", " plus its name. Remove(0, 2) then drops the leading
            // comma and space, so two groups "A" and "B" give "A, B", which is inserted into the
            // CheckErrors format.
            var input = new System.Text.StringBuilder();

            if (userDataErrorsSet)
                input.AppendFormat(", {0}", Globals.ResourceHandler.GetString("OptionsForm_gbxUser"));
            if (directoryErrorsFound)
                input.AppendFormat(", {0}", Globals.ResourceHandler.GetString("OptionsForm_gbxPaths"));

            statusBar.Text = input.Length > 0
                ? string.Format(Globals.ResourceHandler.GetString("OptionsForm_Messages_CheckErrors"), input.Remove(0, 2)) 
                : string.Empty;
        }

        /// <summary>
        /// Returns true and sets the invalid-directory message, with the icon on the left, only for
        /// non-empty text that Directory.Exists rejects. Otherwise it clears the message and
        /// returns false. Directory.Exists also returns false for a path the process cannot access.
        /// </summary>
        private bool SetInputError(Control textBox)
        {
            if (!string.IsNullOrEmpty(textBox.Text) && !System.IO.Directory.Exists(textBox.Text))
            {
                errorProviderInput.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                errorProviderInput.SetError(textBox, Globals.ResourceHandler.GetString("OptionsForm_Messages_InvalidDirectory"));
                return true;
            }

            errorProviderInput.SetError(textBox, null);
            return false;
        }

        /// <summary>
        /// Applies a language choice at once through MainForm, without waiting for Save. A cleared
        /// selection, where the item is not a LanguageInfo, is ignored.
        /// </summary>
        private void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            var info = cboLanguage.SelectedItem as LanguageInfo;

            if (info != null)
            {
                _mainForm.ChangeLanguage(info.CultureCode);
                _mainForm.ReInitializeUI();
            }
        }

        /// <summary>
        /// Opens the dialog at the current text. The box changes only on OK, and that change
        /// re-runs validation through TextChanged.
        /// </summary>
        private void btnChooseFolderXml_Click(object sender, EventArgs e)
        {
            folderBrowserDialogOptions.SelectedPath = txtFolderXmlFiles.Text;
            if (folderBrowserDialogOptions.ShowDialog() == DialogResult.OK)
                txtFolderXmlFiles.Text = folderBrowserDialogOptions.SelectedPath;
        }

        /// <summary>
        /// Same pattern as the XML folder button, for the PDF folder box.
        /// </summary>
        private void btnChooseFolderPdf_Click(object sender, EventArgs e)
        {
            folderBrowserDialogOptions.SelectedPath = txtFolderPdfFiles.Text;
            if (folderBrowserDialogOptions.ShowDialog() == DialogResult.OK)
                txtFolderPdfFiles.Text = folderBrowserDialogOptions.SelectedPath;
        }

        /// <summary>
        /// Same pattern, for the Garvidor folder box, whose row may be hidden for the current data
        /// model.
        /// </summary>
        private void btnChooseFolderGarvidor_Click(object sender, EventArgs e)
        {
            folderBrowserDialogOptions.SelectedPath = txtFolderGarvidorFiles.Text;
            if (folderBrowserDialogOptions.ShowDialog() == DialogResult.OK)
                txtFolderGarvidorFiles.Text = folderBrowserDialogOptions.SelectedPath;
        }

        /// <summary>
        /// Same pattern, for the DAT folder box, whose row may be hidden for the current data
        /// model.
        /// </summary>
        private void btnChooseFolderDat_Click(object sender, EventArgs e)
        {
            folderBrowserDialogOptions.SelectedPath = txtFolderDatFiles.Text;
            if (folderBrowserDialogOptions.ShowDialog() == DialogResult.OK)
                txtFolderDatFiles.Text = folderBrowserDialogOptions.SelectedPath;
        }

        /// <summary>
        /// Disables the four custom proxy fields while the default proxy is used. Their contents
        /// are kept and are still written back by GetOptionInfo.
        /// </summary>
        private void cbxUseDefaultProxy_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (OptionsForm_cbxUseDefaultProxy.Checked)
                txtProxyUri.Enabled = txtProxyUsername.Enabled = txtProxyPassword.Enabled = txtProxyDomain.Enabled = false;
            else
                txtProxyUri.Enabled = txtProxyUsername.Enabled = txtProxyPassword.Enabled = txtProxyDomain.Enabled = true;
        }

        /// <summary>
        /// Writes all controls into ConfigurationInfo before testing, so the test uses the proxy
        /// shown on screen. Those values stay in the shared object even if the dialog is cancelled
        /// afterwards.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            GetOptionInfo();

            // Service URL, timeout and namespace come from application settings; only the proxy
            // data comes from this form.
            var webserviceClient = new WebserviceClient(Settings.Default.VALUEcontrolServiceUrl)
            {
                RequireMtom = false,
                Timeout = Settings.Default.VALUEcontrolServiceTimeout,
                WebserviceNamespace = Settings.Default.VALUEcontrolServiceNamespace
            };
            var webserviceHelper = new WebserviceHelper(webserviceClient);

            // A true result shows the success message with an information icon; anything else
            // shows the failure message with an error icon.
            if (webserviceHelper.CheckConnection(_configurationInfo.ProxyInfo))
            {
                MessageBox.Show(Globals.ResourceHandler.GetString("OptionsForm_Messages_ConnectionSuccessful"),
                                Globals.ResourceHandler.GetString("OptionsForm_Messages_ConnectionSuccessful_Header"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(Globals.ResourceHandler.GetString("OptionsForm_Messages_ConnectionNotSuccessful"),
                                Globals.ResourceHandler.GetString("OptionsForm_Messages_ConnectionNotSuccessful_Header"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Performs no validation itself, because the button is enabled only while SetInputErrors
        /// finds no error.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveOptions();
            // Must be set before Close, so that FormClosing reports OK.
            _saved = true;
            statusBar.Text = Globals.ResourceHandler.GetString("OptionsForm_Messages_OptionsSavedSuccessfully");

            Close();
        }

        /// <summary>
        /// Restoring the stored language fires cboLanguage_SelectedIndexChanged when the selection
        /// differs, which switches MainForm back to that language. Restoring the data model re-runs
        /// cboData's handler, which resets the ZIP code length. Fields already written by a
        /// connection test are not reverted.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _saved = false;
            SelectDefaultLanguage();
            SelectDefaultDatamodel();
            Close();
        }

        /// <summary>
        /// Every way of closing ends here, including the title-bar button. Anything other than a
        /// Save click gives Cancel.
        /// </summary>
        private void OptionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult = _saved ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Shared TextChanged handler for most text inputs and for the sort-criteria combo.
        /// </summary>
        private void Input_Changed(object sender, EventArgs e)
        {
            SetInputErrors();
        }

        /// <summary>
        /// Loads the stored values only once the form is shown. The text changes made while loading
        /// re-run validation, then focus moves to the user ID box.
        /// </summary>
        private void OptionsForm_Shown(object sender, EventArgs e)
        {
            tabControlOptions.TabPages[0].Select();
            SetOptionInfo();
            txtUserID.Focus();
        }

        private void OptionsForm_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            SetInputErrors();
        }

        /// <summary>
        /// Swallows any typed character that Path.GetInvalidFileNameChars lists, such as '*' or
        /// '?'. Backspace is a control character that is also in that list, so it is exempted to
        /// allow deleting.
        /// </summary>
        private void TextboxFilename_KeyPress(object sender, KeyPressEventArgs e)
        {
            var invalidChars = System.IO.Path.GetInvalidFileNameChars();

            foreach (var invalidChar in invalidChars)
            {
                if (e.KeyChar == invalidChar && e.KeyChar != ((char)Keys.Back))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Same folder-dialog pattern, for the archive folder box.
        /// </summary>
        private void btnChooseFolderArchive_Click(object sender, EventArgs e)
        {
            folderBrowserDialogOptions.SelectedPath = txtFolderArchiveFiles.Text;
            if (folderBrowserDialogOptions.ShowDialog() == DialogResult.OK)
                txtFolderArchiveFiles.Text = folderBrowserDialogOptions.SelectedPath;
        }

        /// <summary>
        /// Recomputes import-folder visibility and the ZIP code length from the lookup settings of
        /// the newly selected culture. It also runs for selections made in code, such as while
        /// filling the list and on Cancel.
        /// </summary>
        private void cboData_SelectedIndexChanged(object sender, EventArgs e)
        {
            var showGarvidorImport = string.Equals("1", 
                LookupHelper.GetSetting(((LanguageInfo)cboData.SelectedItem).CultureCode, "ValuePilot.Pro.ShowGarvidortImport"));
            txtFolderGarvidorFiles.Visible = 
                OptionsForm_gbxPaths_lblFolderGarvidorFiles.Visible =
                    btnChooseFolderGarvidor.Visible = showGarvidorImport;

            var showDatImport = string.Equals("1", 
                LookupHelper.GetSetting(((LanguageInfo)cboData.SelectedItem).CultureCode, "ValuePilot.Pro.ShowDATImpport"));
            txtFolderDatFiles.Visible =
                OptionsForm_gbxPaths_lblFolderDatFiles.Visible =
                    btnChooseFolderDat.Visible = showDatImport;

            // A setting of "5" sets ZipCodeLength to 5. A missing, empty or non-numeric setting
            // sets it to null.
            var zipCodeLength = LookupHelper.GetSetting(((LanguageInfo)cboData.SelectedItem).CultureCode, "ValuePilot.Pro.ZipCodeLength");
            int l;
                if (!string.IsNullOrEmpty(zipCodeLength) && int.TryParse(zipCodeLength, out l))
                    _mainForm.ZipCodeLength = l;
                else
                    _mainForm.ZipCodeLength = null;
           
        }
        #endregion

        #region Dispose

        /// <summary>
        /// The designer container, and with it the error provider, is disposed only on explicit
        /// disposal. The base class then disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code generated by the Windows Form designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.OptionsForm_btnSave = new AlneTia.Controls.AOButton();
            this.OptionsForm_btnCancel = new AlneTia.Controls.AOButton();
            this.folderBrowserDialogOptions = new System.Windows.Forms.FolderBrowserDialog();
            this.errorProviderInput = new System.Windows.Forms.ErrorProvider(this.components);
            this.OptionsForm_tpRequests = new AlneTia.Controls.AOTabPage();
            this.OptionsForm_gbxView = new AlneTia.Controls.AOGroupBox();
            this.tlp_Options_View = new System.Windows.Forms.TableLayoutPanel();
            this.OptionsForm_gbxView_chkShowCostsOfRepair = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxView_lblDefaultRadius = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxView_rboFileName = new AlneTia.Controls.AORadioButton();
            this.txtDefaultRadius = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxView_lbImport = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxView_rboCalculationNumber = new AlneTia.Controls.AORadioButton();
            this.OptionsForm_gbxView_lblSortBy = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor = new AlneTia.Controls.AONumberTextBox();
            this.OptionsForm_gbxView_cboSortCriteria = new AlneTia.Controls.AOComboBox();
            this.OptionsForm_gbxView_cboSortDirection = new AlneTia.Controls.AOComboBox();
            this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor = new AlneTia.Controls.AONumberTextBox();
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor = new AlneTia.Controls.AONumberTextBox();
            this.OptionsForm_gbxUser_chxDistance = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxUser_chxDiagram = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxUser_chxAdditionalVehicles = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxUser_chxReferencePrice = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxUser_chxEquipmentPrices = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxUser_chxAdAge = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_tpFolders = new AlneTia.Controls.AOTabPage();
            this.OptionsForm_gbxPaths = new AlneTia.Controls.AOGroupBox();
            this.tlp_Options_Folders = new System.Windows.Forms.TableLayoutPanel();
            this.OptionsForm_gbxView_chkGenerateXmlFile = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxPaths_lblFolderArchiveFiles = new AlneTia.Controls.AOLabel();
            this.txtFolderArchiveFiles = new AlneTia.Controls.AOTextBox();
            this.btnChooseFolderArchive = new AlneTia.Controls.AOButton();
            this.txtPdfFilename = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxPaths_lblFolderXmlFiles = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxUser_lblPdfFileName = new AlneTia.Controls.AOLabel();
            this.txtFolderXmlFiles = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxView_chxSaveData = new AlneTia.Controls.AOCheckBox();
            this.btnChooseFolderXml = new AlneTia.Controls.AOButton();
            this.txtXmlFilename = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxUser_lblXmlFileName = new AlneTia.Controls.AOLabel();
            this.btnChooseFolderPdf = new AlneTia.Controls.AOButton();
            this.OptionsForm_gbxPaths_lblFolderPdfFiles = new AlneTia.Controls.AOLabel();
            this.txtFolderPdfFiles = new AlneTia.Controls.AOTextBox();
            this.btnChooseFolderDat = new AlneTia.Controls.AOButton();
            this.btnChooseFolderGarvidor = new AlneTia.Controls.AOButton();
            this.txtFolderDatFiles = new AlneTia.Controls.AOTextBox();
            this.txtFolderGarvidorFiles = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxPaths_lblFolderDatFiles = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxPaths_lblFolderGarvidorFiles = new AlneTia.Controls.AOLabel();
            this.OptionsForm_tpUserData = new AlneTia.Controls.AOTabPage();
            this.OptionsForm_gbxUser = new AlneTia.Controls.AOGroupBox();
            this.tlp_Options_UserData = new System.Windows.Forms.TableLayoutPanel();
            this.OptionsForm_gbxUser_lblSendMail = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxUser_lblLanguage = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxUser_lblEmail = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxUser_lblUserPassword = new AlneTia.Controls.AOLabel();
            this.cboData = new AlneTia.Controls.AOComboBox();
            this.OptionsForm_gbxUser_lblUserID = new AlneTia.Controls.AOLabel();
            this.txtUserPassword = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxUser_lblData = new AlneTia.Controls.AOLabel();
            this.txtUserID = new AlneTia.Controls.AOTextBox();
            this.txtEmail = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxUser_lblGdpr = new AlneTia.Controls.AOLabel();
            this.OptionsForm_gbxUser_chkBxShowGdpr = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxUser_chxSendEmail = new AlneTia.Controls.AOCheckBox();
            this.cboLanguage = new AlneTia.Controls.AOComboBox();
            this.OptionsForm_tpProxy = new AlneTia.Controls.AOTabPage();
            this.OptionsForm_gbxProxy = new AlneTia.Controls.AOGroupBox();
            this.OptionsForm_cbxUseDefaultProxy = new AlneTia.Controls.AOCheckBox();
            this.OptionsForm_gbxProxyUserdefined = new AlneTia.Controls.AOGroupBox();
            this.txtProxyUri = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_btnTest = new AlneTia.Controls.AOButton();
            this.OptionsForm_gbxProxyUserdefined_lblProxy = new AlneTia.Controls.AOLabel();
            this.txtProxyPassword = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxProxyUserdefined_lblPassword = new AlneTia.Controls.AOLabel();
            this.txtProxyDomain = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxProxyUserdefined_lblDomain = new AlneTia.Controls.AOLabel();
            this.txtProxyUsername = new AlneTia.Controls.AOTextBox();
            this.OptionsForm_gbxProxyUserdefined_lblUsername = new AlneTia.Controls.AOLabel();
            this.tabControlOptions = new AlneTia.Controls.AOTabControl();
            this.statusBar = new AlneTia.Controls.AOStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInput)).BeginInit();
            this.OptionsForm_tpRequests.SuspendLayout();
            this.OptionsForm_gbxView.SuspendLayout();
            this.tlp_Options_View.SuspendLayout();
            this.OptionsForm_tpFolders.SuspendLayout();
            this.OptionsForm_gbxPaths.SuspendLayout();
            this.tlp_Options_Folders.SuspendLayout();
            this.OptionsForm_tpUserData.SuspendLayout();
            this.OptionsForm_gbxUser.SuspendLayout();
            this.tlp_Options_UserData.SuspendLayout();
            this.OptionsForm_tpProxy.SuspendLayout();
            this.OptionsForm_gbxProxy.SuspendLayout();
            this.OptionsForm_gbxProxyUserdefined.SuspendLayout();
            this.tabControlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // OptionsForm_btnSave
            // 
            this.OptionsForm_btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OptionsForm_btnSave.IconForNormalDisabledState = null;
            this.OptionsForm_btnSave.IconForNormalState = null;
            this.OptionsForm_btnSave.IconForPressedDisabledState = null;
            this.OptionsForm_btnSave.IconForPressedState = null;
            resources.ApplyResources(this.OptionsForm_btnSave, "OptionsForm_btnSave");
            this.OptionsForm_btnSave.Name = "OptionsForm_btnSave";
            this.OptionsForm_btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // OptionsForm_btnCancel
            // 
            this.OptionsForm_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OptionsForm_btnCancel.IconForNormalDisabledState = null;
            this.OptionsForm_btnCancel.IconForNormalState = null;
            this.OptionsForm_btnCancel.IconForPressedDisabledState = null;
            this.OptionsForm_btnCancel.IconForPressedState = null;
            resources.ApplyResources(this.OptionsForm_btnCancel, "OptionsForm_btnCancel");
            this.OptionsForm_btnCancel.Name = "OptionsForm_btnCancel";
            this.OptionsForm_btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // errorProviderInput
            // 
            this.errorProviderInput.ContainerControl = this;
            // 
            // OptionsForm_tpRequests
            // 
            resources.ApplyResources(this.OptionsForm_tpRequests, "OptionsForm_tpRequests");
            this.OptionsForm_tpRequests.Controls.Add(this.OptionsForm_gbxView);
            this.OptionsForm_tpRequests.Name = "OptionsForm_tpRequests";
            // 
            // OptionsForm_gbxView
            // 
            this.OptionsForm_gbxView.Controls.Add(this.tlp_Options_View);
            resources.ApplyResources(this.OptionsForm_gbxView, "OptionsForm_gbxView");
            this.OptionsForm_gbxView.Name = "OptionsForm_gbxView";
            // 
            // tlp_Options_View
            // 
            resources.ApplyResources(this.tlp_Options_View, "tlp_Options_View");
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_chkShowCostsOfRepair, 0, 2);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_lblDefaultRadius, 0, 0);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_rboFileName, 1, 1);
            this.tlp_Options_View.Controls.Add(this.txtDefaultRadius, 1, 0);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_lbImport, 0, 1);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_rboCalculationNumber, 2, 1);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_lblSortBy, 0, 3);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor, 1, 4);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_cboSortCriteria, 1, 3);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_cboSortDirection, 2, 3);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor, 0, 4);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor, 0, 5);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor, 0, 6);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor, 1, 5);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor, 1, 6);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxUser_chxDistance, 0, 9);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxUser_chxDiagram, 0, 8);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxUser_chxAdditionalVehicles, 0, 7);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxUser_chxReferencePrice, 1, 7);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxUser_chxEquipmentPrices, 1, 8);
            this.tlp_Options_View.Controls.Add(this.OptionsForm_gbxUser_chxAdAge, 1, 9);
            this.tlp_Options_View.Name = "tlp_Options_View";
            // 
            // OptionsForm_gbxView_chkShowCostsOfRepair
            // 
            this.OptionsForm_gbxView_chkShowCostsOfRepair.CaptionLabel = this.OptionsForm_gbxView_chkShowCostsOfRepair;
            this.OptionsForm_gbxView_chkShowCostsOfRepair.DataObjectClassName = null;
            this.OptionsForm_gbxView_chkShowCostsOfRepair.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_chkShowCostsOfRepair.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_chkShowCostsOfRepair, "OptionsForm_gbxView_chkShowCostsOfRepair");
            this.OptionsForm_gbxView_chkShowCostsOfRepair.Name = "OptionsForm_gbxView_chkShowCostsOfRepair";
            // 
            // OptionsForm_gbxView_lblDefaultRadius
            // 
            this.OptionsForm_gbxView_lblDefaultRadius.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxView_lblDefaultRadius, "OptionsForm_gbxView_lblDefaultRadius");
            this.OptionsForm_gbxView_lblDefaultRadius.Name = "OptionsForm_gbxView_lblDefaultRadius";
            this.OptionsForm_gbxView_lblDefaultRadius.Prefix = null;
            this.OptionsForm_gbxView_lblDefaultRadius.Suffix = null;
            this.OptionsForm_gbxView_lblDefaultRadius.Text = "[Umkreissuche]";
            // 
            // OptionsForm_gbxView_rboFileName
            // 
            this.OptionsForm_gbxView_rboFileName.Checked = true;
            this.OptionsForm_gbxView_rboFileName.DataObjectClassName = null;
            this.OptionsForm_gbxView_rboFileName.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_rboFileName.ErrorProvider = null;
            this.OptionsForm_gbxView_rboFileName.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_rboFileName, "OptionsForm_gbxView_rboFileName");
            this.OptionsForm_gbxView_rboFileName.Name = "OptionsForm_gbxView_rboFileName";
            // 
            // txtDefaultRadius
            // 
            this.txtDefaultRadius.ErrorProvider = null;
            this.txtDefaultRadius.InputValidationRegularExpression = "";
            this.txtDefaultRadius.Lines = new string[0];
            resources.ApplyResources(this.txtDefaultRadius, "txtDefaultRadius");
            this.txtDefaultRadius.MaxLength = 32767;
            this.txtDefaultRadius.Name = "txtDefaultRadius";
            this.txtDefaultRadius.ReadOnly = false;
            this.txtDefaultRadius.SelectedText = "";
            this.txtDefaultRadius.SelectionLength = 0;
            this.txtDefaultRadius.SelectionStart = 0;
            this.txtDefaultRadius.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            this.txtDefaultRadius.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxView_lbImport
            // 
            this.OptionsForm_gbxView_lbImport.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxView_lbImport, "OptionsForm_gbxView_lbImport");
            this.OptionsForm_gbxView_lbImport.Name = "OptionsForm_gbxView_lbImport";
            this.OptionsForm_gbxView_lbImport.Prefix = null;
            this.OptionsForm_gbxView_lbImport.Suffix = null;
            this.OptionsForm_gbxView_lbImport.Text = "[Import Übernahme]";
            // 
            // OptionsForm_gbxView_rboCalculationNumber
            // 
            this.OptionsForm_gbxView_rboCalculationNumber.Checked = false;
            this.OptionsForm_gbxView_rboCalculationNumber.DataObjectClassName = null;
            this.OptionsForm_gbxView_rboCalculationNumber.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_rboCalculationNumber.ErrorProvider = null;
            this.OptionsForm_gbxView_rboCalculationNumber.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_rboCalculationNumber, "OptionsForm_gbxView_rboCalculationNumber");
            this.OptionsForm_gbxView_rboCalculationNumber.Name = "OptionsForm_gbxView_rboCalculationNumber";
            // 
            // OptionsForm_gbxView_lblSortBy
            // 
            this.OptionsForm_gbxView_lblSortBy.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxView_lblSortBy, "OptionsForm_gbxView_lblSortBy");
            this.OptionsForm_gbxView_lblSortBy.Name = "OptionsForm_gbxView_lblSortBy";
            this.OptionsForm_gbxView_lblSortBy.Prefix = null;
            this.OptionsForm_gbxView_lblSortBy.Suffix = null;
            this.OptionsForm_gbxView_lblSortBy.Text = "[Sortierung nach]";
            // 
            // OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor
            // 
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.AllowValuesAboveMaximum = false;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.AllowValuesBelowMinimum = false;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.DataObjectClassName = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.ErrorProvider = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.Increment = 1D;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor, "OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor");
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.MaxLength = 32767;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.Name = "OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor";
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.SelectedText = "";
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.SelectionLength = 0;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.SelectionStart = 0;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.StartNumber = 0L;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            this.OptionsForm_gbxView_txtMaximumVehiclesWithinCorridor.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxView_cboSortCriteria
            // 
            this.OptionsForm_gbxView_cboSortCriteria.DisplayMember = "";
            this.OptionsForm_gbxView_cboSortCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OptionsForm_gbxView_cboSortCriteria.ErrorProvider = null;
            this.OptionsForm_gbxView_cboSortCriteria.ItemHeight = 13;
            resources.ApplyResources(this.OptionsForm_gbxView_cboSortCriteria, "OptionsForm_gbxView_cboSortCriteria");
            this.OptionsForm_gbxView_cboSortCriteria.MaxLength = 32767;
            this.OptionsForm_gbxView_cboSortCriteria.Name = "OptionsForm_gbxView_cboSortCriteria";
            this.OptionsForm_gbxView_cboSortCriteria.RestrictInputToListValues = true;
            this.OptionsForm_gbxView_cboSortCriteria.SelectedIndex = -1;
            this.OptionsForm_gbxView_cboSortCriteria.SelectedText = "";
            this.OptionsForm_gbxView_cboSortCriteria.SelectionLength = 0;
            this.OptionsForm_gbxView_cboSortCriteria.SelectionStart = 0;
            this.OptionsForm_gbxView_cboSortCriteria.Sorted = false;
            this.OptionsForm_gbxView_cboSortCriteria.ValueMember = "";
            this.OptionsForm_gbxView_cboSortCriteria.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxView_cboSortDirection
            // 
            this.OptionsForm_gbxView_cboSortDirection.DisplayMember = "";
            this.OptionsForm_gbxView_cboSortDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OptionsForm_gbxView_cboSortDirection.ErrorProvider = null;
            this.OptionsForm_gbxView_cboSortDirection.ItemHeight = 13;
            resources.ApplyResources(this.OptionsForm_gbxView_cboSortDirection, "OptionsForm_gbxView_cboSortDirection");
            this.OptionsForm_gbxView_cboSortDirection.MaxLength = 32767;
            this.OptionsForm_gbxView_cboSortDirection.Name = "OptionsForm_gbxView_cboSortDirection";
            this.OptionsForm_gbxView_cboSortDirection.RestrictInputToListValues = true;
            this.OptionsForm_gbxView_cboSortDirection.SelectedIndex = -1;
            this.OptionsForm_gbxView_cboSortDirection.SelectedText = "";
            this.OptionsForm_gbxView_cboSortDirection.SelectionLength = 0;
            this.OptionsForm_gbxView_cboSortDirection.SelectionStart = 0;
            this.OptionsForm_gbxView_cboSortDirection.Sorted = false;
            this.OptionsForm_gbxView_cboSortDirection.ValueMember = "";
            // 
            // OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor
            // 
            this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor, "OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor");
            this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor.Name = "OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor";
            this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor.Prefix = null;
            this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor.Suffix = null;
            this.OptionsForm_gbxView_lblMaximumVehiclesWithinCorridor.Text = "[Max Fahrzeuge innerhalb des Korridor]";
            // 
            // OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor
            // 
            this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor, "OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor");
            this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor.Name = "OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor";
            this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor.Prefix = null;
            this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor.Suffix = null;
            this.OptionsForm_gbxView_lblMaximumVehiclesBelowCorridor.Text = "[Max Fahrzeuge unterhalb des Korridors]";
            // 
            // OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor
            // 
            this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor, "OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor");
            this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor.Name = "OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor";
            this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor.Prefix = null;
            this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor.Suffix = null;
            this.OptionsForm_gbxView_lblMaximumVehiclesAboveCorridor.Text = "[Max Fahrzeuge Oberhalb des Korridors]";
            // 
            // OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor
            // 
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.AllowValuesAboveMaximum = false;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.AllowValuesBelowMinimum = false;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.DataObjectClassName = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.ErrorProvider = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.Increment = 1D;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor, "OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor");
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.MaxLength = 32767;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.Name = "OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor";
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.SelectedText = "";
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.SelectionLength = 0;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.SelectionStart = 0;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.StartNumber = 0L;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            this.OptionsForm_gbxView_txtMaximumVehiclesBelowCorridor.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor
            // 
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.DataObjectClassName = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.ErrorProvider = null;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.Increment = 1D;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor, "OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor");
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.MaxLength = 32767;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.Name = "OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor";
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.SelectedText = "";
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.SelectionLength = 0;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.SelectionStart = 0;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.StartNumber = 0L;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            this.OptionsForm_gbxView_txtMaximumVehiclesAboveCorridor.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxUser_chxDistance
            // 
            this.OptionsForm_gbxUser_chxDistance.CaptionLabel = this.OptionsForm_gbxUser_chxDistance;
            this.OptionsForm_gbxUser_chxDistance.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chxDistance.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chxDistance.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chxDistance, "OptionsForm_gbxUser_chxDistance");
            this.OptionsForm_gbxUser_chxDistance.Name = "OptionsForm_gbxUser_chxDistance";
            // 
            // OptionsForm_gbxUser_chxDiagram
            // 
            this.OptionsForm_gbxUser_chxDiagram.CaptionLabel = this.OptionsForm_gbxUser_chxDiagram;
            this.OptionsForm_gbxUser_chxDiagram.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chxDiagram.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chxDiagram.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chxDiagram, "OptionsForm_gbxUser_chxDiagram");
            this.OptionsForm_gbxUser_chxDiagram.Name = "OptionsForm_gbxUser_chxDiagram";
            // 
            // OptionsForm_gbxUser_chxAdditionalVehicles
            // 
            this.OptionsForm_gbxUser_chxAdditionalVehicles.CaptionLabel = this.OptionsForm_gbxUser_chxAdditionalVehicles;
            this.OptionsForm_gbxUser_chxAdditionalVehicles.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chxAdditionalVehicles.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chxAdditionalVehicles.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chxAdditionalVehicles, "OptionsForm_gbxUser_chxAdditionalVehicles");
            this.OptionsForm_gbxUser_chxAdditionalVehicles.Name = "OptionsForm_gbxUser_chxAdditionalVehicles";
            // 
            // OptionsForm_gbxUser_chxReferencePrice
            // 
            this.OptionsForm_gbxUser_chxReferencePrice.CaptionLabel = this.OptionsForm_gbxUser_chxReferencePrice;
            this.OptionsForm_gbxUser_chxReferencePrice.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chxReferencePrice.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chxReferencePrice.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chxReferencePrice, "OptionsForm_gbxUser_chxReferencePrice");
            this.OptionsForm_gbxUser_chxReferencePrice.Name = "OptionsForm_gbxUser_chxReferencePrice";
            // 
            // OptionsForm_gbxUser_chxEquipmentPrices
            // 
            this.OptionsForm_gbxUser_chxEquipmentPrices.CaptionLabel = this.OptionsForm_gbxUser_chxEquipmentPrices;
            this.OptionsForm_gbxUser_chxEquipmentPrices.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chxEquipmentPrices.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chxEquipmentPrices.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chxEquipmentPrices, "OptionsForm_gbxUser_chxEquipmentPrices");
            this.OptionsForm_gbxUser_chxEquipmentPrices.Name = "OptionsForm_gbxUser_chxEquipmentPrices";
            // 
            // OptionsForm_gbxUser_chxAdAge
            // 
            this.OptionsForm_gbxUser_chxAdAge.CaptionLabel = this.OptionsForm_gbxUser_chxAdAge;
            this.OptionsForm_gbxUser_chxAdAge.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chxAdAge.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chxAdAge.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chxAdAge, "OptionsForm_gbxUser_chxAdAge");
            this.OptionsForm_gbxUser_chxAdAge.Name = "OptionsForm_gbxUser_chxAdAge";
            // 
            // OptionsForm_tpFolders
            // 
            resources.ApplyResources(this.OptionsForm_tpFolders, "OptionsForm_tpFolders");
            this.OptionsForm_tpFolders.Controls.Add(this.OptionsForm_gbxPaths);
            this.OptionsForm_tpFolders.Name = "OptionsForm_tpFolders";
            // 
            // OptionsForm_gbxPaths
            // 
            this.OptionsForm_gbxPaths.Controls.Add(this.tlp_Options_Folders);
            resources.ApplyResources(this.OptionsForm_gbxPaths, "OptionsForm_gbxPaths");
            this.OptionsForm_gbxPaths.Name = "OptionsForm_gbxPaths";
            // 
            // tlp_Options_Folders
            // 
            resources.ApplyResources(this.tlp_Options_Folders, "tlp_Options_Folders");
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxView_chkGenerateXmlFile, 0, 0);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxPaths_lblFolderArchiveFiles, 0, 6);
            this.tlp_Options_Folders.Controls.Add(this.txtFolderArchiveFiles, 1, 6);
            this.tlp_Options_Folders.Controls.Add(this.btnChooseFolderArchive, 2, 6);
            this.tlp_Options_Folders.Controls.Add(this.txtPdfFilename, 1, 5);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxPaths_lblFolderXmlFiles, 0, 1);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxUser_lblPdfFileName, 0, 5);
            this.tlp_Options_Folders.Controls.Add(this.txtFolderXmlFiles, 1, 1);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxView_chxSaveData, 0, 3);
            this.tlp_Options_Folders.Controls.Add(this.btnChooseFolderXml, 2, 1);
            this.tlp_Options_Folders.Controls.Add(this.txtXmlFilename, 1, 2);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxUser_lblXmlFileName, 0, 2);
            this.tlp_Options_Folders.Controls.Add(this.btnChooseFolderPdf, 2, 4);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxPaths_lblFolderPdfFiles, 0, 4);
            this.tlp_Options_Folders.Controls.Add(this.txtFolderPdfFiles, 1, 4);
            this.tlp_Options_Folders.Controls.Add(this.btnChooseFolderDat, 2, 8);
            this.tlp_Options_Folders.Controls.Add(this.btnChooseFolderGarvidor, 2, 7);
            this.tlp_Options_Folders.Controls.Add(this.txtFolderDatFiles, 1, 8);
            this.tlp_Options_Folders.Controls.Add(this.txtFolderGarvidorFiles, 1, 7);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxPaths_lblFolderDatFiles, 0, 8);
            this.tlp_Options_Folders.Controls.Add(this.OptionsForm_gbxPaths_lblFolderGarvidorFiles, 0, 7);
            this.tlp_Options_Folders.Name = "tlp_Options_Folders";
            // 
            // OptionsForm_gbxView_chkGenerateXmlFile
            // 
            this.OptionsForm_gbxView_chkGenerateXmlFile.CaptionLabel = this.OptionsForm_gbxView_chkGenerateXmlFile;
            this.tlp_Options_Folders.SetColumnSpan(this.OptionsForm_gbxView_chkGenerateXmlFile, 3);
            this.OptionsForm_gbxView_chkGenerateXmlFile.DataObjectClassName = null;
            this.OptionsForm_gbxView_chkGenerateXmlFile.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_chkGenerateXmlFile.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_chkGenerateXmlFile, "OptionsForm_gbxView_chkGenerateXmlFile");
            this.OptionsForm_gbxView_chkGenerateXmlFile.Name = "OptionsForm_gbxView_chkGenerateXmlFile";
            this.OptionsForm_gbxView_chkGenerateXmlFile.CheckedChanged += new AlneTia.Controls.CheckedChangedEventHandler(this.OptionsForm_CheckedChanged);
            // 
            // OptionsForm_gbxPaths_lblFolderArchiveFiles
            // 
            this.OptionsForm_gbxPaths_lblFolderArchiveFiles.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxPaths_lblFolderArchiveFiles, "OptionsForm_gbxPaths_lblFolderArchiveFiles");
            this.OptionsForm_gbxPaths_lblFolderArchiveFiles.Name = "OptionsForm_gbxPaths_lblFolderArchiveFiles";
            this.OptionsForm_gbxPaths_lblFolderArchiveFiles.Prefix = null;
            this.OptionsForm_gbxPaths_lblFolderArchiveFiles.Suffix = null;
            this.OptionsForm_gbxPaths_lblFolderArchiveFiles.Text = "[Archive - Pfad]";
            // 
            // txtFolderArchiveFiles
            // 
            this.txtFolderArchiveFiles.ErrorProvider = null;
            this.txtFolderArchiveFiles.Lines = new string[0];
            resources.ApplyResources(this.txtFolderArchiveFiles, "txtFolderArchiveFiles");
            this.txtFolderArchiveFiles.MaxLength = 32767;
            this.txtFolderArchiveFiles.Name = "txtFolderArchiveFiles";
            this.txtFolderArchiveFiles.ReadOnly = false;
            this.txtFolderArchiveFiles.SelectedText = "";
            this.txtFolderArchiveFiles.SelectionLength = 0;
            this.txtFolderArchiveFiles.SelectionStart = 0;
            this.txtFolderArchiveFiles.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // btnChooseFolderArchive
            // 
            this.btnChooseFolderArchive.ButtonHeight = AlneTia.Controls.AOButtonHeights.Normal;
            this.btnChooseFolderArchive.ButtonSize = AlneTia.Controls.AOButtonSizes.Medium;
            this.btnChooseFolderArchive.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChooseFolderArchive.IconForNormalDisabledState = null;
            this.btnChooseFolderArchive.IconForNormalState = null;
            this.btnChooseFolderArchive.IconForPressedDisabledState = null;
            this.btnChooseFolderArchive.IconForPressedState = null;
            resources.ApplyResources(this.btnChooseFolderArchive, "btnChooseFolderArchive");
            this.btnChooseFolderArchive.Name = "btnChooseFolderArchive";
            this.btnChooseFolderArchive.Click += new System.EventHandler(this.btnChooseFolderArchive_Click);
            // 
            // txtPdfFilename
            // 
            this.txtPdfFilename.ErrorProvider = null;
            this.txtPdfFilename.Lines = new string[0];
            resources.ApplyResources(this.txtPdfFilename, "txtPdfFilename");
            this.txtPdfFilename.MaxLength = 100;
            this.txtPdfFilename.Name = "txtPdfFilename";
            this.txtPdfFilename.ReadOnly = false;
            this.txtPdfFilename.SelectedText = "";
            this.txtPdfFilename.SelectionLength = 0;
            this.txtPdfFilename.SelectionStart = 0;
            this.txtPdfFilename.TextChanged += new System.EventHandler(this.Input_Changed);
            this.txtPdfFilename.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextboxFilename_KeyPress);
            // 
            // OptionsForm_gbxPaths_lblFolderXmlFiles
            // 
            this.OptionsForm_gbxPaths_lblFolderXmlFiles.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxPaths_lblFolderXmlFiles, "OptionsForm_gbxPaths_lblFolderXmlFiles");
            this.OptionsForm_gbxPaths_lblFolderXmlFiles.Name = "OptionsForm_gbxPaths_lblFolderXmlFiles";
            this.OptionsForm_gbxPaths_lblFolderXmlFiles.Prefix = null;
            this.OptionsForm_gbxPaths_lblFolderXmlFiles.Suffix = null;
            this.OptionsForm_gbxPaths_lblFolderXmlFiles.Text = "[Speicherort XML]";
            // 
            // OptionsForm_gbxUser_lblPdfFileName
            // 
            this.OptionsForm_gbxUser_lblPdfFileName.Image = null;
            this.OptionsForm_gbxUser_lblPdfFileName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblPdfFileName, "OptionsForm_gbxUser_lblPdfFileName");
            this.OptionsForm_gbxUser_lblPdfFileName.Name = "OptionsForm_gbxUser_lblPdfFileName";
            this.OptionsForm_gbxUser_lblPdfFileName.Prefix = null;
            this.OptionsForm_gbxUser_lblPdfFileName.Suffix = null;
            this.OptionsForm_gbxUser_lblPdfFileName.Text = "[PDF-Dateiname]";
            // 
            // txtFolderXmlFiles
            // 
            this.txtFolderXmlFiles.ErrorProvider = null;
            this.txtFolderXmlFiles.Lines = new string[0];
            resources.ApplyResources(this.txtFolderXmlFiles, "txtFolderXmlFiles");
            this.txtFolderXmlFiles.MaxLength = 32767;
            this.txtFolderXmlFiles.Name = "txtFolderXmlFiles";
            this.txtFolderXmlFiles.ReadOnly = false;
            this.txtFolderXmlFiles.SelectedText = "";
            this.txtFolderXmlFiles.SelectionLength = 0;
            this.txtFolderXmlFiles.SelectionStart = 0;
            this.txtFolderXmlFiles.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxView_chxSaveData
            // 
            this.OptionsForm_gbxView_chxSaveData.CaptionLabel = this.OptionsForm_gbxView_chxSaveData;
            this.tlp_Options_Folders.SetColumnSpan(this.OptionsForm_gbxView_chxSaveData, 3);
            this.OptionsForm_gbxView_chxSaveData.DataObjectClassName = null;
            this.OptionsForm_gbxView_chxSaveData.DataObjectPropertyName = null;
            this.OptionsForm_gbxView_chxSaveData.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxView_chxSaveData, "OptionsForm_gbxView_chxSaveData");
            this.OptionsForm_gbxView_chxSaveData.Name = "OptionsForm_gbxView_chxSaveData";
            this.OptionsForm_gbxView_chxSaveData.CheckedChanged += new AlneTia.Controls.CheckedChangedEventHandler(this.OptionsForm_CheckedChanged);
            // 
            // btnChooseFolderXml
            // 
            this.btnChooseFolderXml.ButtonHeight = AlneTia.Controls.AOButtonHeights.Normal;
            this.btnChooseFolderXml.ButtonSize = AlneTia.Controls.AOButtonSizes.Medium;
            this.btnChooseFolderXml.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChooseFolderXml.IconForNormalDisabledState = null;
            this.btnChooseFolderXml.IconForNormalState = null;
            this.btnChooseFolderXml.IconForPressedDisabledState = null;
            this.btnChooseFolderXml.IconForPressedState = null;
            resources.ApplyResources(this.btnChooseFolderXml, "btnChooseFolderXml");
            this.btnChooseFolderXml.Name = "btnChooseFolderXml";
            this.btnChooseFolderXml.Click += new System.EventHandler(this.btnChooseFolderXml_Click);
            // 
            // txtXmlFilename
            // 
            this.txtXmlFilename.ErrorProvider = null;
            this.txtXmlFilename.Lines = new string[0];
            resources.ApplyResources(this.txtXmlFilename, "txtXmlFilename");
            this.txtXmlFilename.MaxLength = 100;
            this.txtXmlFilename.Name = "txtXmlFilename";
            this.txtXmlFilename.ReadOnly = false;
            this.txtXmlFilename.SelectedText = "";
            this.txtXmlFilename.SelectionLength = 0;
            this.txtXmlFilename.SelectionStart = 0;
            this.txtXmlFilename.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextboxFilename_KeyPress);
            // 
            // OptionsForm_gbxUser_lblXmlFileName
            // 
            this.OptionsForm_gbxUser_lblXmlFileName.Image = null;
            this.OptionsForm_gbxUser_lblXmlFileName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblXmlFileName, "OptionsForm_gbxUser_lblXmlFileName");
            this.OptionsForm_gbxUser_lblXmlFileName.Name = "OptionsForm_gbxUser_lblXmlFileName";
            this.OptionsForm_gbxUser_lblXmlFileName.Prefix = null;
            this.OptionsForm_gbxUser_lblXmlFileName.Suffix = null;
            this.OptionsForm_gbxUser_lblXmlFileName.Text = "[XML-Dateiname]";
            // 
            // btnChooseFolderPdf
            // 
            this.btnChooseFolderPdf.ButtonHeight = AlneTia.Controls.AOButtonHeights.Normal;
            this.btnChooseFolderPdf.ButtonSize = AlneTia.Controls.AOButtonSizes.Medium;
            this.btnChooseFolderPdf.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChooseFolderPdf.IconForNormalDisabledState = null;
            this.btnChooseFolderPdf.IconForNormalState = null;
            this.btnChooseFolderPdf.IconForPressedDisabledState = null;
            this.btnChooseFolderPdf.IconForPressedState = null;
            resources.ApplyResources(this.btnChooseFolderPdf, "btnChooseFolderPdf");
            this.btnChooseFolderPdf.Name = "btnChooseFolderPdf";
            this.btnChooseFolderPdf.Click += new System.EventHandler(this.btnChooseFolderPdf_Click);
            // 
            // OptionsForm_gbxPaths_lblFolderPdfFiles
            // 
            this.OptionsForm_gbxPaths_lblFolderPdfFiles.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxPaths_lblFolderPdfFiles, "OptionsForm_gbxPaths_lblFolderPdfFiles");
            this.OptionsForm_gbxPaths_lblFolderPdfFiles.Name = "OptionsForm_gbxPaths_lblFolderPdfFiles";
            this.OptionsForm_gbxPaths_lblFolderPdfFiles.Prefix = null;
            this.OptionsForm_gbxPaths_lblFolderPdfFiles.Suffix = null;
            this.OptionsForm_gbxPaths_lblFolderPdfFiles.Text = "[Speicherort PDF]";
            // 
            // txtFolderPdfFiles
            // 
            this.txtFolderPdfFiles.ErrorProvider = null;
            this.txtFolderPdfFiles.Lines = new string[0];
            resources.ApplyResources(this.txtFolderPdfFiles, "txtFolderPdfFiles");
            this.txtFolderPdfFiles.MaxLength = 32767;
            this.txtFolderPdfFiles.Name = "txtFolderPdfFiles";
            this.txtFolderPdfFiles.ReadOnly = false;
            this.txtFolderPdfFiles.SelectedText = "";
            this.txtFolderPdfFiles.SelectionLength = 0;
            this.txtFolderPdfFiles.SelectionStart = 0;
            this.txtFolderPdfFiles.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // btnChooseFolderDat
            // 
            this.btnChooseFolderDat.ButtonHeight = AlneTia.Controls.AOButtonHeights.Normal;
            this.btnChooseFolderDat.ButtonSize = AlneTia.Controls.AOButtonSizes.Medium;
            this.btnChooseFolderDat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChooseFolderDat.IconForNormalDisabledState = null;
            this.btnChooseFolderDat.IconForNormalState = null;
            this.btnChooseFolderDat.IconForPressedDisabledState = null;
            this.btnChooseFolderDat.IconForPressedState = null;
            resources.ApplyResources(this.btnChooseFolderDat, "btnChooseFolderDat");
            this.btnChooseFolderDat.Name = "btnChooseFolderDat";
            this.btnChooseFolderDat.Click += new System.EventHandler(this.btnChooseFolderDat_Click);
            // 
            // btnChooseFolderGarvidor
            // 
            this.btnChooseFolderGarvidor.ButtonHeight = AlneTia.Controls.AOButtonHeights.Normal;
            this.btnChooseFolderGarvidor.ButtonSize = AlneTia.Controls.AOButtonSizes.Medium;
            this.btnChooseFolderGarvidor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChooseFolderGarvidor.IconForNormalDisabledState = null;
            this.btnChooseFolderGarvidor.IconForNormalState = null;
            this.btnChooseFolderGarvidor.IconForPressedDisabledState = null;
            this.btnChooseFolderGarvidor.IconForPressedState = null;
            resources.ApplyResources(this.btnChooseFolderGarvidor, "btnChooseFolderGarvidor");
            this.btnChooseFolderGarvidor.Name = "btnChooseFolderGarvidor";
            this.btnChooseFolderGarvidor.Click += new System.EventHandler(this.btnChooseFolderGarvidor_Click);
            // 
            // txtFolderDatFiles
            // 
            this.txtFolderDatFiles.ErrorProvider = null;
            this.txtFolderDatFiles.Lines = new string[0];
            resources.ApplyResources(this.txtFolderDatFiles, "txtFolderDatFiles");
            this.txtFolderDatFiles.MaxLength = 32767;
            this.txtFolderDatFiles.Name = "txtFolderDatFiles";
            this.txtFolderDatFiles.ReadOnly = false;
            this.txtFolderDatFiles.SelectedText = "";
            this.txtFolderDatFiles.SelectionLength = 0;
            this.txtFolderDatFiles.SelectionStart = 0;
            this.txtFolderDatFiles.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // txtFolderGarvidorFiles
            // 
            this.txtFolderGarvidorFiles.ErrorProvider = null;
            this.txtFolderGarvidorFiles.Lines = new string[0];
            resources.ApplyResources(this.txtFolderGarvidorFiles, "txtFolderGarvidorFiles");
            this.txtFolderGarvidorFiles.MaxLength = 32767;
            this.txtFolderGarvidorFiles.Name = "txtFolderGarvidorFiles";
            this.txtFolderGarvidorFiles.ReadOnly = false;
            this.txtFolderGarvidorFiles.SelectedText = "";
            this.txtFolderGarvidorFiles.SelectionLength = 0;
            this.txtFolderGarvidorFiles.SelectionStart = 0;
            this.txtFolderGarvidorFiles.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxPaths_lblFolderDatFiles
            // 
            this.OptionsForm_gbxPaths_lblFolderDatFiles.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxPaths_lblFolderDatFiles, "OptionsForm_gbxPaths_lblFolderDatFiles");
            this.OptionsForm_gbxPaths_lblFolderDatFiles.Name = "OptionsForm_gbxPaths_lblFolderDatFiles";
            this.OptionsForm_gbxPaths_lblFolderDatFiles.Prefix = null;
            this.OptionsForm_gbxPaths_lblFolderDatFiles.Suffix = null;
            this.OptionsForm_gbxPaths_lblFolderDatFiles.Text = "[DAT - Pfad]";
            // 
            // OptionsForm_gbxPaths_lblFolderGarvidorFiles
            // 
            this.OptionsForm_gbxPaths_lblFolderGarvidorFiles.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxPaths_lblFolderGarvidorFiles, "OptionsForm_gbxPaths_lblFolderGarvidorFiles");
            this.OptionsForm_gbxPaths_lblFolderGarvidorFiles.Name = "OptionsForm_gbxPaths_lblFolderGarvidorFiles";
            this.OptionsForm_gbxPaths_lblFolderGarvidorFiles.Prefix = null;
            this.OptionsForm_gbxPaths_lblFolderGarvidorFiles.Suffix = null;
            this.OptionsForm_gbxPaths_lblFolderGarvidorFiles.Text = "[Garvidor - Pfad]";
            // 
            // OptionsForm_tpUserData
            // 
            resources.ApplyResources(this.OptionsForm_tpUserData, "OptionsForm_tpUserData");
            this.OptionsForm_tpUserData.Controls.Add(this.OptionsForm_gbxUser);
            this.OptionsForm_tpUserData.Name = "OptionsForm_tpUserData";
            // 
            // OptionsForm_gbxUser
            // 
            this.OptionsForm_gbxUser.Controls.Add(this.tlp_Options_UserData);
            resources.ApplyResources(this.OptionsForm_gbxUser, "OptionsForm_gbxUser");
            this.OptionsForm_gbxUser.Name = "OptionsForm_gbxUser";
            // 
            // tlp_Options_UserData
            // 
            resources.ApplyResources(this.tlp_Options_UserData, "tlp_Options_UserData");
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_lblSendMail, 0, 4);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_lblLanguage, 0, 0);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_lblEmail, 0, 5);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_lblUserPassword, 0, 3);
            this.tlp_Options_UserData.Controls.Add(this.cboData, 1, 1);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_lblUserID, 0, 2);
            this.tlp_Options_UserData.Controls.Add(this.txtUserPassword, 1, 3);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_lblData, 0, 1);
            this.tlp_Options_UserData.Controls.Add(this.txtUserID, 1, 2);
            this.tlp_Options_UserData.Controls.Add(this.txtEmail, 1, 5);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_lblGdpr, 0, 6);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_chkBxShowGdpr, 1, 6);
            this.tlp_Options_UserData.Controls.Add(this.OptionsForm_gbxUser_chxSendEmail, 1, 4);
            this.tlp_Options_UserData.Controls.Add(this.cboLanguage, 1, 0);
            this.tlp_Options_UserData.Name = "tlp_Options_UserData";
            // 
            // OptionsForm_gbxUser_lblSendMail
            // 
            this.OptionsForm_gbxUser_lblSendMail.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblSendMail, "OptionsForm_gbxUser_lblSendMail");
            this.OptionsForm_gbxUser_lblSendMail.Name = "OptionsForm_gbxUser_lblSendMail";
            this.OptionsForm_gbxUser_lblSendMail.Prefix = null;
            this.OptionsForm_gbxUser_lblSendMail.Suffix = null;
            this.OptionsForm_gbxUser_lblSendMail.Text = "[E-Mail versenden]";
            // 
            // OptionsForm_gbxUser_lblLanguage
            // 
            this.OptionsForm_gbxUser_lblLanguage.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblLanguage, "OptionsForm_gbxUser_lblLanguage");
            this.OptionsForm_gbxUser_lblLanguage.Name = "OptionsForm_gbxUser_lblLanguage";
            this.OptionsForm_gbxUser_lblLanguage.Prefix = null;
            this.OptionsForm_gbxUser_lblLanguage.Suffix = null;
            this.OptionsForm_gbxUser_lblLanguage.TabStop = false;
            this.OptionsForm_gbxUser_lblLanguage.Text = "[Sprachauswahl]";
            // 
            // OptionsForm_gbxUser_lblEmail
            // 
            this.OptionsForm_gbxUser_lblEmail.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblEmail, "OptionsForm_gbxUser_lblEmail");
            this.OptionsForm_gbxUser_lblEmail.Name = "OptionsForm_gbxUser_lblEmail";
            this.OptionsForm_gbxUser_lblEmail.Prefix = null;
            this.OptionsForm_gbxUser_lblEmail.Suffix = null;
            this.OptionsForm_gbxUser_lblEmail.Text = "[Email]";
            // 
            // OptionsForm_gbxUser_lblUserPassword
            // 
            this.OptionsForm_gbxUser_lblUserPassword.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblUserPassword, "OptionsForm_gbxUser_lblUserPassword");
            this.OptionsForm_gbxUser_lblUserPassword.Name = "OptionsForm_gbxUser_lblUserPassword";
            this.OptionsForm_gbxUser_lblUserPassword.Prefix = null;
            this.OptionsForm_gbxUser_lblUserPassword.Suffix = null;
            this.OptionsForm_gbxUser_lblUserPassword.Text = "[Passwort]";
            // 
            // cboData
            // 
            this.cboData.DisplayMember = "";
            this.cboData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboData.ErrorProvider = null;
            this.cboData.ItemHeight = 13;
            resources.ApplyResources(this.cboData, "cboData");
            this.cboData.MaxLength = 32767;
            this.cboData.Name = "cboData";
            this.cboData.RestrictInputToListValues = true;
            this.cboData.SelectedIndex = -1;
            this.cboData.SelectedText = "";
            this.cboData.SelectionLength = 0;
            this.cboData.SelectionStart = 0;
            this.cboData.ShowWideTextsInToolTip = false;
            this.cboData.Sorted = false;
            this.cboData.ValueMember = "";
            this.cboData.SelectedIndexChanged += new System.EventHandler(this.cboData_SelectedIndexChanged);
            // 
            // OptionsForm_gbxUser_lblUserID
            // 
            this.OptionsForm_gbxUser_lblUserID.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblUserID, "OptionsForm_gbxUser_lblUserID");
            this.OptionsForm_gbxUser_lblUserID.Name = "OptionsForm_gbxUser_lblUserID";
            this.OptionsForm_gbxUser_lblUserID.Prefix = null;
            this.OptionsForm_gbxUser_lblUserID.Suffix = null;
            this.OptionsForm_gbxUser_lblUserID.Text = "[Teilnehmer-Nr]";
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.ErrorProvider = null;
            this.txtUserPassword.Lines = new string[0];
            resources.ApplyResources(this.txtUserPassword, "txtUserPassword");
            this.txtUserPassword.MaxLength = 32767;
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.PasswordChar = '●';
            this.txtUserPassword.ReadOnly = false;
            this.txtUserPassword.SelectedText = "";
            this.txtUserPassword.SelectionLength = 0;
            this.txtUserPassword.SelectionStart = 0;
            this.txtUserPassword.UseSystemPasswordChar = true;
            // 
            // OptionsForm_gbxUser_lblData
            // 
            this.OptionsForm_gbxUser_lblData.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblData, "OptionsForm_gbxUser_lblData");
            this.OptionsForm_gbxUser_lblData.Name = "OptionsForm_gbxUser_lblData";
            this.OptionsForm_gbxUser_lblData.Prefix = null;
            this.OptionsForm_gbxUser_lblData.Suffix = null;
            this.OptionsForm_gbxUser_lblData.TabStop = false;
            this.OptionsForm_gbxUser_lblData.Text = "[Dataauswahl]";
            // 
            // txtUserID
            // 
            this.txtUserID.ErrorProvider = null;
            this.txtUserID.InputValidationRegularExpression = "";
            this.txtUserID.Lines = new string[0];
            resources.ApplyResources(this.txtUserID, "txtUserID");
            this.txtUserID.MaxLength = 32767;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.ReadOnly = false;
            this.txtUserID.SelectedText = "";
            this.txtUserID.SelectionLength = 0;
            this.txtUserID.SelectionStart = 0;
            this.txtUserID.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            this.txtUserID.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // txtEmail
            // 
            this.txtEmail.ErrorProvider = null;
            this.txtEmail.Lines = new string[0];
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = false;
            this.txtEmail.SelectedText = "";
            this.txtEmail.SelectionLength = 0;
            this.txtEmail.SelectionStart = 0;
            this.txtEmail.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxUser_lblGdpr
            // 
            this.OptionsForm_gbxUser_lblGdpr.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_lblGdpr, "OptionsForm_gbxUser_lblGdpr");
            this.OptionsForm_gbxUser_lblGdpr.Name = "OptionsForm_gbxUser_lblGdpr";
            this.OptionsForm_gbxUser_lblGdpr.Prefix = null;
            this.OptionsForm_gbxUser_lblGdpr.Suffix = null;
            this.OptionsForm_gbxUser_lblGdpr.Text = "[Gdpr]";
            // 
            // OptionsForm_gbxUser_chkBxShowGdpr
            // 
            this.OptionsForm_gbxUser_chkBxShowGdpr.CaptionLabel = this.OptionsForm_gbxUser_chkBxShowGdpr;
            this.OptionsForm_gbxUser_chkBxShowGdpr.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chkBxShowGdpr.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chkBxShowGdpr.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chkBxShowGdpr, "OptionsForm_gbxUser_chkBxShowGdpr");
            this.OptionsForm_gbxUser_chkBxShowGdpr.Name = "OptionsForm_gbxUser_chkBxShowGdpr";
            // 
            // OptionsForm_gbxUser_chxSendEmail
            // 
            this.OptionsForm_gbxUser_chxSendEmail.CaptionLabel = this.OptionsForm_gbxUser_chxSendEmail;
            this.OptionsForm_gbxUser_chxSendEmail.DataObjectClassName = null;
            this.OptionsForm_gbxUser_chxSendEmail.DataObjectPropertyName = null;
            this.OptionsForm_gbxUser_chxSendEmail.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_gbxUser_chxSendEmail, "OptionsForm_gbxUser_chxSendEmail");
            this.OptionsForm_gbxUser_chxSendEmail.Name = "OptionsForm_gbxUser_chxSendEmail";
            this.OptionsForm_gbxUser_chxSendEmail.CheckedChanged += new AlneTia.Controls.CheckedChangedEventHandler(this.OptionsForm_CheckedChanged);
            // 
            // cboLanguage
            // 
            this.cboLanguage.DisplayMember = "";
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.ErrorProvider = null;
            this.cboLanguage.ItemHeight = 13;
            resources.ApplyResources(this.cboLanguage, "cboLanguage");
            this.cboLanguage.MaxLength = 32767;
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.RestrictInputToListValues = true;
            this.cboLanguage.SelectedIndex = -1;
            this.cboLanguage.SelectedText = "";
            this.cboLanguage.SelectionLength = 0;
            this.cboLanguage.SelectionStart = 0;
            this.cboLanguage.ShowWideTextsInToolTip = false;
            this.cboLanguage.Sorted = false;
            this.cboLanguage.ValueMember = "";
            // 
            // OptionsForm_tpProxy
            // 
            resources.ApplyResources(this.OptionsForm_tpProxy, "OptionsForm_tpProxy");
            this.OptionsForm_tpProxy.Controls.Add(this.OptionsForm_gbxProxy);
            this.OptionsForm_tpProxy.Name = "OptionsForm_tpProxy";
            // 
            // OptionsForm_gbxProxy
            // 
            this.OptionsForm_gbxProxy.Controls.Add(this.OptionsForm_cbxUseDefaultProxy);
            this.OptionsForm_gbxProxy.Controls.Add(this.OptionsForm_gbxProxyUserdefined);
            resources.ApplyResources(this.OptionsForm_gbxProxy, "OptionsForm_gbxProxy");
            this.OptionsForm_gbxProxy.Name = "OptionsForm_gbxProxy";
            // 
            // OptionsForm_cbxUseDefaultProxy
            // 
            this.OptionsForm_cbxUseDefaultProxy.CaptionLabel = this.OptionsForm_cbxUseDefaultProxy;
            this.OptionsForm_cbxUseDefaultProxy.DataObjectClassName = null;
            this.OptionsForm_cbxUseDefaultProxy.DataObjectPropertyName = null;
            this.OptionsForm_cbxUseDefaultProxy.InputValidationRegularExpression = null;
            resources.ApplyResources(this.OptionsForm_cbxUseDefaultProxy, "OptionsForm_cbxUseDefaultProxy");
            this.OptionsForm_cbxUseDefaultProxy.Name = "OptionsForm_cbxUseDefaultProxy";
            this.OptionsForm_cbxUseDefaultProxy.CheckedChanged += new AlneTia.Controls.CheckedChangedEventHandler(this.cbxUseDefaultProxy_CheckedChanged);
            // 
            // OptionsForm_gbxProxyUserdefined
            // 
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.txtProxyUri);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.OptionsForm_btnTest);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.OptionsForm_gbxProxyUserdefined_lblProxy);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.txtProxyPassword);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.OptionsForm_gbxProxyUserdefined_lblPassword);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.txtProxyDomain);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.OptionsForm_gbxProxyUserdefined_lblDomain);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.txtProxyUsername);
            this.OptionsForm_gbxProxyUserdefined.Controls.Add(this.OptionsForm_gbxProxyUserdefined_lblUsername);
            resources.ApplyResources(this.OptionsForm_gbxProxyUserdefined, "OptionsForm_gbxProxyUserdefined");
            this.OptionsForm_gbxProxyUserdefined.Name = "OptionsForm_gbxProxyUserdefined";
            // 
            // txtProxyUri
            // 
            this.txtProxyUri.ErrorProvider = null;
            this.txtProxyUri.Lines = new string[0];
            resources.ApplyResources(this.txtProxyUri, "txtProxyUri");
            this.txtProxyUri.MaxLength = 250;
            this.txtProxyUri.Name = "txtProxyUri";
            this.txtProxyUri.ReadOnly = false;
            this.txtProxyUri.SelectedText = "";
            this.txtProxyUri.SelectionLength = 0;
            this.txtProxyUri.SelectionStart = 0;
            this.txtProxyUri.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_btnTest
            // 
            this.OptionsForm_btnTest.ButtonSize = AlneTia.Controls.AOButtonSizes.Large;
            this.OptionsForm_btnTest.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OptionsForm_btnTest.IconForNormalDisabledState = null;
            this.OptionsForm_btnTest.IconForNormalState = null;
            this.OptionsForm_btnTest.IconForPressedDisabledState = null;
            this.OptionsForm_btnTest.IconForPressedState = null;
            resources.ApplyResources(this.OptionsForm_btnTest, "OptionsForm_btnTest");
            this.OptionsForm_btnTest.Name = "OptionsForm_btnTest";
            this.OptionsForm_btnTest.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // OptionsForm_gbxProxyUserdefined_lblProxy
            // 
            this.OptionsForm_gbxProxyUserdefined_lblProxy.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxProxyUserdefined_lblProxy, "OptionsForm_gbxProxyUserdefined_lblProxy");
            this.OptionsForm_gbxProxyUserdefined_lblProxy.Name = "OptionsForm_gbxProxyUserdefined_lblProxy";
            this.OptionsForm_gbxProxyUserdefined_lblProxy.Prefix = null;
            this.OptionsForm_gbxProxyUserdefined_lblProxy.Suffix = null;
            this.OptionsForm_gbxProxyUserdefined_lblProxy.Text = "[Proxy]";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.ErrorProvider = null;
            this.txtProxyPassword.Lines = new string[0];
            resources.ApplyResources(this.txtProxyPassword, "txtProxyPassword");
            this.txtProxyPassword.MaxLength = 50;
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '●';
            this.txtProxyPassword.ReadOnly = false;
            this.txtProxyPassword.SelectedText = "";
            this.txtProxyPassword.SelectionLength = 0;
            this.txtProxyPassword.SelectionStart = 0;
            this.txtProxyPassword.UseSystemPasswordChar = true;
            this.txtProxyPassword.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxProxyUserdefined_lblPassword
            // 
            this.OptionsForm_gbxProxyUserdefined_lblPassword.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxProxyUserdefined_lblPassword, "OptionsForm_gbxProxyUserdefined_lblPassword");
            this.OptionsForm_gbxProxyUserdefined_lblPassword.Name = "OptionsForm_gbxProxyUserdefined_lblPassword";
            this.OptionsForm_gbxProxyUserdefined_lblPassword.Prefix = null;
            this.OptionsForm_gbxProxyUserdefined_lblPassword.Suffix = null;
            this.OptionsForm_gbxProxyUserdefined_lblPassword.Text = "[Passwort]";
            // 
            // txtProxyDomain
            // 
            this.txtProxyDomain.ErrorProvider = null;
            this.txtProxyDomain.Lines = new string[0];
            resources.ApplyResources(this.txtProxyDomain, "txtProxyDomain");
            this.txtProxyDomain.MaxLength = 250;
            this.txtProxyDomain.Name = "txtProxyDomain";
            this.txtProxyDomain.ReadOnly = false;
            this.txtProxyDomain.SelectedText = "";
            this.txtProxyDomain.SelectionLength = 0;
            this.txtProxyDomain.SelectionStart = 0;
            this.txtProxyDomain.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxProxyUserdefined_lblDomain
            // 
            this.OptionsForm_gbxProxyUserdefined_lblDomain.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxProxyUserdefined_lblDomain, "OptionsForm_gbxProxyUserdefined_lblDomain");
            this.OptionsForm_gbxProxyUserdefined_lblDomain.Name = "OptionsForm_gbxProxyUserdefined_lblDomain";
            this.OptionsForm_gbxProxyUserdefined_lblDomain.Prefix = null;
            this.OptionsForm_gbxProxyUserdefined_lblDomain.Suffix = null;
            this.OptionsForm_gbxProxyUserdefined_lblDomain.Text = "[Domäne]";
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.ErrorProvider = null;
            this.txtProxyUsername.Lines = new string[0];
            resources.ApplyResources(this.txtProxyUsername, "txtProxyUsername");
            this.txtProxyUsername.MaxLength = 50;
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.ReadOnly = false;
            this.txtProxyUsername.SelectedText = "";
            this.txtProxyUsername.SelectionLength = 0;
            this.txtProxyUsername.SelectionStart = 0;
            this.txtProxyUsername.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // OptionsForm_gbxProxyUserdefined_lblUsername
            // 
            this.OptionsForm_gbxProxyUserdefined_lblUsername.Image = null;
            resources.ApplyResources(this.OptionsForm_gbxProxyUserdefined_lblUsername, "OptionsForm_gbxProxyUserdefined_lblUsername");
            this.OptionsForm_gbxProxyUserdefined_lblUsername.Name = "OptionsForm_gbxProxyUserdefined_lblUsername";
            this.OptionsForm_gbxProxyUserdefined_lblUsername.Prefix = null;
            this.OptionsForm_gbxProxyUserdefined_lblUsername.Suffix = null;
            this.OptionsForm_gbxProxyUserdefined_lblUsername.Text = "[Benutzername]";
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.OptionsForm_tpUserData);
            this.tabControlOptions.Controls.Add(this.OptionsForm_tpFolders);
            this.tabControlOptions.Controls.Add(this.OptionsForm_tpRequests);
            this.tabControlOptions.Controls.Add(this.OptionsForm_tpProxy);
            resources.ApplyResources(this.tabControlOptions, "tabControlOptions");
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.TabPages.AddRange(new AlneTia.Controls.AOTabPage[] {
            this.OptionsForm_tpUserData,
            this.OptionsForm_tpFolders,
            this.OptionsForm_tpRequests,
            this.OptionsForm_tpProxy});
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.OptionsForm_btnSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.OptionsForm_btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControlOptions);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.OptionsForm_btnCancel);
            this.Controls.Add(this.OptionsForm_btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionForm_FormClosing);
            this.Shown += new System.EventHandler(this.OptionsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInput)).EndInit();
            this.OptionsForm_tpRequests.ResumeLayout(false);
            this.OptionsForm_gbxView.ResumeLayout(false);
            this.tlp_Options_View.ResumeLayout(false);
            this.tlp_Options_View.PerformLayout();
            this.OptionsForm_tpFolders.ResumeLayout(false);
            this.OptionsForm_gbxPaths.ResumeLayout(false);
            this.tlp_Options_Folders.ResumeLayout(false);
            this.tlp_Options_Folders.PerformLayout();
            this.OptionsForm_tpUserData.ResumeLayout(false);
            this.OptionsForm_gbxUser.ResumeLayout(false);
            this.tlp_Options_UserData.ResumeLayout(false);
            this.tlp_Options_UserData.PerformLayout();
            this.OptionsForm_tpProxy.ResumeLayout(false);
            this.OptionsForm_gbxProxy.ResumeLayout(false);
            this.OptionsForm_gbxProxy.PerformLayout();
            this.OptionsForm_gbxProxyUserdefined.ResumeLayout(false);
            this.OptionsForm_gbxProxyUserdefined.PerformLayout();
            this.tabControlOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
