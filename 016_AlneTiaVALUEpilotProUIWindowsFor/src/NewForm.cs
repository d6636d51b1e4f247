namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using AlneTia.Forms;
    using AlneTia.VALUEpilot.Pro.Model;

    /// <summary>
    /// Eingabe Formular für neues Dokument
    /// </summary>
    public partial class NewForm : AOForm
    {
        /// <summary>
        /// Referenz auf das Hauptformular
        /// </summary>
        private readonly MainForm mainform;

        /// <summary>
        /// Referenz auf aktuelle Konfiguration
        /// </summary>
        private readonly ConfigurationInfo configurationInfo;

        /// <summary>
        /// Setzt Culture
        /// </summary>
        /// <param name="culture">Die CultureInfo</param>
        public void ChangeLanguage(CultureInfo culture)
        {
            // Both the formatting culture and the UI culture of the calling thread are switched,
            // so the change affects everything that later runs on that thread, not only this form.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;

            this.Text = Globals.ResourceHandler.GetString("NewForm_Title");

            this.NewForm_gbxInput.Text = Globals.ResourceHandler.GetString("NewForm_gbxInput");
            this.NewForm_gbxInput_lblFilenumber.Text = Globals.ResourceHandler.GetString("NewForm_gbxInput_lblFilenumber");
            this.NewForm_btnCancel.Text = Globals.ResourceHandler.GetString("NewForm_btnCancel");
            this.NewForm_btnCreate.Text = Globals.ResourceHandler.GetString("NewForm_btnCreate");
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="mainform">Referenz auf das Hauptformular</param>
        /// <param name="configurationInfo">Referenz auf die aktuelle Konfiguration</param>
        public NewForm(MainForm mainform, ConfigurationInfo configurationInfo)
        {
            this.InitializeComponent();

            this.mainform = mainform;
            this.configurationInfo = configurationInfo;
        }

        /// <summary>
        /// Prüft ob die übergebene Aktennummer eine gültige Aktennummer ist
        /// </summary>
        /// <param name="fileNumber">Die zu prüfende Aktennummer</param>
        /// <returns>Ist die Aktennummer valide</returns>
        private static bool CheckFileNumber(string fileNumber)
        {
            bool valid = true;
            // The number is rejected if it contains any character that Windows forbids in a file
            // name. An empty string passes here, so emptiness is checked by the caller first. A
            // null value would throw.
            char[] invalidPathChars = Path.GetInvalidFileNameChars();
            foreach (char c in fileNumber.ToCharArray())
            {
                foreach (char n in invalidPathChars)
                {
                    if (c == n)
                    {
                        // Once false, the result never returns to true. The break only leaves the
                        // inner loop.
                        valid = false;
                        break;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Validiert die User Eingabe
        /// </summary>
        /// <returns>Ist die Eingabe valide</returns>
        private bool ValidateUserInput()
        {
            bool valid = true;

            // Clears earlier error icons so that only the outcome of this validation is shown.
            this.errorProviderInput.Clear();
            // Text made only of whitespace counts as empty. The untrimmed text is what goes on to
            // the character check and to CreateNew.
            if (this.txtFileNumber.Text.Trim().Length == 0)
            {
                this.errorProviderInput.SetError(this.txtFileNumber, Globals.ResourceHandler.GetString("NewForm_Messages_InvalidFileNumber"));
                this.SetStatusBarMessage(Globals.ResourceHandler.GetString("NewForm_Messages_InvalidFileNumber"));
                valid = false;
            }
            else if (!CheckFileNumber(this.txtFileNumber.Text))
            {
                this.errorProviderInput.SetError(this.txtFileNumber, Globals.ResourceHandler.GetString("NewForm_Messages_InvalidCharsInFileNUmber"));
                this.SetStatusBarMessage(Globals.ResourceHandler.GetString("NewForm_Messages_InvalidCharsInFileNUmber"));
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Setzt die Nachricht in die Statusleiste
        /// </summary>
        /// <param name="messages">Zu setztende Nachricht</param>
        private void SetStatusBarMessage(string messages)
        {
            this.statusStripMain.Text = messages;
        }

        /// <summary>
        /// Erstellt ein neues Dokumant
        /// </summary>
        private void CreateNew()
        {
            this.mainform.CreateNew(this.txtFileNumber.Text);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Ereignisroutine für Load
        /// </summary>
        /// <param name="sender">Objekt welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">EventArgs</param>
        private void NewDocumentForm_Load(object sender, EventArgs e)
        {
            // Proposes the next file number as soon as the dialog opens. The user may overwrite
            // it.
            this.txtFileNumber.Text = this.configurationInfo.TransactionInfo.GetNextFileNumber();

            this.txtFileNumber.Focus();
        }

        /// <summary>
        /// Ereignisroutine für Cancel
        /// </summary>
        /// <param name="sender">Objekt welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Steps LastTransactionNumber back by one as the counterpart of the GetNextFileNumber
            // call in Load. Escape also lands here because this button is the form's CancelButton.
            // Closing the window any other way leaves the counter unchanged.
            this.configurationInfo.TransactionInfo.LastTransactionNumber--;

            this.Close();
        }

        /// <summary>
        /// Ereignisroutine für Create
        /// </summary>
        /// <param name="sender">Objekt welches das Ereigniss ausgelöst hat</param>
        /// <param name="e">EventArgs</param>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Enter also triggers this handler through AcceptButton. The form stays open with the
            // error shown until the input validates.
            if (this.ValidateUserInput())
            {
                this.CreateNew();
            }
        }
    }
}
