/*
 * Builds the motorcycle valuation input mask and moves data between its controls and the valuation
 * model. InitComboboxes, MakeLoadSettings and MakeCountryWiseSettings fill the pick lists, set the
 * numeric ranges and load currency, country and VAT. ChangeLanguage sets the captions. Country and
 * VAT are kept in fields that the gross cost calculation and ReadVehicleInfo read later, so
 * MakeCountryWiseSettings has to run before either of those. Data comes in through
 * SetControlValues (import) or CreateNew (blank mask). Edits fire Input_Changed or the repair-cost
 * handler, and UpdateUI with SetInputErrors refreshes the enabled state and error marks.
 * ReadVehicleInfo and ReadRadius turn the entries back into model values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Data;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties;
using AlneTia.Utils.Strings;
using AlneTia.Common.NullableTypes;
using System.Collections.Generic;
using VehicleType = AlneTia.VALUEpilot.Pro.Model.VehicleType;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls
{
    /// <summary>
    /// Enthält die Eingabemaske für die Bewertung von Motorrädern.
    /// </summary>
    public class KradInput : InputControlBase
    {
        #region constructor

        /// <summary>
        /// Trägt die Handler für Input-Control Events für die UI-Updates ein.
        /// </summary>
        public KradInput()
            : base(VehicleType.KRAD)
        {
            // InitializeComponent has to come first, because the handlers below are attached to
            // controls that it creates.
            InitializeComponent();

            // Every vehicle field that affects the request reports its changes through the shared
            // Input_Changed handler.
            cboType.TextChanged += Input_Changed;
            cboRadius.TextChanged += Input_Changed;
            txtPostcode.TextChanged += Input_Changed;
            txtVolume.TextChanged += Input_Changed;
            txtPower.TextChanged += Input_Changed;
            txtMileage.TextChanged += Input_Changed;
            // The date control is watched through three events, so picking from the list, typing
            // and single keystrokes all trigger Input_Changed.
            dteFirstRegistration.DateChanged += Input_Changed;
            dteFirstRegistration.TextChanged += Input_Changed;
            dteFirstRegistration.KeyPress += Input_Changed;

            // Keystrokes in the file number box go to TextboxFilename_KeyPress, and its text
            // changes go to Input_Changed like the other fields.
            txtFilenumber.KeyPress += TextboxFilename_KeyPress;
            txtFilenumber.TextChanged += Input_Changed;
            // The dealer-only checkbox has its own handler. UpdateUI also copies its state into
            // TransactionInfo.
            gbxOptions_chxOnlyDealerCars.CheckedChanged += CbxOnlyDealerCars_CheckedChanged;
        }

        #endregion

        #region Contructional methods. Called by form to set configurable values

        /// <summary>
        /// Aktenzeichen.
        /// </summary>
        public override string FileNumber
        {
            // Returns the box's text unchanged, so it can be empty. SetInputErrors marks that
            // case.
            get { return txtFilenumber.Text; }
        }
        /// <summary>
        /// Setzt die sprachabhängigen Beschriftungen der Maske.
        /// </summary>
        /// <param name="languageCultureInfo"> </param>
        public void ChangeLanguage(CultureInfo languageCultureInfo)
        {
            // Gruppe: Fahrzeug
            gbxInput.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput");
            // Mileage, power, volume and radius captions join the field name and the unit resource
            // with a single space between them.
            gbxInput_lblFirstRegistrationDate.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblFirstRegistrationDate");
            gbxInput_lblManufacturer.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblManufacturer");
            gbxInput_lblMileage.Text = string.Format("{0} {1}", Globals.ResourceHandler.GetString("MainForm_gbxInput_lblMileage"), Globals.ResourceHandler.GetString("OptionsForm_gbxView_km"));
            gbxInput_lblPower.Text = string.Format("{0} {1}", Globals.ResourceHandler.GetString("MainForm_gbxInput_lblPower"), Globals.ResourceHandler.GetString("OptionsForm_gbxView_kw"));
            gbxInput_lblVolume.Text = string.Format("{0} {1}", Globals.ResourceHandler.GetString("MainForm_gbxInput_lblVolume"), Globals.ResourceHandler.GetString("OptionsForm_gbxView_ccm"));
            gbxInput_lblType.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblType");
            gbxInput_PostCode.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_PostCode");
            gbxInput_RadiusSearch.Text = string.Format("{0} {1}", Globals.ResourceHandler.GetString("MainForm_gbxInput_RadiusSearch"), Globals.ResourceHandler.GetString("OptionsForm_gbxView_km"));

            // Gruppe: Ausstattung
            gbxEquipment.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment");

            // Katalysator,Abs
            gbxEquipment_ChkCatalystConverter.Text = Globals.ResourceHandler.GetString("KradControl_gbxEquipment_chxCatalyticConverter");
            // Only two equipment checkboxes exist for motorcycles. Both are localized here.
            gbxEquipment_ChkAbs.Text = Globals.ResourceHandler.GetString("KradControl_gbxEquipment_chxAbs");

            // Gruppe: Reparaturkosten
            gbxCostOfRepair.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair");
            // The cost labels are localized. Setting gbxCostOfRepair.Text further up also raises
            // its TextChanged, which recalculates the totals.
            gbxCostOfRepair_lblCostOfPainting.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfPainting");
            gbxCostOfRepair_lblCostOfSpareParts.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfSpareParts");
            gbxCostOfRepair_lblCostOfWage.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfWage");
            gbxCostOfRepair_lblCostOfTotalRepairs.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfTotalRepairs");
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross");

            // Gruppe: Optionen
            gbxOptions.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions");
            gbxOptions_chxOnlyDealerCars.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions_chxOnlyDealerCars");
            gbxOptions_lblFileNumber.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions_lblFileNumber");

            // Before InitComboboxes has filled the radius list, Items is empty and writing
            // Items[0] would throw, so the localized text is applied only once the list has items.
            if (cboRadius.Items.Count > 0)
            {
                // The visible text is set first and then copied into item 0, so the selected text
                // and the first list entry stay identical after a language switch.
                cboRadius.Text = Globals.ResourceHandler.GetString("MainForm_cboRadius_Automatic");
                cboRadius.Items[0] = cboRadius.Text;
            }
        }

        /// <summary>
        /// Aktenzeichen setzen.
        /// </summary>
        /// <param name="filenumber"></param>
        public override void SetFileNumber(string filenumber)
        {
            // A null or empty file number leaves the box and the document names unchanged.
            if (!string.IsNullOrEmpty(filenumber))
            {
                txtFilenumber.Text = filenumber;
                // Dokumetennamen belegen
                string validFileName = FileService.GetValidFilename(filenumber);
                // The PDF and XML document names share one base that FileService.GetValidFilename
                // derives from the file number. Only the extension differs.
                ConfigurationInfo.TransactionInfo.PdfFileName = validFileName + ".pdf";
                ConfigurationInfo.TransactionInfo.XmlFileName = validFileName + ".xml";
            }
        }

        #endregion

        #region CostOfRepairs methods

        /// <summary>
        /// Wired in InitializeComponent to the three cost inputs, both total boxes and the repair
        /// group box title, so any of them recomputes the totals.
        /// </summary>
        private void CostOfRepairs_TextChanged(object sender, EventArgs e)
        {
            CalculateCostOfTotalRepairsGross();
        }

        /// <summary>
        /// Berechnet die brutto Reparaturkosten.
        /// </summary>
        public void CalculateCostOfTotalRepairsGross()
        {
            // Each TryParse uses the current culture. Empty or unparsable text leaves the amount
            // at 0, so a blank field counts as zero instead of failing.
            decimal paintingCosts;
            decimal.TryParse(txtCostOfPainting.Text, out paintingCosts);
            decimal sparePartsCosts;
            decimal.TryParse(txtCostOfSpareParts.Text, out sparePartsCosts);
            decimal wageCosts;
            decimal.TryParse(txtCostOfWage.Text, out wageCosts);

            //Total cost
            decimal totalCosts = paintingCosts + sparePartsCosts + wageCosts;
            // For example, wage 100, painting 50 and spare parts 250 give a net total of 400,
            // shown in the culture's "N" number format with group separators.
            txtCostOfTotalRepairs.Text = totalCosts.ToString("N");

            // incl VAT
            decimal totalCostsGross = totalCosts * (1 + vat);
            // VAT is used as a fraction: with vat 0.19 the 400 net becomes 400 × 1.19 = 476. While
            // MakeCountryWiseSettings has not run, vat is 0 and gross equals net.
            txtCostOfTotalRepairsGross.Text = totalCostsGross.ToString("N");
        }

        /// <summary>
        /// Prüft ob mindestens einer der 3 Repärarturkosten-Werte (Wage, Painting, Spare Parts) eingegeben wurde.
        /// </summary>
        /// <returns> true, wenn Wertung vorhanden.</returns>
        public override bool AreCostsOfRepairEntered()
        {
            // Returns true as soon as any one of the three fields' Value differs from 0.0. The
            // computed totals are not consulted.
            return !txtCostOfSpareParts.Value.Equals(0.0)
                   || !txtCostOfWage.Value.Equals(0.0)
                   || !txtCostOfPainting.Value.Equals(0.0);
        }
       
        #endregion

        /// <summary>
        /// Setzt Währung, Land und Mehrwertsteuer des Datenmodells.
        /// </summary>
        public void MakeCountryWiseSettings()
        {
            // Currency, country and VAT all come from the configured data model, so changing the
            // data model requires calling this again.
            var currency = LookupHelper.GetCurrency(ConfigurationInfo.InterfaceInfo.DataModel);
            gbxCostOfRepair_lblCostOfPainting_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfWage_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Text = currency;
            // Country is stored for ReadVehicleInfo, and VAT for CalculateCostOfTotalRepairsGross.
            country = LookupHelper.GetCountry(ConfigurationInfo.InterfaceInfo.DataModel);
            vat = LookupHelper.GetVat(ConfigurationInfo.InterfaceInfo.DataModel);
        }

        /// <summary>
        /// Country code for the vehicle request. It stays null until MakeCountryWiseSettings runs.
        /// </summary>
        private string country;
        /// <summary>
        /// VAT rate as a fraction. It stays 0 until MakeCountryWiseSettings runs.
        /// </summary>
        private decimal vat;

        /// <summary>
        /// Reloads the manufacturer and radius lists from the data model. The type list is only
        /// cleared here, because cboManufacturer_TextChanged fills it per manufacturer.
        /// </summary>
        public void InitComboboxes()
        {
            cboManufacturer.Items.Clear();
            cboManufacturer.Items.AddRange(LookupHelper.GetManufacturer(ConfigurationInfo.InterfaceInfo.DataModel, VehicleType));

            cboType.Items.Clear();
           
            cboRadius.Items.Clear();
            cboRadius.Items.AddRange(GetRadiusComboboxItems());
            cboRadius.Text = string.Empty;
            // Selecting index 0 shows the first radius entry. That is the entry ChangeLanguage
            // later overwrites with the localized automatic text.
            cboRadius.SelectedIndex = 0;
        }

        public override void UpdateUI()
        {
            // The whole input table is editable only in the Input form state. In any other state
            // every field is disabled together.
            tlpMainInput.Enabled = FormState == FormState.Input;
            gbxCostOfRepair.Visible = ConfigurationInfo.TransactionInfo.CostsOfRepairEnabled;

            // The dealer-only choice is written into TransactionInfo on every UI refresh, not only
            // when the checkbox changes.
            ConfigurationInfo.TransactionInfo.OnlyDealerCars = gbxOptions_chxOnlyDealerCars.Checked;

            SetInputErrors();
        }

        public override void SetInputErrors()
        {
            int result;
         
            // Outside the Input state all error marks are removed. In that state each field is
            // rechecked on every call.
            if (FormState != FormState.Input)
            {
                ErrorProvider.Clear();
            }
            else
            {
                ErrorProvider.SetInputError(cboManufacturer, string.IsNullOrEmpty(cboManufacturer.Text),
                                            Globals.ResourceHandler.GetString("MainForm_Validation_ManufacturerRequired"));

                ErrorProvider.SetInputError(cboType, string.IsNullOrEmpty(cboType.Text.Trim()),
                                            Globals.ResourceHandler.GetString("MainForm_Validation_TypeRequired"));
               
                // A date at or below DateTime.MinValue counts as no first registration entered.
                ErrorProvider.SetInputError(dteFirstRegistration, ((NullableDateTime)dteFirstRegistration.Value).Value <= DateTime.MinValue,
                                            Globals.ResourceHandler.GetString("MainForm_Validation_FirstRegistrationDateRequired"));

                ErrorProvider.SetInputError(txtMileage, string.IsNullOrEmpty(txtMileage.Text),
                                            Globals.ResourceHandler.GetString("MainForm_Validation_MileageRequired"));

                ErrorProvider.SetInputError(txtPower, string.IsNullOrEmpty(txtPower.Text),
                                            Globals.ResourceHandler.GetString("MainForm_Validation_PowerRequired"));

                ErrorProvider.SetInputError(txtVolume, string.IsNullOrEmpty(txtVolume.Text),
                                            Globals.ResourceHandler.GetString("MainForm_Validation_VolumeRequired"));

                ErrorProvider.SetInputError(txtFilenumber, string.IsNullOrEmpty(txtFilenumber.Text),
                                            Globals.ResourceHandler.GetString("MainForm_Validation_FileNumberRequired"));

                // Only a numeric radius outside 0..20000 is marked. Non-numeric text such as the
                // automatic entry parses to nothing and is accepted, so "25000" is flagged but the
                // automatic text is not.
                ErrorProvider.SetInputError(cboRadius, int.TryParse(cboRadius.Text, out result) && (result < 0 || result > 20000),
                                            Globals.ResourceHandler.GetString("MainForm_Validation_InvalidRadius"));

                // The postcode rule applies only when MainForm defines a required postcode length.
                if (MainForm.ZipCodeLength.HasValue)
                {
                    // Because && binds tighter than ||, the postcode is marked in two cases.
                    // Either a positive numeric radius is set while the postcode is empty, or a
                    // postcode is present whose length differs from ZipCodeLength. For example,
                    // with length 5, radius "50" and an empty postcode fails, and "123" fails with
                    // any radius.
                    ErrorProvider.SetInputError(txtPostcode, int.TryParse(cboRadius.Text, out result) && result > 0 && string.IsNullOrEmpty(txtPostcode.Text) || (!string.IsNullOrEmpty(txtPostcode.Text) && !(txtPostcode.Text.Length == MainForm.ZipCodeLength.Value)),
                                                string.Format(Globals.ResourceHandler.GetString("MainForm_Validation_PostCodeRequired"), MainForm.ZipCodeLength.Value));
                }
            }
        }

        public void MakeLoadSettings()
        {
            // The year list runs from the current year down to 1975, newest first.
            dteFirstRegistration.ListYearAscendingSort = false;
            dteFirstRegistration.ListYearMax = DateTime.Today.Year;
            dteFirstRegistration.ListYearMin = 1975;

            // These ranges bound what the number boxes accept: mileage up to 999999 km, power up
            // to 999 kW, volume up to 9999 ccm, radius up to 999, and each cost up to 99999.
            txtMileage.Minimum = 0;
            txtMileage.Maximum = 999999;
            txtPower.Minimum = 0;
            txtPower.Maximum = 999;
            txtVolume.Minimum = 0;
            txtVolume.Maximum = 9999;
            cboRadius.Minimum = 0;
            cboRadius.Maximum = 999;

            txtCostOfPainting.Minimum = 0;
            txtCostOfPainting.Maximum = 99999;
            txtCostOfSpareParts.Minimum = 0;
            txtCostOfSpareParts.Maximum = 99999;
            txtCostOfWage.Minimum = 0;
            txtCostOfWage.Maximum = 99999;
        }

        /// <summary>
        /// Liest die Fahrzeugdaten aus der Maske.
        /// </summary>
        public override VehicleInfo ReadVehicleInfo()
        {
            // The units and age are fixed constants for motorcycles. Age is always sent as 0.
            var vehicleType = VehicleType.ToString();
            string manufacturer = cboManufacturer.Text;
            var type = cboType.Text;
            // The date goes through its string form and back with Convert.ToDateTime, which parses
            // in the current culture.
            var firstRegistration =  Convert.ToDateTime(dteFirstRegistration.Value.ToString());
            int mileage;
            // Unparsable or empty numeric fields end up as 0 through TryParse.
            int.TryParse(txtMileage.Text, out mileage);
            const string mileageUnit = "Km";
            const int age = 0;
            int power;
            int.TryParse(txtPower.Text, out power);
            const string powerUnit = "Kw";
            int volume;
            int.TryParse(txtVolume.Text, out volume);
            const string volumeUnit = "ccm";

            const string noOfDoors = null;
            const string engineInfo = null;

            string postCode = txtPostcode.Text;

            var equipmentText = new StringBuilder();

            // Equipment is passed as free text. Each checked option adds its keyword padded with
            // spaces, so ABS plus catalytic converter gives " ABS  KATALYSATOR ".
            if (gbxEquipment_ChkAbs.Checked)
                equipmentText.Append(" ABS ");

            if (gbxEquipment_ChkCatalystConverter.Checked)
                equipmentText.Append(" KATALYSATOR ");  

            decimal sparePartsCosts;
            decimal.TryParse(txtCostOfSpareParts.Text, out sparePartsCosts);
            decimal wageCosts;
            decimal.TryParse(txtCostOfWage.Text, out wageCosts);
            decimal paintingCosts;
            decimal.TryParse(txtCostOfPainting.Text, out paintingCosts);
            // The currency is read again from the data model, not from the currency labels. The
            // fourth CostInfo amount is fixed at 0.
            string currency = LookupHelper.GetCurrency(ConfigurationInfo.InterfaceInfo.DataModel);

            var costInfo = new CostInfo(wageCosts, paintingCosts, sparePartsCosts, 0.0m, currency);

            const string bodyTypeInfo = null;
            // Country comes from the field set by MakeCountryWiseSettings, and CalculationText
            // comes from the shared calculation state.
            return new VehicleInfo(vehicleType, manufacturer, type, null, null, null ,null,
                                   firstRegistration, mileage, mileageUnit, age, power, powerUnit, volume, volumeUnit,
                                   noOfDoors, country, postCode, equipmentText.ToString(), engineInfo, 
                                   CalculationText, bodyTypeInfo, costInfo, 
                                   isValidForGermany: true, platforms: null);

        }
        #region Event Handlers

        /// <summary>
        /// Each manufacturer change rebuilds the type list for that manufacturer and vehicle type.
        /// </summary>
        private void cboManufacturer_TextChanged(object sender, EventArgs e)
        {
            var manufacturer = cboManufacturer.Text!= null ? cboManufacturer.Text : null;

            cboType.Items.Clear();
            foreach (var type in LookupHelper.GetTypes(ConfigurationInfo.InterfaceInfo.DataModel, manufacturer, VehicleType))
            {
                cboType.Items.Add(type);
            }
            // A typed or previously chosen type that is not offered for the new manufacturer is
            // cleared, so the type always belongs to the current manufacturer or is empty.
            if (!cboType.Items.Contains(cboType.Text))
                cboType.Text = string.Empty;

            // The refresh re-runs validation, so clearing the type immediately marks it as
            // required.
            UpdateUI();
        }
        #endregion

        #region Data Import
        /// <summary>
        /// Leere Maske anzeigen
        /// </summary>
        public override void CreateNew(string filenumber)
        {
            // Only the vehicle data, equipment and costs are reset. The dealer-only checkbox keeps
            // its state.
            cboManufacturer.Text = string.Empty;
            cboType.Text = string.Empty;
            dteFirstRegistration.Value = null;
            txtMileage.Value = string.Empty;
            txtPower.Value = string.Empty;
            txtVolume.Value = string.Empty;
            txtPostcode.Text = string.Empty;

            // Every AOCheckBox directly inside the equipment panel is unchecked, which covers both
            // equipment options.
            foreach (var ctrl in pnlEquipmentCheckboxes.Controls)
            {
                var cbox = ctrl as AOCheckBox;
                if (cbox != null)
                    cbox.Checked = false;
            }

            txtCostOfPainting.Text = string.Empty;
            txtCostOfSpareParts.Text = string.Empty;
            txtCostOfWage.Text = string.Empty;

            // Without a file number the previous one stays in the box.
            if (!string.IsNullOrEmpty(filenumber))
            {
                txtFilenumber.Text = filenumber;
            }

            // The radius is reset after the other fields, so it reflects the configured default
            // and not the last request.
            SetDefaultRadius();

            // Focus moves to the manufacturer box only when a file number was supplied.
            if (!string.IsNullOrEmpty(filenumber))
                cboManufacturer.Focus();

            // Clearing Result discards the valuation shown for the previous vehicle.
            Result = null;
        }

        public override void SetDefaultRadius()
        {
            // A positive configured radius is shown as a number. Zero or less shows the localized
            // automatic text, which ReadRadius reads as 0.
            if (ConfigurationInfo.TransactionInfo.DefaultSearchRadius > 0)
            {
                cboRadius.Text = (ConfigurationInfo.TransactionInfo.DefaultSearchRadius).ToString();
            }
            else
            {
                cboRadius.Text = Globals.ResourceHandler.GetString("MainForm_cboRadius_Automatic");
            }
        }

        public override void SetControlValues(bool useRadius)
        {
            // Zero values and a DateTime.MinValue registration are shown as empty fields, so an
            // import without them looks like missing input.
            cboManufacturer.Text        = InputInfo.VehicleInfo.Manufacturer;
            cboType.Text           = InputInfo.VehicleInfo.Type;
            dteFirstRegistration.Value  = (InputInfo.VehicleInfo.FirstRegistration <= DateTime.MinValue)   ? null : new DateTime?(InputInfo.VehicleInfo.FirstRegistration);
            txtMileage.Value            = (InputInfo.VehicleInfo.Mileage > 0)               ? InputInfo.VehicleInfo.Mileage.ToString() : string.Empty;
            txtPower.Value              = (InputInfo.VehicleInfo.Power > 0)                 ? InputInfo.VehicleInfo.Power.ToString() : string.Empty;
            txtVolume.Value             = (InputInfo.VehicleInfo.Volume > 0)                ? InputInfo.VehicleInfo.Volume.ToString() : string.Empty;
            txtPostcode.Text            = InputInfo.VehicleInfo.Postcode;

            // The equipment checkboxes are derived from the imported equipment text.
            ShowEquipment(InputInfo.VehicleInfo.EquipmentText);
            gbxOptions_chxOnlyDealerCars.Checked = InputInfo.OnlyDealerCars;

            // Costs of 0 or less are shown as empty boxes. Their TextChanged events recompute the
            // totals.
            txtCostOfPainting.Text = (InputInfo.VehicleInfo.CostInfo.Painting > 0)  ? InputInfo.VehicleInfo.CostInfo.Painting.ToString() : string.Empty;
            txtCostOfWage.Text = (InputInfo.VehicleInfo.CostInfo.Wage > 0)      ? InputInfo.VehicleInfo.CostInfo.Wage.ToString() : string.Empty;
            txtCostOfSpareParts.Text = (InputInfo.VehicleInfo.CostInfo.SpareParts > 0) ? InputInfo.VehicleInfo.CostInfo.SpareParts.ToString() : string.Empty;

            // The imported radius overrides the current one when useRadius is set or when the
            // IgnoreDefaultRadiusFromImportFile setting is off. A radius of 0 or less writes the
            // text "automatisch", which ReadRadius returns as 0.
            if (useRadius || (!Settings.Default.IgnoreDefaultRadiusFromImportFile))
                 cboRadius.Text = (InputInfo.MaximumRegionalSearchRadius > 0) ? InputInfo.MaximumRegionalSearchRadius.ToString() : "automatisch";
        }

        /// <summary>
        /// Returns the numeric radius. Any non-numeric text, including the automatic entry, yields
        /// 0.
        /// </summary>
        public override int ReadRadius()
        {
            int radius;
            int.TryParse(cboRadius.Text, out radius);
            return radius;            
        }

        #endregion

        #region privateMethods
        /// <summary>
        /// StringUtils decides from the free text whether ABS and the catalytic converter are
        /// present.
        /// </summary>
        private void ShowEquipment(string equipment)
        {
            gbxEquipment_ChkAbs.Checked = StringUtils.IsEquipmentWithAbs(equipment);
            gbxEquipment_ChkCatalystConverter.Checked = StringUtils.IsEquipmentWithCatalystConverter(equipment);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Root table that UpdateUI enables or disables as a whole depending on the form state.
        /// </summary>
        private TableLayoutPanel tlpMainInput;
        private AOGroupBox gbxEquipment;
        /// <summary>
        /// CreateNew walks this panel's controls to uncheck the equipment options.
        /// </summary>
        private TableLayoutPanel pnlEquipmentCheckboxes;
        private AOGroupBox gbxInput;
        private AOLabel gbxInput_lblManufacturer;
        private AOLabel gbxInput_lblType;
        private AOComboBox cboManufacturer;
        private AOComboBox cboType;
        private AOLabel gbxInput_RadiusSearch;
        /// <summary>
        /// Holds either a number or the automatic text. Only a number is treated as a radius.
        /// </summary>
        private AOComboBox cboRadius;
        private AOLabel gbxInput_PostCode;
        private AOTextBox txtPostcode;
        private AOLabel gbxInput_lblVolume;
        private AONumberTextBox txtVolume;
        private AOLabel gbxInput_lblPower;
        private AONumberTextBox txtPower;
        private AOLabel gbxInput_lblMileage;
        private AONumberTextBox txtMileage;
        private AOLabel gbxInput_lblFirstRegistrationDate;
        private AODateSelection dteFirstRegistration;
        private TableLayoutPanel tlpRightInputPanel;
        private AOGroupBox gbxCostOfRepair;
        private TableLayoutPanel tlpCostOfRepairs;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfWage;
        /// <summary>
        /// Read-only. Filled by CalculateCostOfTotalRepairsGross with the net total times (1 +
        /// vat).
        /// </summary>
        internal AONumberTextBox txtCostOfTotalRepairsGross;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairs_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairsGross;
        internal AONumberTextBox txtCostOfWage;
        private AOLabel gbxCostOfRepair_lblCostOfSpareParts_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfWage_Currency;
        /// <summary>
        /// Read-only net sum of wage, painting and spare parts.
        /// </summary>
        internal AONumberTextBox txtCostOfTotalRepairs;
        private AOLabel gbxCostOfRepair_lblCostOfPainting_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairs;
        private AOLabel gbxCostOfRepair_lblCostOfPainting;
        internal AONumberTextBox txtCostOfPainting;
        private AOLabel gbxCostOfRepair_lblCostOfSpareParts;
        internal AONumberTextBox txtCostOfSpareParts;
        private AOGroupBox gbxOptions;
        private TableLayoutPanel tlpRequest;
        /// <summary>
        /// Its state is copied into TransactionInfo.OnlyDealerCars by UpdateUI and set from imports
        /// by SetControlValues.
        /// </summary>
        internal AOCheckBox gbxOptions_chxOnlyDealerCars;
        private AOLabel gbxOptions_lblFileNumber;
        internal AOTextBox txtFilenumber;
        internal AOCheckBox gbxEquipment_ChkCatalystConverter;
        internal AOCheckBox gbxEquipment_ChkAbs;

        /// <summary>
        /// Disposes the components container, if it was created, before the base control's own
        /// cleanup.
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
        /// Lays out three columns: vehicle inputs, equipment, and a right panel with options above
        /// repair costs. The bracketed texts set here are replaced by ChangeLanguage. Layout is
        /// suspended for all panels while they are filled and resumed at the end. It also attaches
        /// the manufacturer TextChanged handler and the cost recalculation handler.
        /// </summary>
        private void InitializeComponent()
        {
            gbxInput_lblManufacturer = new AOLabel();
            gbxInput_lblType = new AOLabel();
            cboManufacturer = new AOComboBox();
            cboType = new AOComboBox();
            gbxInput_lblMileage = new AOLabel();
            txtMileage = new AONumberTextBox();
            gbxInput_lblPower = new AOLabel();
            txtPower = new AONumberTextBox();
            gbxInput_lblVolume = new AOLabel();
            txtVolume = new AONumberTextBox();
            gbxInput_lblFirstRegistrationDate = new AOLabel();
            dteFirstRegistration = new AODateSelection();
            gbxInput_PostCode = new AOLabel();
            txtPostcode = new AOTextBox();
            gbxInput_RadiusSearch = new AOLabel();
            cboRadius = new AOComboBox();
            tlpMainInput = new TableLayoutPanel();
            gbxInput = new AOGroupBox();
            tlpRightInputPanel = new TableLayoutPanel();
            gbxCostOfRepair = new AOGroupBox();
            tlpCostOfRepairs = new TableLayoutPanel();
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency = new AOLabel();
            gbxCostOfRepair_lblCostOfWage = new AOLabel();
            txtCostOfTotalRepairsGross = new AONumberTextBox();
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency = new AOLabel();
            gbxCostOfRepair_lblCostOfTotalRepairsGross = new AOLabel();
            txtCostOfWage = new AONumberTextBox();
            gbxCostOfRepair_lblCostOfSpareParts_Currency = new AOLabel();
            gbxCostOfRepair_lblCostOfWage_Currency = new AOLabel();
            txtCostOfTotalRepairs = new AONumberTextBox();
            gbxCostOfRepair_lblCostOfPainting_Currency = new AOLabel();
            gbxCostOfRepair_lblCostOfTotalRepairs = new AOLabel();
            gbxCostOfRepair_lblCostOfPainting = new AOLabel();
            txtCostOfPainting = new AONumberTextBox();
            gbxCostOfRepair_lblCostOfSpareParts = new AOLabel();
            txtCostOfSpareParts = new AONumberTextBox();
            gbxOptions = new AOGroupBox();
            tlpRequest = new TableLayoutPanel();
            gbxOptions_chxOnlyDealerCars = new AOCheckBox();
            gbxOptions_lblFileNumber = new AOLabel();
            txtFilenumber = new AOTextBox();
            gbxEquipment = new AOGroupBox();
            pnlEquipmentCheckboxes = new TableLayoutPanel();
            gbxEquipment_ChkCatalystConverter = new AOCheckBox();
            gbxEquipment_ChkAbs = new AOCheckBox();
            TableLayoutPanel tplInput = new TableLayoutPanel();
            tplInput.SuspendLayout();
            tlpMainInput.SuspendLayout();
            gbxInput.SuspendLayout();
            tlpRightInputPanel.SuspendLayout();
            gbxCostOfRepair.SuspendLayout();
            tlpCostOfRepairs.SuspendLayout();
            gbxOptions.SuspendLayout();
            tlpRequest.SuspendLayout();
            gbxEquipment.SuspendLayout();
            pnlEquipmentCheckboxes.SuspendLayout();
            SuspendLayout();
            // 
            // tplInput
            // 
            tplInput.ColumnCount = 2;
            tplInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 116F));
            tplInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            tplInput.Controls.Add(gbxInput_lblManufacturer, 0, 0);
            tplInput.Controls.Add(gbxInput_lblType, 0, 1);
            tplInput.Controls.Add(cboManufacturer, 1, 0);
            tplInput.Controls.Add(cboType, 1, 1);
            tplInput.Controls.Add(gbxInput_lblMileage, 0, 2);
            tplInput.Controls.Add(txtMileage, 1, 2);
            tplInput.Controls.Add(gbxInput_lblPower, 0, 3);
            tplInput.Controls.Add(txtPower, 1, 3);
            tplInput.Controls.Add(gbxInput_lblVolume, 0, 4);
            tplInput.Controls.Add(txtVolume, 1, 4);
            tplInput.Controls.Add(gbxInput_lblFirstRegistrationDate, 0, 5);
            tplInput.Controls.Add(dteFirstRegistration, 1, 5);
            tplInput.Controls.Add(gbxInput_PostCode, 0, 6);
            tplInput.Controls.Add(txtPostcode, 1, 6);
            tplInput.Controls.Add(gbxInput_RadiusSearch, 0, 7);
            tplInput.Controls.Add(cboRadius, 1, 7);
            tplInput.Location = new Point(5, 18);
            tplInput.Margin = new Padding(1, 3, 1, 3);
            tplInput.Name = "tplInput";
            tplInput.RowCount = 8;
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tplInput.Size = new Size(290, 197);
            tplInput.TabIndex = 0;
            // 
            // gbxInput_lblManufacturer
            // 
            gbxInput_lblManufacturer.Anchor = AnchorStyles.Left;
            gbxInput_lblManufacturer.AutoSize = true;
            gbxInput_lblManufacturer.Image = null;
            gbxInput_lblManufacturer.Location = new Point(3, 5);
            gbxInput_lblManufacturer.Name = "gbxInput_lblManufacturer";
            gbxInput_lblManufacturer.Prefix = null;
            gbxInput_lblManufacturer.Size = new Size(59, 14);
            gbxInput_lblManufacturer.Suffix = null;
            gbxInput_lblManufacturer.TabIndex = 75;
            gbxInput_lblManufacturer.Text = "[Hersteller]";
            gbxInput_lblManufacturer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbxInput_lblType
            // 
            gbxInput_lblType.Anchor = AnchorStyles.Left;
            gbxInput_lblType.AutoSize = true;
            gbxInput_lblType.Image = null;
            gbxInput_lblType.Location = new Point(3, 29);
            gbxInput_lblType.Name = "gbxInput_lblType";
            gbxInput_lblType.Prefix = null;
            gbxInput_lblType.Size = new Size(30, 14);
            gbxInput_lblType.Suffix = null;
            gbxInput_lblType.TabIndex = 76;
            gbxInput_lblType.Text = "[Typ]";
            gbxInput_lblType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboManufacturer
            // 
            cboManufacturer.Anchor = AnchorStyles.Left;
            cboManufacturer.DisplayMember = "";
            cboManufacturer.ErrorProvider = null;
            cboManufacturer.ItemHeight = 13;
            cboManufacturer.Location = new Point(119, 3);
            cboManufacturer.MaxLength = 32767;
            cboManufacturer.Name = "cboManufacturer";
            cboManufacturer.RightToLeft = RightToLeft.No;
            cboManufacturer.SelectedIndex = -1;
            cboManufacturer.SelectedText = "";
            cboManufacturer.SelectionLength = 0;
            cboManufacturer.SelectionStart = 0;
            cboManufacturer.Size = new Size(120, 24);
            cboManufacturer.Sorted = false;
            cboManufacturer.TabIndex = 1;
            cboManufacturer.ValueMember = "";
            cboManufacturer.TextChanged += cboManufacturer_TextChanged;
            // 
            // cboType
            // 
            cboType.Anchor = AnchorStyles.Left;
            cboType.DisplayMember = "";
            cboType.ErrorProvider = null;
            cboType.ItemHeight = 13;
            cboType.Location = new Point(119, 27);
            cboType.MaxLength = 32767;
            cboType.Name = "cboType";
            cboType.RightToLeft = RightToLeft.No;
            cboType.SelectedIndex = -1;
            cboType.SelectedText = "";
            cboType.SelectionLength = 0;
            cboType.SelectionStart = 0;
            cboType.Size = new Size(120, 24);
            cboType.Sorted = false;
            cboType.TabIndex = 2;
            cboType.ValueMember = "";
            // 
            // gbxInput_lblMileage
            // 
            gbxInput_lblMileage.Anchor = AnchorStyles.Left;
            gbxInput_lblMileage.AutoSize = true;
            gbxInput_lblMileage.Image = null;
            gbxInput_lblMileage.Location = new Point(3, 53);
            gbxInput_lblMileage.Name = "gbxInput_lblMileage";
            gbxInput_lblMileage.Prefix = null;
            gbxInput_lblMileage.Size = new Size(98, 14);
            gbxInput_lblMileage.Suffix = null;
            gbxInput_lblMileage.TabIndex = 80;
            gbxInput_lblMileage.Text = "[Laufleistung (km)]";
            gbxInput_lblMileage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMileage
            // 
            txtMileage.AllowValuesBelowMinimum = false;
            txtMileage.Anchor = AnchorStyles.Left;
            txtMileage.DataObjectClassName = null;
            txtMileage.DataObjectPropertyName = null;
            txtMileage.ErrorProvider = null;
            txtMileage.Increment = 10000D;
            txtMileage.InputValidationRegularExpression = null;
            txtMileage.Location = new Point(119, 51);
            txtMileage.MaxLength = 10;
            txtMileage.Name = "txtMileage";
            txtMileage.NumberType = NumberTypeEnum.Integer;
            txtMileage.RightToLeft = RightToLeft.No;
            txtMileage.SelectedText = "";
            txtMileage.SelectionLength = 0;
            txtMileage.SelectionStart = 0;
            txtMileage.Size = new Size(120, 24);
            txtMileage.StartNumber = 0L;
            txtMileage.TabIndex = 3;
            txtMileage.Text = "0";
            txtMileage.ValueType = ValueTypeEnum.Optional;
            // 
            // gbxInput_lblPower
            // 
            gbxInput_lblPower.Anchor = AnchorStyles.Left;
            gbxInput_lblPower.AutoSize = true;
            gbxInput_lblPower.Image = null;
            gbxInput_lblPower.Location = new Point(3, 77);
            gbxInput_lblPower.Name = "gbxInput_lblPower";
            gbxInput_lblPower.Prefix = null;
            gbxInput_lblPower.Size = new Size(79, 14);
            gbxInput_lblPower.Suffix = null;
            gbxInput_lblPower.TabIndex = 81;
            gbxInput_lblPower.Text = "[Leistung (kw)]";
            gbxInput_lblPower.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPower
            // 
            txtPower.AllowValuesBelowMinimum = false;
            txtPower.Anchor = AnchorStyles.Left;
            txtPower.DataObjectClassName = null;
            txtPower.DataObjectPropertyName = null;
            txtPower.ErrorProvider = null;
            txtPower.Increment = 10D;
            txtPower.InputValidationRegularExpression = null;
            txtPower.Location = new Point(119, 75);
            txtPower.MaxLength = 10;
            txtPower.Name = "txtPower";
            txtPower.NumberType = NumberTypeEnum.Integer;
            txtPower.RightToLeft = RightToLeft.No;
            txtPower.SelectedText = "";
            txtPower.SelectionLength = 0;
            txtPower.SelectionStart = 0;
            txtPower.Size = new Size(120, 24);
            txtPower.StartNumber = 0L;
            txtPower.TabIndex = 4;
            txtPower.Text = "0";
            txtPower.ValueType = ValueTypeEnum.Optional;
            // 
            // gbxInput_lblVolume
            // 
            gbxInput_lblVolume.Anchor = AnchorStyles.Left;
            gbxInput_lblVolume.AutoSize = true;
            gbxInput_lblVolume.Image = null;
            gbxInput_lblVolume.Location = new Point(3, 101);
            gbxInput_lblVolume.Name = "gbxInput_lblVolume";
            gbxInput_lblVolume.Prefix = null;
            gbxInput_lblVolume.Size = new Size(88, 14);
            gbxInput_lblVolume.Suffix = null;
            gbxInput_lblVolume.TabIndex = 98;
            gbxInput_lblVolume.Text = "[Hubraum (ccm)]";
            gbxInput_lblVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtVolume
            // 
            txtVolume.AllowValuesBelowMinimum = false;
            txtVolume.Anchor = AnchorStyles.Left;
            txtVolume.DataObjectClassName = null;
            txtVolume.DataObjectPropertyName = null;
            txtVolume.ErrorProvider = null;
            txtVolume.Increment = 100D;
            txtVolume.InputValidationRegularExpression = null;
            txtVolume.Location = new Point(119, 99);
            txtVolume.MaxLength = 10;
            txtVolume.Name = "txtVolume";
            txtVolume.NumberType = NumberTypeEnum.Integer;
            txtVolume.RightToLeft = RightToLeft.No;
            txtVolume.SelectedText = "";
            txtVolume.SelectionLength = 0;
            txtVolume.SelectionStart = 0;
            txtVolume.Size = new Size(120, 24);
            txtVolume.StartNumber = 0L;
            txtVolume.TabIndex = 5;
            txtVolume.Text = "0";
            txtVolume.ValueType = ValueTypeEnum.Optional;
            // 
            // gbxInput_lblFirstRegistrationDate
            // 
            gbxInput_lblFirstRegistrationDate.Anchor = AnchorStyles.Left;
            gbxInput_lblFirstRegistrationDate.AutoSize = true;
            gbxInput_lblFirstRegistrationDate.Image = null;
            gbxInput_lblFirstRegistrationDate.Location = new Point(3, 125);
            gbxInput_lblFirstRegistrationDate.Name = "gbxInput_lblFirstRegistrationDate";
            gbxInput_lblFirstRegistrationDate.Prefix = null;
            gbxInput_lblFirstRegistrationDate.Size = new Size(79, 14);
            gbxInput_lblFirstRegistrationDate.Suffix = null;
            gbxInput_lblFirstRegistrationDate.TabIndex = 78;
            gbxInput_lblFirstRegistrationDate.Text = "[Erstzulassung]";
            gbxInput_lblFirstRegistrationDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dteFirstRegistration
            // 
            dteFirstRegistration.Anchor = AnchorStyles.Left;
            dteFirstRegistration.DataObjectClassName = null;
            dteFirstRegistration.DataObjectPropertyName = null;
            dteFirstRegistration.Date = new DateTime(0L);
            dteFirstRegistration.InputValidationRegularExpression = null;
            dteFirstRegistration.Location = new Point(119, 123);
            dteFirstRegistration.Margin = new Padding(0);
            dteFirstRegistration.Name = "dteFirstRegistration";
            dteFirstRegistration.RightToLeft = RightToLeft.No;
            dteFirstRegistration.SetEmptyDayToDefault = true;
            dteFirstRegistration.ShowDay = false;
            dteFirstRegistration.Size = new Size(120, 24);
            dteFirstRegistration.TabIndex = 6;
            dteFirstRegistration.YearNormalization = YearNormalization.CurrentCenturyNoFutureDate;
            // 
            // gbxInput_PostCode
            // 
            gbxInput_PostCode.Anchor = AnchorStyles.Left;
            gbxInput_PostCode.AutoSize = true;
            gbxInput_PostCode.Image = null;
            gbxInput_PostCode.Location = new Point(3, 149);
            gbxInput_PostCode.Name = "gbxInput_PostCode";
            gbxInput_PostCode.Prefix = null;
            gbxInput_PostCode.Size = new Size(30, 14);
            gbxInput_PostCode.Suffix = null;
            gbxInput_PostCode.TabIndex = 89;
            gbxInput_PostCode.Text = "[PLZ]";
            gbxInput_PostCode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPostcode
            // 
            txtPostcode.Anchor = AnchorStyles.Left;
            txtPostcode.ErrorProvider = null;
            txtPostcode.Lines = new string[0];
            txtPostcode.Location = new Point(119, 147);
            txtPostcode.MaxLength = 10;
            txtPostcode.Name = "txtPostcode";
            txtPostcode.ReadOnly = false;
            txtPostcode.RightToLeft = RightToLeft.No;
            txtPostcode.SelectedText = "";
            txtPostcode.SelectionLength = 0;
            txtPostcode.SelectionStart = 0;
            txtPostcode.Size = new Size(120, 24);
            txtPostcode.TabIndex = 7;
            txtPostcode.ValueType = ValueTypeEnum.Optional;
            // 
            // gbxInput_RadiusSearch
            // 
            gbxInput_RadiusSearch.Anchor = AnchorStyles.Left;
            gbxInput_RadiusSearch.AutoSize = true;
            gbxInput_RadiusSearch.Image = null;
            gbxInput_RadiusSearch.ImageAlign = ContentAlignment.MiddleLeft;
            gbxInput_RadiusSearch.Location = new Point(3, 175);
            gbxInput_RadiusSearch.Name = "gbxInput_RadiusSearch";
            gbxInput_RadiusSearch.Prefix = null;
            gbxInput_RadiusSearch.Size = new Size(80, 14);
            gbxInput_RadiusSearch.Suffix = null;
            gbxInput_RadiusSearch.TabIndex = 99;
            gbxInput_RadiusSearch.Text = "[Umkreissuche]";
            gbxInput_RadiusSearch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboRadius
            // 
            cboRadius.Anchor = AnchorStyles.Left;
            cboRadius.DisplayMember = "";
            cboRadius.ErrorProvider = null;
            cboRadius.ItemHeight = 13;
            cboRadius.Location = new Point(119, 171);
            cboRadius.MaxLength = 100;
            cboRadius.Name = "cboRadius";
            cboRadius.RightToLeft = RightToLeft.No;
            cboRadius.SelectedIndex = -1;
            cboRadius.SelectedText = "";
            cboRadius.SelectionLength = 0;
            cboRadius.SelectionStart = 0;
            cboRadius.Size = new Size(120, 24);
            cboRadius.Sorted = false;
            cboRadius.TabIndex = 8;
            cboRadius.ValueMember = "";
            // 
            // tlpMainInput
            // 
            tlpMainInput.ColumnCount = 3;
            tlpMainInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 309F));
            tlpMainInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 288F));
            tlpMainInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 288F));
            tlpMainInput.Controls.Add(gbxInput, 0, 0);
            tlpMainInput.Controls.Add(tlpRightInputPanel, 2, 0);
            tlpMainInput.Controls.Add(gbxEquipment, 1, 0);
            tlpMainInput.Location = new Point(0, 0);
            tlpMainInput.Margin = new Padding(0);
            tlpMainInput.Name = "tlpMainInput";
            tlpMainInput.RowCount = 2;
            tlpMainInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 221F));
            tlpMainInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMainInput.Size = new Size(1091, 226);
            tlpMainInput.TabIndex = 4;
            // 
            // gbxInput
            // 
            gbxInput.Controls.Add(tplInput);
            gbxInput.Location = new Point(3, 3);
            gbxInput.Margin = new Padding(3, 3, 1, 1);
            gbxInput.Name = "gbxInput";
            gbxInput.Size = new Size(301, 215);
            gbxInput.TabIndex = 0;
            gbxInput.Text = "[Eingaben]";
            // 
            // tlpRightInputPanel
            // 
            tlpRightInputPanel.ColumnCount = 1;
            tlpRightInputPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRightInputPanel.Controls.Add(gbxCostOfRepair, 0, 1);
            tlpRightInputPanel.Controls.Add(gbxOptions, 0, 0);
            tlpRightInputPanel.Location = new Point(597, 3);
            tlpRightInputPanel.Margin = new Padding(0, 3, 0, 0);
            tlpRightInputPanel.Name = "tlpRightInputPanel";
            tlpRightInputPanel.RowCount = 2;
            tlpRightInputPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tlpRightInputPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
            tlpRightInputPanel.Size = new Size(223, 215);
            tlpRightInputPanel.TabIndex = 16;
            // 
            // gbxCostOfRepair
            // 
            gbxCostOfRepair.Controls.Add(tlpCostOfRepairs);
            gbxCostOfRepair.Location = new Point(1, 70);
            gbxCostOfRepair.Margin = new Padding(1, 0, 0, 0);
            gbxCostOfRepair.Name = "gbxCostOfRepair";
            gbxCostOfRepair.Size = new Size(217, 145);
            gbxCostOfRepair.TabIndex = 91;
            gbxCostOfRepair.Text = "[Reparaturkosten]";
            gbxCostOfRepair.TextChanged += CostOfRepairs_TextChanged;
            // 
            // tlpCostOfRepairs
            // 
            tlpCostOfRepairs.ColumnCount = 3;
            tlpCostOfRepairs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
            tlpCostOfRepairs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tlpCostOfRepairs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency, 2, 4);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfWage, 0, 0);
            tlpCostOfRepairs.Controls.Add(txtCostOfTotalRepairsGross, 1, 4);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfTotalRepairs_Currency, 2, 3);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfTotalRepairsGross, 0, 4);
            tlpCostOfRepairs.Controls.Add(txtCostOfWage, 1, 0);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfSpareParts_Currency, 2, 2);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfWage_Currency, 2, 0);
            tlpCostOfRepairs.Controls.Add(txtCostOfTotalRepairs, 1, 3);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfPainting_Currency, 2, 1);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfTotalRepairs, 0, 3);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfPainting, 0, 1);
            tlpCostOfRepairs.Controls.Add(txtCostOfPainting, 1, 1);
            tlpCostOfRepairs.Controls.Add(gbxCostOfRepair_lblCostOfSpareParts, 0, 2);
            tlpCostOfRepairs.Controls.Add(txtCostOfSpareParts, 1, 2);
            tlpCostOfRepairs.Location = new Point(4, 14);
            tlpCostOfRepairs.Name = "tlpCostOfRepairs";
            tlpCostOfRepairs.RowCount = 5;
            tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpCostOfRepairs.Size = new Size(212, 123);
            tlpCostOfRepairs.TabIndex = 2;
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency
            // 
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Image = null;
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Location = new Point(179, 102);
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Name = "gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency";
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Prefix = null;
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Size = new Size(30, 14);
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Suffix = null;
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.TabIndex = 105;
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Text = "[EUR]";
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfWage
            // 
            gbxCostOfRepair_lblCostOfWage.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfWage.AutoSize = true;
            gbxCostOfRepair_lblCostOfWage.Image = null;
            gbxCostOfRepair_lblCostOfWage.Location = new Point(3, 5);
            gbxCostOfRepair_lblCostOfWage.Name = "gbxCostOfRepair_lblCostOfWage";
            gbxCostOfRepair_lblCostOfWage.Prefix = null;
            gbxCostOfRepair_lblCostOfWage.Size = new Size(36, 14);
            gbxCostOfRepair_lblCostOfWage.Suffix = null;
            gbxCostOfRepair_lblCostOfWage.TabIndex = 93;
            gbxCostOfRepair_lblCostOfWage.Text = "[Lohn]";
            gbxCostOfRepair_lblCostOfWage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCostOfTotalRepairsGross
            // 
            txtCostOfTotalRepairsGross.Anchor = AnchorStyles.Left;
            txtCostOfTotalRepairsGross.DataObjectClassName = null;
            txtCostOfTotalRepairsGross.DataObjectPropertyName = null;
            txtCostOfTotalRepairsGross.ErrorProvider = null;
            txtCostOfTotalRepairsGross.Increment = 1D;
            txtCostOfTotalRepairsGross.InputValidationRegularExpression = null;
            txtCostOfTotalRepairsGross.Location = new Point(95, 99);
            txtCostOfTotalRepairsGross.Margin = new Padding(3, 3, 1, 3);
            txtCostOfTotalRepairsGross.MaxLength = 32767;
            txtCostOfTotalRepairsGross.Name = "txtCostOfTotalRepairsGross";
            txtCostOfTotalRepairsGross.ReadOnly = true;
            txtCostOfTotalRepairsGross.SelectedText = "";
            txtCostOfTotalRepairsGross.SelectionLength = 0;
            txtCostOfTotalRepairsGross.SelectionStart = 0;
            txtCostOfTotalRepairsGross.Size = new Size(64, 24);
            txtCostOfTotalRepairsGross.StartNumber = 0L;
            txtCostOfTotalRepairsGross.TabIndex = 36;
            txtCostOfTotalRepairsGross.Text = "0";
            txtCostOfTotalRepairsGross.TextChanged += CostOfRepairs_TextChanged;
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairs_Currency
            // 
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Image = null;
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Location = new Point(179, 77);
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Name = "gbxCostOfRepair_lblCostOfTotalRepairs_Currency";
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Prefix = null;
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Size = new Size(30, 14);
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Suffix = null;
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.TabIndex = 104;
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Text = "[EUR]";
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairsGross
            // 
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfTotalRepairsGross.AutoSize = true;
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Image = null;
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Location = new Point(3, 102);
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Name = "gbxCostOfRepair_lblCostOfTotalRepairsGross";
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Prefix = null;
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Size = new Size(90, 14);
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Suffix = null;
            gbxCostOfRepair_lblCostOfTotalRepairsGross.TabIndex = 100;
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Text = "[Gesamt (brutto)]";
            gbxCostOfRepair_lblCostOfTotalRepairsGross.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCostOfWage
            // 
            txtCostOfWage.AllowValuesBelowMinimum = false;
            txtCostOfWage.Anchor = AnchorStyles.Left;
            txtCostOfWage.DataObjectClassName = null;
            txtCostOfWage.DataObjectPropertyName = null;
            txtCostOfWage.ErrorProvider = null;
            txtCostOfWage.Increment = 100D;
            txtCostOfWage.InputValidationRegularExpression = null;
            txtCostOfWage.Location = new Point(95, 3);
            txtCostOfWage.Margin = new Padding(3, 3, 1, 3);
            txtCostOfWage.MaxLength = 10;
            txtCostOfWage.Name = "txtCostOfWage";
            txtCostOfWage.SelectedText = "";
            txtCostOfWage.SelectionLength = 0;
            txtCostOfWage.SelectionStart = 0;
            txtCostOfWage.Size = new Size(64, 24);
            txtCostOfWage.StartNumber = 0L;
            txtCostOfWage.TabIndex = 32;
            txtCostOfWage.Text = "0";
            txtCostOfWage.TextChanged += CostOfRepairs_TextChanged;
            // 
            // gbxCostOfRepair_lblCostOfSpareParts_Currency
            // 
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Image = null;
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Location = new Point(179, 53);
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Name = "gbxCostOfRepair_lblCostOfSpareParts_Currency";
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Prefix = null;
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Size = new Size(30, 14);
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Suffix = null;
            gbxCostOfRepair_lblCostOfSpareParts_Currency.TabIndex = 103;
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Text = "[EUR]";
            gbxCostOfRepair_lblCostOfSpareParts_Currency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfWage_Currency
            // 
            gbxCostOfRepair_lblCostOfWage_Currency.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfWage_Currency.Image = null;
            gbxCostOfRepair_lblCostOfWage_Currency.Location = new Point(179, 5);
            gbxCostOfRepair_lblCostOfWage_Currency.Name = "gbxCostOfRepair_lblCostOfWage_Currency";
            gbxCostOfRepair_lblCostOfWage_Currency.Prefix = null;
            gbxCostOfRepair_lblCostOfWage_Currency.Size = new Size(30, 14);
            gbxCostOfRepair_lblCostOfWage_Currency.Suffix = null;
            gbxCostOfRepair_lblCostOfWage_Currency.TabIndex = 101;
            gbxCostOfRepair_lblCostOfWage_Currency.Text = "[EUR]";
            gbxCostOfRepair_lblCostOfWage_Currency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCostOfTotalRepairs
            // 
            txtCostOfTotalRepairs.Anchor = AnchorStyles.Left;
            txtCostOfTotalRepairs.DataObjectClassName = null;
            txtCostOfTotalRepairs.DataObjectPropertyName = null;
            txtCostOfTotalRepairs.ErrorProvider = null;
            txtCostOfTotalRepairs.Increment = 1D;
            txtCostOfTotalRepairs.InputValidationRegularExpression = null;
            txtCostOfTotalRepairs.Location = new Point(95, 75);
            txtCostOfTotalRepairs.Margin = new Padding(3, 3, 1, 3);
            txtCostOfTotalRepairs.MaxLength = 32767;
            txtCostOfTotalRepairs.Name = "txtCostOfTotalRepairs";
            txtCostOfTotalRepairs.ReadOnly = true;
            txtCostOfTotalRepairs.SelectedText = "";
            txtCostOfTotalRepairs.SelectionLength = 0;
            txtCostOfTotalRepairs.SelectionStart = 0;
            txtCostOfTotalRepairs.Size = new Size(64, 24);
            txtCostOfTotalRepairs.StartNumber = 0L;
            txtCostOfTotalRepairs.TabIndex = 35;
            txtCostOfTotalRepairs.Text = "0";
            txtCostOfTotalRepairs.TextChanged += CostOfRepairs_TextChanged;
            // 
            // gbxCostOfRepair_lblCostOfPainting_Currency
            // 
            gbxCostOfRepair_lblCostOfPainting_Currency.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfPainting_Currency.Image = null;
            gbxCostOfRepair_lblCostOfPainting_Currency.Location = new Point(179, 29);
            gbxCostOfRepair_lblCostOfPainting_Currency.Name = "gbxCostOfRepair_lblCostOfPainting_Currency";
            gbxCostOfRepair_lblCostOfPainting_Currency.Prefix = null;
            gbxCostOfRepair_lblCostOfPainting_Currency.Size = new Size(30, 14);
            gbxCostOfRepair_lblCostOfPainting_Currency.Suffix = null;
            gbxCostOfRepair_lblCostOfPainting_Currency.TabIndex = 102;
            gbxCostOfRepair_lblCostOfPainting_Currency.Text = "[EUR]";
            gbxCostOfRepair_lblCostOfPainting_Currency.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairs
            // 
            gbxCostOfRepair_lblCostOfTotalRepairs.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfTotalRepairs.AutoSize = true;
            gbxCostOfRepair_lblCostOfTotalRepairs.Image = null;
            gbxCostOfRepair_lblCostOfTotalRepairs.Location = new Point(3, 77);
            gbxCostOfRepair_lblCostOfTotalRepairs.Name = "gbxCostOfRepair_lblCostOfTotalRepairs";
            gbxCostOfRepair_lblCostOfTotalRepairs.Prefix = null;
            gbxCostOfRepair_lblCostOfTotalRepairs.Size = new Size(49, 14);
            gbxCostOfRepair_lblCostOfTotalRepairs.Suffix = null;
            gbxCostOfRepair_lblCostOfTotalRepairs.TabIndex = 98;
            gbxCostOfRepair_lblCostOfTotalRepairs.Text = "[Gesamt]";
            gbxCostOfRepair_lblCostOfTotalRepairs.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfPainting
            // 
            gbxCostOfRepair_lblCostOfPainting.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfPainting.AutoSize = true;
            gbxCostOfRepair_lblCostOfPainting.Image = null;
            gbxCostOfRepair_lblCostOfPainting.Location = new Point(3, 29);
            gbxCostOfRepair_lblCostOfPainting.Name = "gbxCostOfRepair_lblCostOfPainting";
            gbxCostOfRepair_lblCostOfPainting.Prefix = null;
            gbxCostOfRepair_lblCostOfPainting.Size = new Size(65, 14);
            gbxCostOfRepair_lblCostOfPainting.Suffix = null;
            gbxCostOfRepair_lblCostOfPainting.TabIndex = 95;
            gbxCostOfRepair_lblCostOfPainting.Text = "[Lackierung]";
            gbxCostOfRepair_lblCostOfPainting.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCostOfPainting
            // 
            txtCostOfPainting.AllowValuesBelowMinimum = false;
            txtCostOfPainting.Anchor = AnchorStyles.Left;
            txtCostOfPainting.DataObjectClassName = null;
            txtCostOfPainting.DataObjectPropertyName = null;
            txtCostOfPainting.ErrorProvider = null;
            txtCostOfPainting.Increment = 100D;
            txtCostOfPainting.InputValidationRegularExpression = null;
            txtCostOfPainting.Location = new Point(95, 27);
            txtCostOfPainting.Margin = new Padding(3, 3, 1, 3);
            txtCostOfPainting.MaxLength = 10;
            txtCostOfPainting.Name = "txtCostOfPainting";
            txtCostOfPainting.SelectedText = "";
            txtCostOfPainting.SelectionLength = 0;
            txtCostOfPainting.SelectionStart = 0;
            txtCostOfPainting.Size = new Size(64, 24);
            txtCostOfPainting.StartNumber = 0L;
            txtCostOfPainting.TabIndex = 33;
            txtCostOfPainting.Text = "0";
            txtCostOfPainting.TextChanged += CostOfRepairs_TextChanged;
            // 
            // gbxCostOfRepair_lblCostOfSpareParts
            // 
            gbxCostOfRepair_lblCostOfSpareParts.Anchor = AnchorStyles.Left;
            gbxCostOfRepair_lblCostOfSpareParts.AutoSize = true;
            gbxCostOfRepair_lblCostOfSpareParts.Image = null;
            gbxCostOfRepair_lblCostOfSpareParts.Location = new Point(3, 53);
            gbxCostOfRepair_lblCostOfSpareParts.Name = "gbxCostOfRepair_lblCostOfSpareParts";
            gbxCostOfRepair_lblCostOfSpareParts.Prefix = null;
            gbxCostOfRepair_lblCostOfSpareParts.Size = new Size(62, 14);
            gbxCostOfRepair_lblCostOfSpareParts.Suffix = null;
            gbxCostOfRepair_lblCostOfSpareParts.TabIndex = 97;
            gbxCostOfRepair_lblCostOfSpareParts.Text = "[Ersatzteile]";
            gbxCostOfRepair_lblCostOfSpareParts.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCostOfSpareParts
            // 
            txtCostOfSpareParts.AllowValuesBelowMinimum = false;
            txtCostOfSpareParts.Anchor = AnchorStyles.Left;
            txtCostOfSpareParts.DataObjectClassName = null;
            txtCostOfSpareParts.DataObjectPropertyName = null;
            txtCostOfSpareParts.ErrorProvider = null;
            txtCostOfSpareParts.Increment = 100D;
            txtCostOfSpareParts.InputValidationRegularExpression = null;
            txtCostOfSpareParts.Location = new Point(95, 51);
            txtCostOfSpareParts.Margin = new Padding(3, 3, 1, 3);
            txtCostOfSpareParts.MaxLength = 10;
            txtCostOfSpareParts.Name = "txtCostOfSpareParts";
            txtCostOfSpareParts.SelectedText = "";
            txtCostOfSpareParts.SelectionLength = 0;
            txtCostOfSpareParts.SelectionStart = 0;
            txtCostOfSpareParts.Size = new Size(64, 24);
            txtCostOfSpareParts.StartNumber = 0L;
            txtCostOfSpareParts.TabIndex = 34;
            txtCostOfSpareParts.Text = "0";
            txtCostOfSpareParts.TextChanged += CostOfRepairs_TextChanged;
            // 
            // gbxOptions
            // 
            gbxOptions.Controls.Add(tlpRequest);
            gbxOptions.Location = new Point(1, 0);
            gbxOptions.Margin = new Padding(1, 0, 0, 0);
            gbxOptions.Name = "gbxOptions";
            gbxOptions.Size = new Size(217, 69);
            gbxOptions.TabIndex = 16;
            gbxOptions.Text = "[Vorgang]";
            // 
            // tlpRequest
            // 
            tlpRequest.ColumnCount = 2;
            tlpRequest.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tlpRequest.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 162F));
            tlpRequest.Controls.Add(gbxOptions_chxOnlyDealerCars, 0, 1);
            tlpRequest.Controls.Add(gbxOptions_lblFileNumber, 0, 0);
            tlpRequest.Controls.Add(txtFilenumber, 1, 0);
            tlpRequest.Location = new Point(5, 14);
            tlpRequest.Name = "tlpRequest";
            tlpRequest.RowCount = 2;
            tlpRequest.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpRequest.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpRequest.Size = new Size(207, 49);
            tlpRequest.TabIndex = 95;
            // 
            // gbxOptions_chxOnlyDealerCars
            // 
            gbxOptions_chxOnlyDealerCars.AutoSize = true;
            gbxOptions_chxOnlyDealerCars.CaptionLabel = gbxOptions_chxOnlyDealerCars;
            tlpRequest.SetColumnSpan(gbxOptions_chxOnlyDealerCars, 2);
            gbxOptions_chxOnlyDealerCars.DataObjectClassName = null;
            gbxOptions_chxOnlyDealerCars.DataObjectPropertyName = null;
            gbxOptions_chxOnlyDealerCars.InputValidationRegularExpression = null;
            gbxOptions_chxOnlyDealerCars.Location = new Point(3, 27);
            gbxOptions_chxOnlyDealerCars.Name = "gbxOptions_chxOnlyDealerCars";
            gbxOptions_chxOnlyDealerCars.Size = new Size(144, 19);
            gbxOptions_chxOnlyDealerCars.TabIndex = 43;
            gbxOptions_chxOnlyDealerCars.Text = "[Nur Händlerfahrzeuge]";
            // 
            // gbxOptions_lblFileNumber
            // 
            gbxOptions_lblFileNumber.Anchor = AnchorStyles.Left;
            gbxOptions_lblFileNumber.AutoSize = true;
            gbxOptions_lblFileNumber.Image = null;
            gbxOptions_lblFileNumber.Location = new Point(3, 5);
            gbxOptions_lblFileNumber.Name = "gbxOptions_lblFileNumber";
            gbxOptions_lblFileNumber.Prefix = null;
            gbxOptions_lblFileNumber.Size = new Size(76, 14);
            gbxOptions_lblFileNumber.Suffix = null;
            gbxOptions_lblFileNumber.TabIndex = 92;
            gbxOptions_lblFileNumber.Text = "[Aktenzeichen]";
            gbxOptions_lblFileNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtFilenumber
            // 
            txtFilenumber.ErrorProvider = null;
            txtFilenumber.Lines = new string[0];
            txtFilenumber.Location = new Point(93, 3);
            txtFilenumber.MaxLength = 50;
            txtFilenumber.Name = "txtFilenumber";
            txtFilenumber.ReadOnly = false;
            txtFilenumber.SelectedText = "";
            txtFilenumber.SelectionLength = 0;
            txtFilenumber.SelectionStart = 0;
            txtFilenumber.Size = new Size(87, 24);
            txtFilenumber.TabIndex = 37;
            // 
            // gbxEquipment
            // 
            gbxEquipment.Controls.Add(pnlEquipmentCheckboxes);
            gbxEquipment.Dock = DockStyle.Fill;
            gbxEquipment.Location = new Point(309, 3);
            gbxEquipment.Margin = new Padding(0, 3, 3, 3);
            gbxEquipment.Name = "gbxEquipment";
            gbxEquipment.Size = new Size(285, 215);
            gbxEquipment.TabIndex = 15;
            gbxEquipment.Text = "[Ausstattung]";
            // 
            // pnlEquipmentCheckboxes
            // 
            pnlEquipmentCheckboxes.ColumnCount = 1;
            pnlEquipmentCheckboxes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 275F));
            pnlEquipmentCheckboxes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            pnlEquipmentCheckboxes.Controls.Add(gbxEquipment_ChkCatalystConverter, 0, 0);
            pnlEquipmentCheckboxes.Controls.Add(gbxEquipment_ChkAbs, 0, 0);
            pnlEquipmentCheckboxes.Location = new Point(5, 18);
            pnlEquipmentCheckboxes.Margin = new Padding(1, 3, 0, 3);
            pnlEquipmentCheckboxes.Name = "pnlEquipmentCheckboxes";
            pnlEquipmentCheckboxes.RowCount = 1;
            pnlEquipmentCheckboxes.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            pnlEquipmentCheckboxes.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            pnlEquipmentCheckboxes.Size = new Size(275, 174);
            pnlEquipmentCheckboxes.TabIndex = 1;
            // 
            // gbxEquipment_ChkCatalystConverter
            // 
            gbxEquipment_ChkCatalystConverter.AutoSize = true;
            gbxEquipment_ChkCatalystConverter.CaptionLabel = gbxEquipment_ChkCatalystConverter;
            gbxEquipment_ChkCatalystConverter.DataObjectClassName = null;
            gbxEquipment_ChkCatalystConverter.DataObjectPropertyName = null;
            gbxEquipment_ChkCatalystConverter.InputValidationRegularExpression = null;
            gbxEquipment_ChkCatalystConverter.Location = new Point(3, 3);
            gbxEquipment_ChkCatalystConverter.Name = "gbxEquipment_ChkCatalystConverter";
            gbxEquipment_ChkCatalystConverter.Size = new Size(91, 18);
            gbxEquipment_ChkCatalystConverter.TabIndex = 10;
            gbxEquipment_ChkCatalystConverter.Text = "[Katalysator]";
            // 
            // gbxEquipment_ChkAbs
            // 
            gbxEquipment_ChkAbs.AutoSize = true;
            gbxEquipment_ChkAbs.CaptionLabel = gbxEquipment_ChkAbs;
            gbxEquipment_ChkAbs.DataObjectClassName = null;
            gbxEquipment_ChkAbs.DataObjectPropertyName = null;
            gbxEquipment_ChkAbs.InputValidationRegularExpression = null;
            gbxEquipment_ChkAbs.Location = new Point(3, 27);
            gbxEquipment_ChkAbs.Name = "gbxEquipment_ChkAbs";
            gbxEquipment_ChkAbs.Size = new Size(128, 18);
            gbxEquipment_ChkAbs.TabIndex = 9;
            gbxEquipment_ChkAbs.Text = "[Antiblockiersystem]";
            // 
            // KradInput
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMainInput);
            Margin = new Padding(0);
            Name = "KradInput";
            Size = new Size(1008, 226);
            tplInput.ResumeLayout(false);
            tplInput.PerformLayout();
            tlpMainInput.ResumeLayout(false);
            gbxInput.ResumeLayout(false);
            tlpRightInputPanel.ResumeLayout(false);
            gbxCostOfRepair.ResumeLayout(false);
            tlpCostOfRepairs.ResumeLayout(false);
            tlpCostOfRepairs.PerformLayout();
            gbxOptions.ResumeLayout(false);
            tlpRequest.ResumeLayout(false);
            tlpRequest.PerformLayout();
            gbxEquipment.ResumeLayout(false);
            pnlEquipmentCheckboxes.ResumeLayout(false);
            pnlEquipmentCheckboxes.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
