/*
 * Shows a modal dialog where the user picks a vehicle trim variant from a full-text index, and
 * returns it together with the chosen equipment IDs. Show sets up the selector, applies the
 * culture, disables OK, clears any earlier result, then blocks in ShowDialog and returns whatever
 * the OK path stored in selectedVehicle. The selector's SelectionChanged event keeps OK enabled
 * only while a trim variant is selected. Clicking OK builds the result through SelectVehicle and
 * then closes the dialog.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.VALUEpilot.Pro.Model;
using EquipmentVariant = AlneTia.Controls.EquipmentVariant;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    public partial class LuceneSearchForm : AlneTia.Forms.AOForm
    {
        // vehicle selected by user; null if cancelled
        private EquipmentVariant selectedVehicle;

        public LuceneSearchForm()
        {
            InitializeComponent();
        }

        public EquipmentVariant Show(string luceneIndexPath, CultureInfo culture)
        {
            LucenSearchForm_VehicleSelector.ShowOnlyStandardEquipment = true;
            LucenSearchForm_VehicleSelector.SearchCharCountThreshold = 3;
            LucenSearchForm_VehicleSelector.MaxNumberOfFullTextSearchResults = 100;
            LucenSearchForm_VehicleSelector.SplitterDistance = 350;
            LucenSearchForm_VehicleSelector.IndexDirectoryPath = luceneIndexPath;
            LucenSearchForm_VehicleSelector.SearchTextBoxMaxLength = 80;

            // This sets the calling thread's culture and UI culture, which stay in effect after
            // the dialog closes.
            this.ChangeLanguage(culture);
            this.LuceneSearchForm_btnOk.Enabled = false;
            // Resetting the result means a second Show on the same instance returns null instead
            // of the earlier pick if nothing new is chosen.
            selectedVehicle = null;

            this.ShowDialog();
            return selectedVehicle;
        }

        private void LuceneSearchForm_vehicleSelector_SelectionChanged(object sender, AOVehicleSelector.SelectionChangedEventArgs e)
        {
            this.LuceneSearchForm_btnOk.Enabled = (LucenSearchForm_VehicleSelector.SelectedVehicleTrimVariant != null);
        }

        private void LuceneSearchForm_btnOk_Click(object sender, EventArgs e)
        {
            SelectVehicle();

            // The form closes here only when SelectVehicle built a vehicle.
            if (selectedVehicle != null)
            {
                this.Close();
            }
        }

        private void LuceneSearchForm_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SelectVehicle()
        {
            StringBuilder optionIDs = new StringBuilder();

            // concatenate selected Option-IDs into one string, as required by the backend
            foreach (string optionID in LucenSearchForm_VehicleSelector.SelectedEquipments)
            {
                if (!String.IsNullOrEmpty(optionID))
                {
                    // Each ID gets a leading space and empty IDs are skipped, so "A1", "", "B2"
                    // become " A1 B2".
                    optionIDs.AppendFormat(" {0}", optionID);
                }
            }

            // within this dialog, only standard equipment was shown; set option-IDs on selected vehicle
            if (LucenSearchForm_VehicleSelector.SelectedVehicleTrimVariant != null)
            {
                // If no trim variant is selected, selectedVehicle keeps its previous value, which
                // is null after Show.
                selectedVehicle = new EquipmentVariant(LucenSearchForm_VehicleSelector.SelectedVehicleTrimVariant, optionIDs.ToString());
            }
        }

        #region Multilanguage ChangeCulture Business

        /// <summary>
        /// Change the screen language to the new selected language.
        /// </summary>
        /// <param name="culture">
        /// The provided new language.
        /// </param>
        public void ChangeLanguage(CultureInfo culture)
        {
            // Set the application's language and refresh the labels
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;

            // Update culture-specific values in controls
            LucenSearchForm_VehicleSelector.UpdateCultureSpecificValues();

            this.LuceneSearchForm_btnOk.Text = Globals.ResourceHandler.GetString("LuceneSearchForm_btnOk");
            this.LuceneSearchForm_btnCancel.Text = Globals.ResourceHandler.GetString("LuceneSearchForm_btnCancel");

            this.Text = Globals.ResourceHandler.GetString("LuceneSearchForm_Title");
        }

        #endregion
    }
}
