/*
 * Lets the user type a vehicle identification number, strips it to allowed characters as it is
 * typed, shows a computed check character, and looks the vehicle up through a web service on a
 * background worker. Show resets the form and blocks in ShowDialog. The search button starts
 * bgwVinSearch with the entered text. DoWork calls VinServiceHelper and stores either the vehicle
 * data or the caught exception as the result, and RunWorkerCompleted branches on that result's
 * type. The vehicleInfo field is the state shared by worker and dialog: whatever it holds when the
 * dialog closes is what Show returns.
 */
namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using AlneTia.Common;
    using AlneTia.Controls;
    using AlneTia.Forms;
    using AlneTia.VALUEpilot.Pro.Model;
    using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties;

    /// <summary>
    /// Formular für die Fahrzeugsuche anhand der VIN
    /// </summary>
    public class VinSearchForm : AOForm
    {
        /// <summary>
        /// Stores the regex expression for matching valid characters
        /// </summary>
        private static readonly Regex CheckValidCharactersRegex = new Regex(
            @"[1234567890ABCDEFGHJKLMNPRSTUVWXYZ]",
            RegexOptions.Compiled);

        /// <summary>
        /// Configuration für die App
        /// </summary>
        private readonly ConfigurationInfo configurationInfo;
        
        /// <summary>
        /// Serviceklasse für die VIN-data
        /// </summary>
        private VehicleInfo vehicleInfo;
        /// <summary>
        /// Used by RunWorkerCompleted to record exceptions returned by the VIN service.
        /// </summary>
        private readonly Log logger = new Log("VinSearchForm");

        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="configurationInfo">die Konfiguration</param>
        public VinSearchForm(ConfigurationInfo configurationInfo)
        {
            // for the VS Designer
            this.InitializeComponent();

            // Must be assigned before ChangeLanguage below, which reads the interface language
            // from it.
            this.configurationInfo = configurationInfo;

            // only allow 17 character vin's
            this.VinSearchForm_txtVin.MaxLength = 17;

            // GetCultureInfo throws if the configured language is not a culture name it knows, so
            // construction fails on such a value.
            this.ChangeLanguage(CultureInfo.GetCultureInfo(this.configurationInfo.InterfaceInfo.Language));
        }
        #endregion

        /// <summary>
        /// Öffnet das Formular und setzt Default-Daten
        /// </summary>
        /// <returns>Fahrzeugdaten</returns>
        public VehicleInfo Show()
        {
            // Cleared so a vehicle from an earlier search on this same instance is not returned
            // again.
            this.vehicleInfo = null;

            this.VinSearchForm_txtVin.Text = string.Empty;

            // Starts disabled because the field is empty; the TextChanged handler enables it once
            // exactly 17 characters are present.
            this.VinSearchForm_btnSearch.Enabled = false;

            // Blocks until the form is closed, either by Cancel or by a successful lookup in
            // RunWorkerCompleted.
            this.ShowDialog();

            // Null when the user cancelled, no vehicle was found, the vehicle type was empty or
            // the service threw.
            return this.vehicleInfo;
        }

        /// <summary>
        /// Gets the VIN number without any invalid charachters
        /// </summary>
        /// <param name="vin">Das zu prüfende VIN</param>
        /// <returns>Die gesäuberte VIN</returns>
        private static string SanitizeVin(string vin)
        {
            // The regex class is case-sensitive and holds only capitals, so lowercase letters
            // would be dropped without this step.
            vin = vin.ToUpperInvariant();

            string r = string.Empty;
            // Each match is one allowed character, so concatenating them keeps the allowed ones in
            // order and drops the rest; the letters I, O and Q are not in the class. For example
            // "wvw-1o" becomes "WVW1".
            foreach (Match m in CheckValidCharactersRegex.Matches(vin))
            {
                r += m.Value;
            }

            return r;
        }

        /// <summary>
        /// Berechnet anhand der VIN das zugehörige Prüfzeichen
        /// </summary>
        /// <param name="vin">Die zu berechnende VIN</param>
        /// <returns>Das Prüfzeichen</returns>
        private static char CalculateCheckCharKBA(string vin)
        {
            vin = vin.ToUpperInvariant();

            // After sanitizing, every remaining character has an entry in kbaPunkte, so the lookup
            // below cannot miss on an unknown character.
            string vinCleared = SanitizeVin(vin);

            Dictionary<char, int> kbaPunkte = new Dictionary<char, int>
            {
                { 'A', 1 },
                { 'B', 2 },
                { 'C', 3 },
                { 'D', 4 },
                { 'E', 5 },
                { 'F', 6 },
                { 'G', 7 },
                { 'H', 8 },
                { 'I', 9 },
                { 'J', 1 },
                { 'K', 2 },
                { 'L', 3 },
                { 'M', 4 },
                { 'N', 5 },
                { 'O', 0 },
                { 'P', 7 },
                { 'Q', 8 },
                { 'R', 9 },
                { 'S', 2 },
                { 'T', 3 },
                { 'U', 4 },
                { 'V', 5 },
                { 'W', 6 },
                { 'X', 7 },
                { 'Y', 8 },
                { 'Z', 9 },
                { '1', 1 },
                { '2', 2 },
                { '3', 3 },
                { '4', 4 },
                { '5', 5 },
                { '6', 6 },
                { '7', 7 },
                { '8', 8 },
                { '9', 9 },
                { '0', 0 }
            };

            Dictionary<int, int> kbaWichtung = new Dictionary<int, int>
            {
                { 17, 2 },
                { 16, 3 },
                { 15, 4 },
                { 14, 5 },
                { 13, 6 },
                { 12, 7 },
                { 11, 8 },
                { 10, 9 },
                { 9, 10 },
                { 8, 2 },
                { 7, 3 },
                { 6, 4 },
                { 5, 5 },
                { 4, 6 },
                { 3, 7 },
                { 2, 8 },
                { 1, 9 }
            };

            // The string is reversed and position counts down from 17, so the last character
            // always gets the weight stored for 17 whatever the length. The input must have at
            // most 17 characters, because an 18th would ask for position 0, which has no weight
            // entry. Traced for "AB": B has value 2 and weight 2, A has value 1 and weight 3,
            // giving 4 + 3 = 7.
            char[] vinCharArray = vinCleared.ToCharArray();
            Array.Reverse(vinCharArray);
            int quersumme = 0;
            int position = 17;
            foreach (var c in vinCharArray)
            {
                int wert = kbaPunkte[c];
                int wichtung = kbaWichtung[position];
                quersumme += wert * wichtung;
                position--;
            }

            // The remainder is 0 to 10; 10 cannot be shown as one digit and becomes 'X', so a sum
            // of 98 gives 'X' and a sum of 47 gives 3.
            quersumme %= 11;

            if (quersumme == 10) return 'X';

            return quersumme.ToString()[0];
        }

        /// <summary>
        /// Ereignisroutine für die Suche
        /// </summary>
        /// <param name="sender">Objekt, welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">EventArgs</param>
        private void VinSearchForm_btnSearch_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is still running, so a second click during a
            // search is ignored.
            if (!this.bgwVinSearch.IsBusy)
            {
                // Input stays locked while the request runs, so the text cannot change under a
                // pending search; RunWorkerCompleted unlocks both controls.
                this.VinSearchForm_txtVin.Enabled = this.VinSearchForm_btnSearch.Enabled = false;
                this.VinSearchForm_StatusBar.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessRequest");
                // The text is passed as the worker argument so DoWork does not read the control
                // from the background thread.
                this.bgwVinSearch.RunWorkerAsync(this.VinSearchForm_txtVin.Text);
            }
        }

        /// <summary>
        /// Ereignisroutine für das VIN-Suchefeld
        /// </summary>
        /// <param name="sender">Objekt, welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">EventArgs</param>
        private void VinSearchForm_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ereignisroutine 2 für das VIN-Suchefeld
        /// </summary>
        /// <param name="sender">Objekt, welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">EventArgs</param>
        private void VinSearchForm_txtVin_TextChanged(object sender, EventArgs e)
        {
            // Writing the sanitized text back keeps the field limited to allowed uppercase
            // characters as the user types or pastes.
            string vinCleared = SanitizeVin(this.VinSearchForm_txtVin.Text);
            this.VinSearchForm_txtVin.Text = vinCleared;

            // Replacing Text moves the caret, so it is put back at the end so typing continues
            // after the last character.
            this.VinSearchForm_txtVin.SelectionStart = vinCleared.Length;

            // Searching is allowed only once the sanitized VIN has exactly 17 characters, which is
            // also the field's maximum length.
            this.VinSearchForm_btnSearch.Enabled = this.VinSearchForm_txtVin.Text.Length == 17;
            if (!string.IsNullOrEmpty(this.VinSearchForm_txtVin.Text) && this.VinSearchForm_txtVin.Text.Trim().Length > 0)
            {
                // The check character is recomputed for partial input too, using the weights for
                // the trailing positions.
                this.aoVinCheckChar.Text = CalculateCheckCharKBA(this.VinSearchForm_txtVin.Text).ToString();
            }
        }

        /// <summary>
        /// Ereignisroutine für die hintgergrung Suche
        /// </summary>
        /// <param name="sender">Objekt, welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void bgwVinSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; any exception is stored as the result rather than thrown,
            // so RunWorkerCompleted can tell failure from success by the result's type.
            try
            {
                VinServiceHelper vinService = new VinServiceHelper(this.configurationInfo, Settings.Default.VinServiceUrl);
                // Sets the shared field that Show returns, as well as the result passed on to
                // RunWorkerCompleted.
                this.vehicleInfo = vinService.GetVehicleDataFromVinService((string)e.Argument);
                e.Result = this.vehicleInfo;
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        /// <summary>
        /// Ereignisroutine für die hintgergrund Suche
        /// </summary>
        /// <param name="sender">Objekt, welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        private void bgwVinSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null result means the service returned no vehicle; vehicleInfo is null too, so the
            // dialog stays open for another attempt.
            if (e.Result == null)
            {
                this.VinSearchForm_StatusBar.Text = Globals.ResourceHandler.GetString("VinSearchForm_Messages_VehicleNotFound");
                AOMessageDialog.Show(Globals.ResourceHandler.GetString("VinSearchForm_Title"), string.Empty, Globals.ResourceHandler.GetString("VinSearchForm_Messages_VehicleNotFound"));
            }

            if (e.Result is VehicleInfo)
            {
                // A vehicle with an empty VehicleType is discarded by clearing vehicleInfo, so
                // Show returns null even though the service answered.
                if (string.IsNullOrEmpty(((VehicleInfo)e.Result).VehicleType))
                {
                    this.vehicleInfo = null;
                    this.VinSearchForm_StatusBar.Text = string.Empty;
                    AOMessageDialog.Show(Globals.ResourceHandler.GetString("VinSearchForm_Title"), string.Empty, Globals.ResourceHandler.GetString("VinSearchForm_VehicleTypeNotSupported"));
                }
                else
                {
                    // Closing ends the ShowDialog call in Show, which then returns the vehicle
                    // kept in vehicleInfo; the message boxes below still appear after the form
                    // closes.
                    this.Close();

                    // Only for the German data model is a vehicle not marked valid for Germany
                    // reported with a warning; every other case gets the plain notice.
                    if (this.configurationInfo.InterfaceInfo.DataModel == "de-DE" && !this.vehicleInfo.IsValidForGermany)
                    {
                        AOMessageDialog.Show(
                            Globals.ResourceHandler.GetString("MainForm_Messages_VinSearch_Title"),
                            Globals.ResourceHandler.GetString("MainForm_Messages_VinSearch_Header"),
                            Globals.ResourceHandler.GetString("MainForm_Messages_VinSearch_Text"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        AOMessageDialog.Show(Globals.ResourceHandler.GetString("VinSearchForm_Title"), string.Empty, Globals.ResourceHandler.GetString("VinSearchForm_Notice"));
                    }
                }
            }

            // Holds the exception caught in DoWork; its message is shown to the user and the full
            // exception is logged.
            if (e.Result is Exception)
            {
                Exception ex = e.Result as Exception;
                this.VinSearchForm_StatusBar.Text = Globals.ResourceHandler.GetString("MainForm_Messages_ProcessError");
                AOMessageDialog.Show(
                    Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Title"),
                    Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Header"),
                    ex.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                logger.Error("Error in vin service", ex);
            }

            // Runs for every outcome, so the user can edit and search again after a failure or an
            // unsupported vehicle.
            this.VinSearchForm_txtVin.Enabled = this.VinSearchForm_btnSearch.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing and it exists, then lets the base
            // form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.VinSearchForm_StatusBar = new AlneTia.Controls.AOStatusBar();
            this.VinSearchForm_lblVin = new AlneTia.Controls.AOLabel();
            this.VinSearchForm_txtVin = new AlneTia.Controls.AOTextBox();
            this.VinSearchForm_btnSearch = new AlneTia.Controls.AOButton();
            this.VinSearchForm_btnCancel = new AlneTia.Controls.AOButton();
            this.bgwVinSearch = new System.ComponentModel.BackgroundWorker();
            this.aoVinCheckChar = new AlneTia.Controls.AOTextBox();
            this.SuspendLayout();
            //
            // VinSearchForm_StatusBar
            //
            this.VinSearchForm_StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VinSearchForm_StatusBar.Location = new System.Drawing.Point(0, 88);
            this.VinSearchForm_StatusBar.Name = "VinSearchForm_StatusBar";
            this.VinSearchForm_StatusBar.Size = new System.Drawing.Size(284, 23);
            this.VinSearchForm_StatusBar.TabIndex = 5;
            //
            // VinSearchForm_lblVin
            //
            this.VinSearchForm_lblVin.Image = null;
            this.VinSearchForm_lblVin.Location = new System.Drawing.Point(34, 22);
            this.VinSearchForm_lblVin.Name = "VinSearchForm_lblVin";
            this.VinSearchForm_lblVin.Prefix = null;
            this.VinSearchForm_lblVin.Size = new System.Drawing.Size(75, 23);
            this.VinSearchForm_lblVin.Suffix = null;
            this.VinSearchForm_lblVin.TabIndex = 1;
            this.VinSearchForm_lblVin.Text = "VIN";
            this.VinSearchForm_lblVin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // VinSearchForm_txtVin
            //
            this.VinSearchForm_txtVin.ErrorProvider = null;
            this.VinSearchForm_txtVin.Lines = new string[0];
            this.VinSearchForm_txtVin.Location = new System.Drawing.Point(86, 22);
            this.VinSearchForm_txtVin.MaxLength = 32767;
            this.VinSearchForm_txtVin.Name = "VinSearchForm_txtVin";
            this.VinSearchForm_txtVin.ReadOnly = false;
            this.VinSearchForm_txtVin.SelectedText = "";
            this.VinSearchForm_txtVin.SelectionLength = 0;
            this.VinSearchForm_txtVin.SelectionStart = 0;
            this.VinSearchForm_txtVin.Size = new System.Drawing.Size(168, 24);
            this.VinSearchForm_txtVin.TabIndex = 1;
            this.VinSearchForm_txtVin.TextChanged += new System.EventHandler(this.VinSearchForm_txtVin_TextChanged);
            //
            // VinSearchForm_btnSearch
            //
            this.VinSearchForm_btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.VinSearchForm_btnSearch.IconForNormalDisabledState = null;
            this.VinSearchForm_btnSearch.IconForNormalState = null;
            this.VinSearchForm_btnSearch.IconForPressedDisabledState = null;
            this.VinSearchForm_btnSearch.IconForPressedState = null;
            this.VinSearchForm_btnSearch.Location = new System.Drawing.Point(30, 60);
            this.VinSearchForm_btnSearch.Name = "VinSearchForm_btnSearch";
            this.VinSearchForm_btnSearch.Size = new System.Drawing.Size(125, 28);
            this.VinSearchForm_btnSearch.TabIndex = 2;
            this.VinSearchForm_btnSearch.Text = "Search";
            this.VinSearchForm_btnSearch.Click += new System.EventHandler(this.VinSearchForm_btnSearch_Click);
            //
            // VinSearchForm_btnCancel
            //
            this.VinSearchForm_btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.VinSearchForm_btnCancel.IconForNormalDisabledState = null;
            this.VinSearchForm_btnCancel.IconForNormalState = null;
            this.VinSearchForm_btnCancel.IconForPressedDisabledState = null;
            this.VinSearchForm_btnCancel.IconForPressedState = null;
            this.VinSearchForm_btnCancel.Location = new System.Drawing.Point(162, 60);
            this.VinSearchForm_btnCancel.Name = "VinSearchForm_btnCancel";
            this.VinSearchForm_btnCancel.Size = new System.Drawing.Size(125, 28);
            this.VinSearchForm_btnCancel.TabIndex = 3;
            this.VinSearchForm_btnCancel.Text = "Cancel";
            this.VinSearchForm_btnCancel.Click += new System.EventHandler(this.VinSearchForm_btnCancel_Click);
            //
            // bgwVinSearch
            //
            this.bgwVinSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwVinSearch_DoWork);
            this.bgwVinSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwVinSearch_RunWorkerCompleted);
            //
            // aoVinCheckChar
            //
            this.aoVinCheckChar.Enabled = false;
            this.aoVinCheckChar.ErrorProvider = null;
            this.aoVinCheckChar.Lines = new string[0];
            this.aoVinCheckChar.Location = new System.Drawing.Point(256, 22);
            this.aoVinCheckChar.MaxLength = 32767;
            this.aoVinCheckChar.Name = "aoVinCheckChar";
            this.aoVinCheckChar.ReadOnly = true;
            this.aoVinCheckChar.SelectedText = "";
            this.aoVinCheckChar.SelectionLength = 0;
            this.aoVinCheckChar.SelectionStart = 0;
            this.aoVinCheckChar.Size = new System.Drawing.Size(23, 24);
            this.aoVinCheckChar.TabIndex = 6;
            //
            // VinSearchForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 111);
            this.Controls.Add(this.aoVinCheckChar);
            this.Controls.Add(this.VinSearchForm_btnCancel);
            this.Controls.Add(this.VinSearchForm_btnSearch);
            this.Controls.Add(this.VinSearchForm_txtVin);
            this.Controls.Add(this.VinSearchForm_lblVin);
            this.Controls.Add(this.VinSearchForm_StatusBar);
            this.MaximumSize = new System.Drawing.Size(300, 150);
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "VinSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VIN Search";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Setzt die Kultur für das From
        /// </summary>
        /// <param name="culture">die aktuelle Kultur</param>
        private void ChangeLanguage(CultureInfo culture)
        {
            // Both cultures are set on the calling thread before the resource lookups that follow.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;

            this.Text = Globals.ResourceHandler.GetString("VinSearchForm_Title");

            this.VinSearchForm_lblVin.Text = Globals.ResourceHandler.GetString("VinSearchForm_lblVin");

            this.VinSearchForm_btnCancel.Text = Globals.ResourceHandler.GetString("VinSearchForm_btnCancel");

            this.VinSearchForm_btnSearch.Text = Globals.ResourceHandler.GetString("VinSearchForm_btnSearch");
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AlneTia.Controls.AOStatusBar VinSearchForm_StatusBar;
        private AlneTia.Controls.AOLabel VinSearchForm_lblVin;
        private AlneTia.Controls.AOTextBox VinSearchForm_txtVin;
        private AlneTia.Controls.AOButton VinSearchForm_btnSearch;
        private AlneTia.Controls.AOButton VinSearchForm_btnCancel;
        /// <summary>
        /// Runs the web service lookup off the UI thread; its completion handler updates the form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwVinSearch;
        /// <summary>
        /// Shows the check character computed from the current input; it is read-only and disabled,
        /// so it only displays values.
        /// </summary>
        private AlneTia.Controls.AOTextBox aoVinCheckChar;
    }
}
