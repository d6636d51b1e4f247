/*
 * Provides the truck input panel. It collects vehicle data, a search radius, a postcode and
 * optional repair costs, then packs them into a VehicleInfo for the valuation. Body types come
 * from a market overview. Editing any input that affects that overview empties the body-type list.
 * The load button is enabled only after SetInputErrors has found all of those inputs valid.
 * ShowBodyTypes then fills the list from MarketOverview. At least two vehicles must be covered by
 * the checked body types before the form counts as valid. The net and gross repair totals are
 * recomputed on each cost edit, using the VAT rate that MakeCountryWiseSettings reads for the data
 * model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AlneTia.Common.NullableTypes;
using AlneTia.Controls;
using AlneTia.Forms;
using AlneTia.VALUEpilot.Pro.Model;
using VehicleType = AlneTia.VALUEpilot.Pro.Model.VehicleType;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls
{
    public class TruckInput : InputControlBase
    {
        /// <summary>
        /// Market overview result that ShowBodyTypes reads. The load-button handler sets it to null
        /// before a new overview is requested.
        /// </summary>
        protected internal MarketOverviewResponseInfo MarketOverview;
        /// <summary>
        /// Country code for the current data model, set by MakeCountryWiseSettings and passed into
        /// every VehicleInfo built by ReadVehicleInfo. It stays null until that method has run.
        /// </summary>
        private string country;
        /// <summary>
        /// VAT rate used for the gross repair total. It is 0 until MakeCountryWiseSettings runs, so
        /// until then the gross total equals the net total.
        /// </summary>
        private decimal vat;
        /// <summary>
        /// Result of the last field validation in SetInputErrors, excluding the body-type check. It
        /// gates both the load button's Enabled state and its click handler.
        /// </summary>
        private bool IsLoadBodyTypesValid;

        private System.ComponentModel.IContainer components;
        private AOGroupBox gbxInput;
        private TableLayoutPanel tlpRightInputPanel;
        private AOGroupBox gbxOptions;
        private TableLayoutPanel tlpRequest;
        internal AOCheckBox gbxOptions_chxOnlyDealerCars;
        private AOLabel gbxOptions_lblFileNumber;
        internal AOTextBox txtFilenumber;
        private TableLayoutPanel tlpMainInput;
        private AOGroupBox gbxBody;
        private AOGroupBox gbxCostOfRepair;
        private TableLayoutPanel tlpCostOfRepairs;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfWage;
        internal AONumberTextBox txtCostOfTotalRepairsGross;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairs_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairsGross;
        internal AONumberTextBox txtCostOfWage;
        private AOLabel gbxCostOfRepair_lblCostOfSpareParts_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfWage_Currency;
        internal AONumberTextBox txtCostOfTotalRepairs;
        private AOLabel gbxCostOfRepair_lblCostOfPainting_Currency;
        private AOLabel gbxCostOfRepair_lblCostOfTotalRepairs;
        private AOLabel gbxCostOfRepair_lblCostOfPainting;
        internal AONumberTextBox txtCostOfPainting;
        private AOLabel gbxCostOfRepair_lblCostOfSpareParts;
        internal AONumberTextBox txtCostOfSpareParts;
        private AOLabel gbxInput_lblManufacturer;
        private AOLabel gbxInput_lblType;
        private AOComboBox cboManufacturer;
        private AOComboBox cboType;
        private AOLabel gbxInput_lblFirstRegistrationDate;
        private AOLabel gbxInput_lblGearType;
        private AOComboBox cboGearType;
        private AOLabel gbxInput_lblMileage;
        private AONumberTextBox txtMileage;
        private AOLabel gbxInput_lblPower;
        private AONumberTextBox txtPower;
        private AOLabel gbxInput_PostCode;
        private AOTextBox txtPostcode;
        private AOLabel gbxInput_RadiusSearch;
        private AOComboBox cboRadius;
        private AODateSelection dteFirstRegistration;
        private AOButton btnLoadBodyTypes;
        private CheckedListBox clbBodyTypes;

        /// <summary>
        /// Registers as the truck vehicle type with the base class.
        /// </summary>
        public TruckInput() : base(VehicleType.LKW)
        {
            InitializeComponent();

            // Each of these inputs changes what a market overview would return, so a change must
            // discard the body types already listed.
            cboType.TextChanged += MarketOverviewInput_Changed;
            cboGearType.TextChanged += MarketOverviewInput_Changed;
            cboRadius.TextChanged += MarketOverviewInput_Changed;
            txtPostcode.TextChanged += MarketOverviewInput_Changed;
            txtPower.TextChanged += MarketOverviewInput_Changed;
            txtMileage.TextChanged += MarketOverviewInput_Changed;
            dteFirstRegistration.DateChanged += MarketOverviewInput_Changed;

            // The date control is hooked through three events so that typed edits also clear the
            // body types, not only completed date changes.
            dteFirstRegistration.TextChanged += MarketOverviewInput_Changed;
            dteFirstRegistration.KeyPress += MarketOverviewInput_Changed;

            // The file number feeds validation, so edits to it also go through the change handler.
            txtFilenumber.KeyPress += TextboxFilename_KeyPress;
            txtFilenumber.TextChanged += MarketOverviewInput_Changed;

            // Toggling the dealer-only option also invalidates the listed body types.
            gbxOptions_chxOnlyDealerCars.CheckedChanged += MarkeOverviewCheck_changed;
        }


        public override string FileNumber
        {
            get { return txtFilenumber.Text; }
        }

        /// <summary>
        /// A null or empty file number is ignored, which leaves the text box and both export names
        /// unchanged. Otherwise the PDF and XML names share one base name that FileService derives
        /// from the file number.
        /// </summary>
        public override void SetFileNumber(string filenumber)
        {
            if (!string.IsNullOrEmpty(filenumber))
            {
                txtFilenumber.Text = filenumber;
                string validFilename = FileService.GetValidFilename(filenumber);
                ConfigurationInfo.TransactionInfo.PdfFileName = validFilename + ".pdf";
                ConfigurationInfo.TransactionInfo.XmlFileName = validFilename + ".xml";
            }
        }


        /// <summary>
        /// Returns true as soon as any one of wage, painting or spare parts is non-zero. The
        /// non-short-circuit | evaluates all three comparisons.
        /// </summary>
        public override bool AreCostsOfRepairEntered()
        {
            return (!(txtCostOfSpareParts.Value.Equals(0.0d)) |
                    !(txtCostOfWage.Value.Equals(0.0d)) |
                    !(txtCostOfPainting.Value.Equals(0.0d)));
        }


        /// <summary>
        /// Main inputs are editable only while the form is in the FILLING state. The dealer-only
        /// checkbox state is copied into the transaction configuration on every refresh. The button
        /// state depends on IsLoadBodyTypesValid, so SetInputErrors must run first for the button
        /// to reflect the current input.
        /// </summary>
        public override void UpdateUI()
        {
            tlpMainInput.Enabled = (FormState == FormState.FILLING);

            // cost of repair information
            gbxCostOfRepair.Visible = ConfigurationInfo.TransactionInfo.CostsOfRepairEnabled;

            ConfigurationInfo.TransactionInfo.OnlyDealerCars = gbxOptions_chxOnlyDealerCars.Checked;
            btnLoadBodyTypes.Enabled = IsLoadBodyTypesValid;
        }


        /// <summary>
        /// Walks the list by index and keeps only checked entries, in list order. An empty list
        /// yields an empty sequence.
        /// </summary>
        private IEnumerable<BodyStatisticsInfo> GetCheckedBodyTypes()
        {
            var result = new List<BodyStatisticsInfo>();
            for (int i = 0; i < clbBodyTypes.Items.Count; i++)
            {
                if (clbBodyTypes.GetItemChecked(i))
                {
                    result.Add(clbBodyTypes.Items[i] as BodyStatisticsInfo);
                }
            }
            return result;
        }


        /// <summary>
        /// Displays validation errors in dependency of formstate
        /// </summary>
        public override void SetInputErrors()
        {
            // Outside the FILLING state all error marks are removed and loading body types is
            // disabled.
            if (FormState != FormState.FILLING)
            {
                ErrorProvider.Clear();
                IsLoadBodyTypesValid = false;
                return;
            }

            // The body-type error is cleared before HasErrors is read. This keeps the body-type
            // requirement from blocking the button that loads the body types.
            SetLoadBodyTypeErrors();
            ErrorProvider.SetInputError(gbxBody, false, string.Empty);
            IsLoadBodyTypesValid = !ErrorProvider.HasErrors;

            // require at least two
            int checkedSum = 0;
            // The requirement sums VehicleCount over the checked types, not the number of checked
            // entries. For example, one checked type with 3 vehicles passes, but two checked types
            // with 1 and 0 vehicles give 1, which is below 2 and is flagged.
            foreach (BodyStatisticsInfo item in GetCheckedBodyTypes())
            {
                checkedSum += item.VehicleCount;
            }

            ErrorProvider.SetInputError(gbxBody, (checkedSum < 2), Globals.ResourceHandler.GetString("MainForm_Validation_BodyTypesRequired"));

            ErrorProvider.SetIconAlignment(gbxBody, ErrorIconAlignment.TopRight);
            ErrorProvider.SetIconPadding(gbxBody, -230);
        }


        /// <summary>
        /// Builds the request from the current control texts. Mileage, power and cost fields that
        /// fail to parse become 0, because TryParse leaves its out value at zero. The fourth cost
        /// argument is fixed at 0.
        /// </summary>
        public override VehicleInfo ReadVehicleInfo()
        {
            var type = VehicleType.ToString();
            var manufacturer = cboManufacturer.Text;
            var typeString = cboType.Text;
            var gearbox = cboGearType.Text;
            // The date value is converted through its string form, so the result depends on the
            // current culture's date format.
            var firstRegistration = Convert.ToDateTime(dteFirstRegistration.Value.ToString());

            int mileage;
            int.TryParse(txtMileage.Text, out mileage);
            const string mileageUnit = "Km";

            int power;
            int.TryParse(txtPower.Text, out power);
            const string powerUnit = "Kw";

            string postcode = txtPostcode.Text;

            decimal costOfWage;
            decimal.TryParse(txtCostOfWage.Text, out costOfWage);

            decimal costOfPainting;
            decimal.TryParse(txtCostOfPainting.Text, out costOfPainting);

            decimal costOfSpareParts;
            decimal.TryParse(txtCostOfSpareParts.Text, out costOfSpareParts);

            // The currency comes from the configured data model, the same lookup
            // MakeCountryWiseSettings uses for the currency labels.
            string currency = LookupHelper.GetCurrency(ConfigurationInfo.InterfaceInfo.DataModel);
            var costInfo = new CostInfo(costOfWage, costOfPainting, costOfSpareParts, 0.0m, currency);

            // Only the Body names of the checked entries are sent, in their list order.
            var bodytypes = new List<string>();
            foreach (BodyStatisticsInfo item in GetCheckedBodyTypes())
            {
                bodytypes.Add(item.Body);
            }

          var vehicleInfo = new VehicleInfo(type, manufacturer, typeString, null, null, gearbox, null, firstRegistration, mileage, mileageUnit, 
                                              0, power, powerUnit, 0, "ccm", null, country, postcode, "", 
                                              null, CalculationText, null, costInfo, true, bodytypes);

            return vehicleInfo;
        }


        /// <summary>
        /// Resets every input for a new case. The file number is overwritten, and the manufacturer
        /// box focused, only when a non-empty number is supplied. Clearing the body types and
        /// Result forces a new overview and calculation.
        /// </summary>
        public override void CreateNew(string filenumber)
        {
            cboManufacturer.Text = string.Empty;
            cboType.Text = string.Empty;
            // Index 0 is the blank entry that InitComboboxes inserts, so the gearbox shows as
            // unset.
            cboGearType.SelectedIndex = 0;
            dteFirstRegistration.Value = null;
            txtMileage.Value = string.Empty;
            txtPower.Value = string.Empty;
            txtPostcode.Text = string.Empty;
            txtCostOfPainting.Text = string.Empty;
            txtCostOfSpareParts.Text = string.Empty;
            txtCostOfWage.Text = string.Empty;

            if (!string.IsNullOrEmpty(filenumber)) { txtFilenumber.Text = filenumber; }
            SetDefaultRadius();
            if (!string.IsNullOrEmpty(filenumber)) { cboManufacturer.Focus(); }
            clbBodyTypes.Items.Clear();
            Result = null;
        }


        /// <summary>
        /// A positive configured radius is shown as a number. Zero or a negative value falls back
        /// to the localized automatic entry, which ReadRadius later reads as 0.
        /// </summary>
        public override void SetDefaultRadius()
        {
            if (ConfigurationInfo.TransactionInfo.DefaultSearchRadius > 0)
            {
                cboRadius.Text = ConfigurationInfo.TransactionInfo.DefaultSearchRadius.ToString();
            }
            else
            {
                cboRadius.Text = Globals.ResourceHandler.GetString("MainForm_cboRadius_Automatic");
            }
        }


        /// <summary>
        /// Copies an imported InputInfo into the controls. Zero or minimum values are shown as
        /// empty fields rather than as 0.
        /// </summary>
        public override void SetControlValues(bool useRadius)
        {
            cboManufacturer.Text = InputInfo.VehicleInfo.Manufacturer;
            cboType.Text = InputInfo.VehicleInfo.Type;

            // The gearbox text is resolved in three steps. It is first parsed from the equipment
            // text, then parsed from the gearbox type, and finally the raw gearbox type is used as
            // given.
            cboGearType.Text = Helper.ParseGearCategory(InputInfo.VehicleInfo.EquipmentText);
            if (string.IsNullOrEmpty(cboGearType.Text))
            {
                cboGearType.Text = Helper.ParseGearCategory(InputInfo.VehicleInfo.GearboxType);
            }
            if (string.IsNullOrEmpty(cboGearType.Text))
            {
                cboGearType.Text = InputInfo.VehicleInfo.GearboxType;
            }

            dteFirstRegistration.Value = (InputInfo.VehicleInfo.FirstRegistration > DateTime.MinValue) ? InputInfo.VehicleInfo.FirstRegistration : (DateTime?)null;
            txtMileage.Value = (InputInfo.VehicleInfo.Mileage > 0) ? InputInfo.VehicleInfo.Mileage.ToString() : string.Empty;
            txtPower.Value = (InputInfo.VehicleInfo.Power > 0) ? InputInfo.VehicleInfo.Power.ToString() : string.Empty;
            txtPostcode.Text = InputInfo.VehicleInfo.Postcode;

            gbxOptions_chxOnlyDealerCars.Checked = InputInfo.OnlyDealerCars;

            txtCostOfPainting.Text = (InputInfo.VehicleInfo.CostInfo.Painting > decimal.Zero) ? InputInfo.VehicleInfo.CostInfo.Painting.ToString() : string.Empty;
            txtCostOfWage.Text = (InputInfo.VehicleInfo.CostInfo.Wage > decimal.Zero) ? InputInfo.VehicleInfo.CostInfo.Wage.ToString() : string.Empty;
            txtCostOfSpareParts.Text = (InputInfo.VehicleInfo.CostInfo.SpareParts > decimal.Zero) ? InputInfo.VehicleInfo.CostInfo.SpareParts.ToString() : string.Empty;

            // An explicit request, or a setting that does not ignore imported radii, lets the
            // imported radius replace the current one. A radius of 0 or less is shown as the fixed
            // text "automatisch".
            if (useRadius || !VALUEpilot.Pro.UI.Windows.Forms.Properties.Settings.Default.IgnoreDefaultRadiusFromImportFile)
            {
                cboRadius.Text = (InputInfo.MaximumRegionalSearchRadius > 0) ? InputInfo.MaximumRegionalSearchRadius.ToString() : "automatisch";
            }
        }


        /// <summary>
        /// Any text that is not an integer, including the automatic entry, yields 0.
        /// </summary>
        public override int ReadRadius()
        {
            int radius;
            int.TryParse(cboRadius.Text, out radius);
            return radius;
        }


        /// <summary>
        /// Unparseable fields count as 0. For example, with painting 100, spare parts 200, wage 300
        /// and a VAT rate of 0.19, the net total is 600 and the gross total is 600 × 1.19 = 714.
        /// Both are written with the culture's "N" number format.
        /// </summary>
        public void CalculateCostOfTotalRepairsGross()
        {
            decimal costOfPainting;
            decimal.TryParse(txtCostOfPainting.Text, out costOfPainting);

            decimal costOfSpareParts;
            decimal.TryParse(txtCostOfSpareParts.Text, out costOfSpareParts);

            decimal costOfWage;
            decimal.TryParse(txtCostOfWage.Text, out costOfWage);

            decimal costOfTotalRepairs = (costOfPainting + costOfSpareParts + costOfWage);
            txtCostOfTotalRepairs.Text = costOfTotalRepairs.ToString("N");

            decimal costOfTotalRepairsGross = costOfTotalRepairs * (decimal.One + vat); 
            txtCostOfTotalRepairsGross.Text = costOfTotalRepairsGross.ToString("N");

        }


        /// <summary>
        /// Reloads every caption from the resource handler. The culture parameter is not read here.
        /// </summary>
        public void ChangeLanguage(CultureInfo languageCultureInfo)
        {
            gbxInput.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput");
            gbxInput_lblFirstRegistrationDate.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblFirstRegistrationDate");
            gbxInput_lblManufacturer.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblManufacturer");
            gbxInput_lblMileage.Text = string.Format("{0} {1}", Globals.ResourceHandler.GetString("MainForm_gbxInput_lblMileage"), Globals.ResourceHandler.GetString("OptionsForm_gbxView_km"));
            gbxInput_lblPower.Text = string.Format("{0} [kW]", Globals.ResourceHandler.GetString("MainForm_gbxInput_lblPower"));
            gbxInput_lblType.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblType");
            gbxInput_PostCode.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_PostCode");
            gbxInput_RadiusSearch.Text = string.Format("{0} {1}", Globals.ResourceHandler.GetString("MainForm_gbxInput_RadiusSearch"), Globals.ResourceHandler.GetString("OptionsForm_gbxView_km"));
            gbxInput_lblGearType.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblGearboxType");

            gbxBody.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblPlatform");

            gbxCostOfRepair.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair");
            gbxCostOfRepair_lblCostOfPainting.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfPainting");
            gbxCostOfRepair_lblCostOfSpareParts.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfSpareParts");
            gbxCostOfRepair_lblCostOfWage.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfWage");
            gbxCostOfRepair_lblCostOfTotalRepairs.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfTotalRepairs");
            gbxCostOfRepair_lblCostOfTotalRepairsGross.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross");

            gbxOptions.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions");
            gbxOptions_chxOnlyDealerCars.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions_chxOnlyDealerCars");
            gbxOptions_lblFileNumber.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions_lblFileNumber");

            // Item 0 of the radius list is treated as the automatic entry. It is relabeled in the
            // new language and also selected, which replaces any radius chosen before.
            if (cboRadius.Items.Count > 0)
            {
                cboRadius.Text = Globals.ResourceHandler.GetString("MainForm_cboRadius_Automatic");
                cboRadius.Items[0] = cboRadius.Text;
            }
        }


        /// <summary>
        /// Sets the currency labels, country and VAT rate from the data model. The cost totals are
        /// not recomputed here; that happens on the next cost edit.
        /// </summary>
        public void MakeCountryWiseSettings()
        {
            string currency = LookupHelper.GetCurrency(ConfigurationInfo.InterfaceInfo.DataModel);
            gbxCostOfRepair_lblCostOfPainting_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfSpareParts_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfWage_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Text = currency;
            gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Text = currency;

            country = LookupHelper.GetCountry(ConfigurationInfo.InterfaceInfo.DataModel);
            vat = LookupHelper.GetVat(ConfigurationInfo.InterfaceInfo.DataModel);
        }


        /// <summary>
        /// Manufacturers are loaded for this vehicle type. The type list is left empty, because
        /// cboManufacturer_TextChanged fills it per manufacturer.
        /// </summary>
        public void InitComboboxes()
        {
            this.cboManufacturer.Items.Clear();
            this.cboManufacturer.Items.AddRange(LookupHelper.GetManufacturer(ConfigurationInfo.InterfaceInfo.DataModel, VehicleType));

            this.cboType.Items.Clear();

            this.cboGearType.Items.Clear();
            // A leading blank gearbox entry makes index 0 mean "not chosen", which
            // SetLoadBodyTypeErrors reports as missing.
            this.cboGearType.Items.Add("");
            this.cboGearType.Items.AddRange(LookupHelper.GetGearTypes(ConfigurationInfo.InterfaceInfo.DataModel));
            this.cboGearType.SelectedIndex = 0;

            this.cboRadius.Items.Clear();
            this.cboRadius.Text = string.Empty;
            this.cboRadius.Items.AddRange(GetRadiusComboboxItems());
            // Selects the first radius item, the entry that ChangeLanguage treats as automatic.
            this.cboRadius.SelectedIndex = 0;
        }


        /// <summary>
        /// Sets the ranges the input controls accept. First-registration years run from the current
        /// year down to 1975, mileage 0–999999, power and radius 0–999, and each cost field
        /// 0–99999.
        /// </summary>
        public void MakeLoadSettings()
        {
            dteFirstRegistration.ListYearAscendingSort = false;
            dteFirstRegistration.ListYearMax = DateTime.Today.Year;
            dteFirstRegistration.ListYearMin = 1975;
            txtMileage.Minimum = 0;
            txtMileage.Maximum = 999999;
            txtPower.Minimum = 0;
            txtPower.Maximum = 999;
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
        /// Needs MarketOverview to contain at least one body statistic. Otherwise it shows an
        /// informational message and leaves the list unchanged.
        /// </summary>
        public void ShowBodyTypes()
        {
            clbBodyTypes.Controls.Clear();

            if (MarketOverview == null || 
                MarketOverview.BodyStatisticsInfos == null ||
                MarketOverview.BodyStatisticsInfos.Count == 0)
            {
                AOMessageDialog.Show(Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Title"),
                                     Globals.ResourceHandler.GetString("MainForm_Messages_WebserviceError_Header"),
                                     Globals.ResourceHandler.GetString("MainForm_Messages_NoBodyTypesFound"), MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false, null, null, null, null, null, 0);
                return;
            }

            // Sorting by the Body name lists the types alphabetically. SortedList.Add throws
            // ArgumentException if two entries share the same Body.
            SortedList<string, BodyStatisticsInfo> ss = new SortedList<string, BodyStatisticsInfo>();
            foreach (var item in MarketOverview.BodyStatisticsInfos)
            {
                ss.Add(item.Body, item);
            }

            foreach (var obj in ss )
            {
                clbBodyTypes.Items.Add(obj.Value);
            }
            
            // Checking or unchecking entries then reports a change through the base class handler.
            clbBodyTypes.MouseUp += Input_Changed;
        }


        /// <summary>
        /// Each required field is flagged when empty. The type is checked after trimming, so
        /// whitespace alone counts as empty.
        /// </summary>
        private void SetLoadBodyTypeErrors()
        {
            ErrorProvider.SetInputError(cboGearType, string.IsNullOrEmpty(cboGearType.Text), Globals.ResourceHandler.GetString("MainForm_Validation_GearboxTypeRequired"));
            ErrorProvider.SetInputError(cboManufacturer, string.IsNullOrEmpty(cboManufacturer.Text), Globals.ResourceHandler.GetString("MainForm_Validation_ManufacturerRequired"));
            ErrorProvider.SetInputError(cboType, string.IsNullOrEmpty(cboType.Text.Trim()), Globals.ResourceHandler.GetString("MainForm_Validation_TypeRequired"));
            ErrorProvider.SetInputError(dteFirstRegistration, (((NullableDateTime)dteFirstRegistration.Value).Value <= DateTime.MinValue), Globals.ResourceHandler.GetString("MainForm_Validation_FirstRegistrationDateRequired"));
            ErrorProvider.SetInputError(txtMileage, string.IsNullOrEmpty(txtMileage.Text), Globals.ResourceHandler.GetString("MainForm_Validation_MileageRequired"));
            ErrorProvider.SetInputError(txtPower, string.IsNullOrEmpty(txtPower.Text), Globals.ResourceHandler.GetString("MainForm_Validation_PowerRequired"));
            ErrorProvider.SetInputError(txtFilenumber, string.IsNullOrEmpty(txtFilenumber.Text), Globals.ResourceHandler.GetString("MainForm_Validation_FileNumberRequired"));

            int radius;
            // The radius is flagged only when it parses as an integer outside 0–20000. Non-numeric
            // text such as the automatic entry is never flagged here.
            ErrorProvider.SetInputError(cboRadius, int.TryParse(cboRadius.Text, out radius) && (radius < 0 || radius > 20000), Globals.ResourceHandler.GetString("MainForm_Validation_InvalidRadius"));

            // The postcode rules apply only when MainForm defines a postcode length. With a length
            // of 5, a radius of 50 and an empty postcode are flagged. An automatic radius with an
            // empty postcode passes. A postcode "1234" is flagged whatever the radius.
            if (MainForm.ZipCodeLength.HasValue)
            {
                ErrorProvider.SetInputError(txtPostcode, (int.TryParse(cboRadius.Text, out radius) && radius > 0 && string.IsNullOrEmpty(txtPostcode.Text))
                                                || (!string.IsNullOrEmpty(txtPostcode.Text) && !(txtPostcode.Text.Length == MainForm.ZipCodeLength.Value)), 
                                                string.Format(Globals.ResourceHandler.GetString("MainForm_Validation_PostCodeRequired"), MainForm.ZipCodeLength.Value));
            }
        }
 

        #region Click-Events

        /// <summary>
        /// Reloads the type list for the typed manufacturer. The current type text survives only if
        /// it is still in the new list.
        /// </summary>
        private void cboManufacturer_TextChanged(object sender, EventArgs e)
        {
            string manufacturer = cboManufacturer.Text;
            cboType.Items.Clear();
            foreach (string type in LookupHelper.GetTypes(ConfigurationInfo.InterfaceInfo.DataModel, manufacturer, VehicleType.LKW))
            {
                this.cboType.Items.Add(type);
            }
            if (!(this.cboType.Items.Contains(cboType.Text)))
            {
                cboType.Text = string.Empty;
            }

            UpdateUI();
        }


        /// <summary>
        /// Clears the body types because they no longer match the changed inputs, then forwards the
        /// change to the base class handler.
        /// </summary>
        private void MarketOverviewInput_Changed(object sender, EventArgs e)
        {
            clbBodyTypes.Items.Clear();
            Input_Changed(sender, e);
        }

        /// <summary>
        /// Same as MarketOverviewInput_Changed for the dealer-only checkbox, forwarding to the base
        /// checkbox handler.
        /// </summary>
        private void MarkeOverviewCheck_changed(object sender, CheckedChangedEventArgs e)
        {
            clbBodyTypes.Items.Clear();
            CbxOnlyDealerCars_CheckedChanged(sender, e);
        }


        /// <summary>
        /// Hooked to every cost text box and to the cost group box, so both totals follow each
        /// edit.
        /// </summary>
        private void CostOfRepairs_TextChanged(object sender, EventArgs e)
        {
            CalculateCostOfTotalRepairsGross();
        }


        /// <summary>
        /// Discards the previous overview and list before requesting a new one. The request is
        /// skipped if the last validation failed.
        /// </summary>
        private void btnLoadBodyTypes_Click(object sender, EventArgs e)
        {
            MarketOverview = null;
            clbBodyTypes.Items.Clear();
            if (IsLoadBodyTypesValid)
            {
               this.MainForm.StartMarketOverview();
            }
        }
        #endregion


        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Builds the three-column layout: vehicle inputs on the left, the body-type checklist in
        /// the middle, and file options with repair costs on the right. The total fields are
        /// read-only and are filled only by CalculateCostOfTotalRepairsGross.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxInput_lblManufacturer = new AOLabel();
            this.gbxInput_lblType = new AOLabel();
            this.cboManufacturer = new AOComboBox();
            this.cboType = new AOComboBox();
            this.gbxInput_lblMileage = new AOLabel();
            this.txtMileage = new AONumberTextBox();
            this.cboGearType = new AOComboBox();
            this.gbxInput_lblPower = new AOLabel();
            this.txtPower = new AONumberTextBox();
            this.gbxInput_lblFirstRegistrationDate = new AOLabel();
            this.dteFirstRegistration = new AODateSelection();
            this.gbxInput_lblGearType = new AOLabel();
            this.gbxInput_PostCode = new AOLabel();
            this.txtPostcode = new AOTextBox();
            this.gbxInput_RadiusSearch = new AOLabel();
            this.cboRadius = new AOComboBox();
            this.btnLoadBodyTypes = new AOButton();
            this.gbxInput = new AOGroupBox();
            this.tlpRightInputPanel = new TableLayoutPanel();
            this.gbxCostOfRepair = new AOGroupBox();
            this.tlpCostOfRepairs = new TableLayoutPanel();
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency = new AOLabel();
            this.gbxCostOfRepair_lblCostOfWage = new AOLabel();
            this.txtCostOfTotalRepairsGross = new AONumberTextBox();
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency = new AOLabel();
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross = new AOLabel();
            this.txtCostOfWage = new AONumberTextBox();
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency = new AOLabel();
            this.gbxCostOfRepair_lblCostOfWage_Currency = new AOLabel();
            this.txtCostOfTotalRepairs = new AONumberTextBox();
            this.gbxCostOfRepair_lblCostOfPainting_Currency = new AOLabel();
            this.gbxCostOfRepair_lblCostOfTotalRepairs = new AOLabel();
            this.gbxCostOfRepair_lblCostOfPainting = new AOLabel();
            this.txtCostOfPainting = new AONumberTextBox();
            this.gbxCostOfRepair_lblCostOfSpareParts = new AOLabel();
            this.txtCostOfSpareParts = new AONumberTextBox();
            this.gbxOptions = new AOGroupBox();
            this.tlpRequest = new TableLayoutPanel();
            this.gbxOptions_chxOnlyDealerCars = new AOCheckBox();
            this.gbxOptions_lblFileNumber = new AOLabel();
            this.txtFilenumber = new AOTextBox();
            this.tlpMainInput = new TableLayoutPanel();
            this.gbxBody = new AOGroupBox();
            this.clbBodyTypes = new CheckedListBox();
            TableLayoutPanel tplInput = new TableLayoutPanel();
            tplInput.SuspendLayout();
            this.gbxInput.SuspendLayout();
            this.tlpRightInputPanel.SuspendLayout();
            this.gbxCostOfRepair.SuspendLayout();
            this.tlpCostOfRepairs.SuspendLayout();
            this.gbxOptions.SuspendLayout();
            this.tlpRequest.SuspendLayout();
            this.tlpMainInput.SuspendLayout();
            this.gbxBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // tplInput
            // 
            tplInput.ColumnCount = 4;
            tplInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tplInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 143F));
            tplInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tplInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F));
            tplInput.Controls.Add(this.gbxInput_lblManufacturer, 0, 0);
            tplInput.Controls.Add(this.gbxInput_lblType, 0, 1);
            tplInput.Controls.Add(this.cboManufacturer, 1, 0);
            tplInput.Controls.Add(this.cboType, 1, 1);
            tplInput.Controls.Add(this.gbxInput_lblMileage, 0, 2);
            tplInput.Controls.Add(this.txtMileage, 1, 2);
            tplInput.Controls.Add(this.cboGearType, 1, 5);
            tplInput.Controls.Add(this.gbxInput_lblPower, 0, 3);
            tplInput.Controls.Add(this.txtPower, 1, 3);
            tplInput.Controls.Add(this.gbxInput_lblFirstRegistrationDate, 0, 4);
            tplInput.Controls.Add(this.dteFirstRegistration, 1, 4);
            tplInput.Controls.Add(this.gbxInput_lblGearType, 0, 5);
            tplInput.Controls.Add(this.gbxInput_PostCode, 2, 0);
            tplInput.Controls.Add(this.txtPostcode, 3, 0);
            tplInput.Controls.Add(this.gbxInput_RadiusSearch, 2, 1);
            tplInput.Controls.Add(this.cboRadius, 3, 1);
            tplInput.Controls.Add(this.btnLoadBodyTypes, 1, 7);
            tplInput.Location = new System.Drawing.Point(4, 15);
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
            tplInput.Size = new System.Drawing.Size(498, 197);
            tplInput.TabIndex = 1;
            // 
            // gbxInput_lblManufacturer
            // 
            this.gbxInput_lblManufacturer.Anchor = AnchorStyles.Left;
            this.gbxInput_lblManufacturer.AutoSize = true;
            this.gbxInput_lblManufacturer.Image = null;
            this.gbxInput_lblManufacturer.Location = new System.Drawing.Point(3, 5);
            this.gbxInput_lblManufacturer.Name = "gbxInput_lblManufacturer";
            this.gbxInput_lblManufacturer.Prefix = null;
            this.gbxInput_lblManufacturer.Size = new System.Drawing.Size(59, 14);
            this.gbxInput_lblManufacturer.Suffix = null;
            this.gbxInput_lblManufacturer.TabIndex = 75;
            this.gbxInput_lblManufacturer.Text = "[Hersteller]";
            this.gbxInput_lblManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxInput_lblType
            // 
            this.gbxInput_lblType.Anchor = AnchorStyles.Left;
            this.gbxInput_lblType.AutoSize = true;
            this.gbxInput_lblType.Image = null;
            this.gbxInput_lblType.Location = new System.Drawing.Point(3, 29);
            this.gbxInput_lblType.Name = "gbxInput_lblType";
            this.gbxInput_lblType.Prefix = null;
            this.gbxInput_lblType.Size = new System.Drawing.Size(30, 14);
            this.gbxInput_lblType.Suffix = null;
            this.gbxInput_lblType.TabIndex = 76;
            this.gbxInput_lblType.Text = "[Typ]";
            this.gbxInput_lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboManufacturer
            // 
            this.cboManufacturer.Anchor = AnchorStyles.Left;
            this.cboManufacturer.DisplayMember = "";
            this.cboManufacturer.ErrorProvider = null;
            this.cboManufacturer.ItemHeight = 13;
            this.cboManufacturer.Location = new System.Drawing.Point(93, 3);
            this.cboManufacturer.MaxLength = 32767;
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.RightToLeft = RightToLeft.No;
            this.cboManufacturer.SelectedIndex = -1;
            this.cboManufacturer.SelectedText = "";
            this.cboManufacturer.SelectionLength = 0;
            this.cboManufacturer.SelectionStart = 0;
            this.cboManufacturer.Size = new System.Drawing.Size(120, 24);
            this.cboManufacturer.Sorted = false;
            this.cboManufacturer.TabIndex = 1;
            this.cboManufacturer.ValueMember = "";
            this.cboManufacturer.TextChanged += new EventHandler(this.cboManufacturer_TextChanged);
            // 
            // cboType
            // 
            this.cboType.Anchor = AnchorStyles.Left;
            this.cboType.DisplayMember = "";
            this.cboType.ErrorProvider = null;
            this.cboType.ItemHeight = 13;
            this.cboType.Location = new System.Drawing.Point(93, 27);
            this.cboType.MaxLength = 32767;
            this.cboType.Name = "cboType";
            this.cboType.RightToLeft = RightToLeft.No;
            this.cboType.SelectedIndex = -1;
            this.cboType.SelectedText = "";
            this.cboType.SelectionLength = 0;
            this.cboType.SelectionStart = 0;
            this.cboType.Size = new System.Drawing.Size(120, 24);
            this.cboType.Sorted = false;
            this.cboType.TabIndex = 2;
            this.cboType.ValueMember = "";
            // 
            // gbxInput_lblMileage
            // 
            this.gbxInput_lblMileage.Anchor = AnchorStyles.Left;
            this.gbxInput_lblMileage.AutoSize = true;
            this.gbxInput_lblMileage.Image = null;
            this.gbxInput_lblMileage.Location = new System.Drawing.Point(3, 53);
            this.gbxInput_lblMileage.Name = "gbxInput_lblMileage";
            this.gbxInput_lblMileage.Prefix = null;
            this.gbxInput_lblMileage.Size = new System.Drawing.Size(71, 14);
            this.gbxInput_lblMileage.Suffix = null;
            this.gbxInput_lblMileage.TabIndex = 89;
            this.gbxInput_lblMileage.Text = "[Laufleistung]";
            this.gbxInput_lblMileage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMileage
            // 
            this.txtMileage.DataObjectClassName = null;
            this.txtMileage.DataObjectPropertyName = null;
            this.txtMileage.ErrorProvider = null;
            this.txtMileage.Increment = 1D;
            this.txtMileage.InputValidationRegularExpression = null;
            this.txtMileage.Location = new System.Drawing.Point(93, 51);
            this.txtMileage.MaxLength = 32767;
            this.txtMileage.Name = "txtMileage";
            this.txtMileage.SelectedText = "";
            this.txtMileage.SelectionLength = 0;
            this.txtMileage.SelectionStart = 0;
            this.txtMileage.Size = new System.Drawing.Size(119, 24);
            this.txtMileage.StartNumber = 0L;
            this.txtMileage.TabIndex = 3;
            this.txtMileage.Text = "0";
            // 
            // cboGearType
            // 
            this.cboGearType.Anchor = AnchorStyles.Left;
            this.cboGearType.DisplayMember = "";
            this.cboGearType.ErrorProvider = null;
            this.cboGearType.ItemHeight = 13;
            this.cboGearType.Location = new System.Drawing.Point(93, 123);
            this.cboGearType.MaxLength = 32767;
            this.cboGearType.Name = "cboGearType";
            this.cboGearType.RightToLeft = RightToLeft.No;
            this.cboGearType.SelectedIndex = -1;
            this.cboGearType.SelectedText = "";
            this.cboGearType.SelectionLength = 0;
            this.cboGearType.SelectionStart = 0;
            this.cboGearType.Size = new System.Drawing.Size(120, 24);
            this.cboGearType.Sorted = false;
            this.cboGearType.TabIndex = 6;
            this.cboGearType.ValueMember = "";
            // 
            // gbxInput_lblPower
            // 
            this.gbxInput_lblPower.Anchor = AnchorStyles.Left;
            this.gbxInput_lblPower.AutoSize = true;
            this.gbxInput_lblPower.Image = null;
            this.gbxInput_lblPower.Location = new System.Drawing.Point(3, 77);
            this.gbxInput_lblPower.Name = "gbxInput_lblPower";
            this.gbxInput_lblPower.Prefix = null;
            this.gbxInput_lblPower.Size = new System.Drawing.Size(53, 14);
            this.gbxInput_lblPower.Suffix = null;
            this.gbxInput_lblPower.TabIndex = 91;
            this.gbxInput_lblPower.Text = "[Leistung]";
            this.gbxInput_lblPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPower
            // 
            this.txtPower.DataObjectClassName = null;
            this.txtPower.DataObjectPropertyName = null;
            this.txtPower.ErrorProvider = null;
            this.txtPower.Increment = 1D;
            this.txtPower.InputValidationRegularExpression = null;
            this.txtPower.Location = new System.Drawing.Point(93, 75);
            this.txtPower.MaxLength = 32767;
            this.txtPower.Name = "txtPower";
            this.txtPower.SelectedText = "";
            this.txtPower.SelectionLength = 0;
            this.txtPower.SelectionStart = 0;
            this.txtPower.Size = new System.Drawing.Size(119, 24);
            this.txtPower.StartNumber = 0L;
            this.txtPower.TabIndex = 4;
            this.txtPower.Text = "0";
            // 
            // gbxInput_lblFirstRegistrationDate
            // 
            this.gbxInput_lblFirstRegistrationDate.Anchor = AnchorStyles.Left;
            this.gbxInput_lblFirstRegistrationDate.AutoSize = true;
            this.gbxInput_lblFirstRegistrationDate.Image = null;
            this.gbxInput_lblFirstRegistrationDate.Location = new System.Drawing.Point(3, 101);
            this.gbxInput_lblFirstRegistrationDate.Name = "gbxInput_lblFirstRegistrationDate";
            this.gbxInput_lblFirstRegistrationDate.Prefix = null;
            this.gbxInput_lblFirstRegistrationDate.Size = new System.Drawing.Size(79, 14);
            this.gbxInput_lblFirstRegistrationDate.Suffix = null;
            this.gbxInput_lblFirstRegistrationDate.TabIndex = 78;
            this.gbxInput_lblFirstRegistrationDate.Text = "[Erstzulassung]";
            this.gbxInput_lblFirstRegistrationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dteFirstRegistration
            // 
            this.dteFirstRegistration.Anchor = AnchorStyles.Left;
            this.dteFirstRegistration.DataObjectClassName = null;
            this.dteFirstRegistration.DataObjectPropertyName = null;
            this.dteFirstRegistration.Date = new DateTime(0L);
            this.dteFirstRegistration.InputValidationRegularExpression = null;
            this.dteFirstRegistration.Location = new System.Drawing.Point(93, 99);
            this.dteFirstRegistration.Margin = new Padding(0);
            this.dteFirstRegistration.Name = "dteFirstRegistration";
            this.dteFirstRegistration.RightToLeft = RightToLeft.No;
            this.dteFirstRegistration.SetEmptyDayToDefault = true;
            this.dteFirstRegistration.ShowDay = false;
            this.dteFirstRegistration.Size = new System.Drawing.Size(120, 24);
            this.dteFirstRegistration.TabIndex = 5;
            this.dteFirstRegistration.YearNormalization = YearNormalization.CurrentCenturyNoFutureDate;
            // 
            // gbxInput_lblGearType
            // 
            this.gbxInput_lblGearType.Anchor = AnchorStyles.Left;
            this.gbxInput_lblGearType.AutoSize = true;
            this.gbxInput_lblGearType.Image = null;
            this.gbxInput_lblGearType.Location = new System.Drawing.Point(3, 125);
            this.gbxInput_lblGearType.Name = "gbxInput_lblGearType";
            this.gbxInput_lblGearType.Prefix = null;
            this.gbxInput_lblGearType.Size = new System.Drawing.Size(60, 14);
            this.gbxInput_lblGearType.Suffix = null;
            this.gbxInput_lblGearType.TabIndex = 81;
            this.gbxInput_lblGearType.Text = "[Schaltung]";
            this.gbxInput_lblGearType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxInput_PostCode
            // 
            this.gbxInput_PostCode.Anchor = AnchorStyles.Left;
            this.gbxInput_PostCode.AutoSize = true;
            this.gbxInput_PostCode.Image = null;
            this.gbxInput_PostCode.Location = new System.Drawing.Point(236, 5);
            this.gbxInput_PostCode.Name = "gbxInput_PostCode";
            this.gbxInput_PostCode.Prefix = null;
            this.gbxInput_PostCode.Size = new System.Drawing.Size(30, 14);
            this.gbxInput_PostCode.Suffix = null;
            this.gbxInput_PostCode.TabIndex = 95;
            this.gbxInput_PostCode.Text = "[PLZ]";
            this.gbxInput_PostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPostcode
            // 
            this.txtPostcode.AllowValuesBelowMinimum = false;
            this.txtPostcode.Anchor = AnchorStyles.Left;
            this.txtPostcode.ErrorProvider = null;
            this.txtPostcode.Lines = new string[] { "0" };
            this.txtPostcode.Location = new System.Drawing.Point(336, 3);
            this.txtPostcode.MaxLength = 10;
            this.txtPostcode.Name = "txtPostcode";
            this.txtPostcode.ReadOnly = false;
            this.txtPostcode.RightToLeft = RightToLeft.No;
            this.txtPostcode.SelectedText = "";
            this.txtPostcode.SelectionLength = 0;
            this.txtPostcode.SelectionStart = 0;
            this.txtPostcode.Size = new System.Drawing.Size(119, 24);
            this.txtPostcode.TabIndex = 8;
            this.txtPostcode.Text = "0";
            this.txtPostcode.ValueType = AlneTia.Data.ValueTypeEnum.String;
            // 
            // gbxInput_RadiusSearch
            // 
            this.gbxInput_RadiusSearch.Anchor = AnchorStyles.Left;
            this.gbxInput_RadiusSearch.AutoSize = true;
            this.gbxInput_RadiusSearch.Image = null;
            this.gbxInput_RadiusSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbxInput_RadiusSearch.Location = new System.Drawing.Point(236, 29);
            this.gbxInput_RadiusSearch.Name = "gbxInput_RadiusSearch";
            this.gbxInput_RadiusSearch.Prefix = null;
            this.gbxInput_RadiusSearch.Size = new System.Drawing.Size(80, 14);
            this.gbxInput_RadiusSearch.Suffix = null;
            this.gbxInput_RadiusSearch.TabIndex = 100;
            this.gbxInput_RadiusSearch.Text = "[Umkreissuche]";
            this.gbxInput_RadiusSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRadius
            // 
            this.cboRadius.Anchor = AnchorStyles.Left;
            this.cboRadius.DisplayMember = "";
            this.cboRadius.ErrorProvider = null;
            this.cboRadius.ItemHeight = 13;
            this.cboRadius.Location = new System.Drawing.Point(336, 27);
            this.cboRadius.MaxLength = 100;
            this.cboRadius.Name = "cboRadius";
            this.cboRadius.RightToLeft = RightToLeft.No;
            this.cboRadius.SelectedIndex = -1;
            this.cboRadius.SelectedText = "";
            this.cboRadius.SelectionLength = 0;
            this.cboRadius.SelectionStart = 0;
            this.cboRadius.Size = new System.Drawing.Size(119, 24);
            this.cboRadius.Sorted = false;
            this.cboRadius.TabIndex = 9;
            this.cboRadius.ValueMember = "";
            // 
            // btnLoadBodyTypes
            // 
            this.btnLoadBodyTypes.DialogResult = DialogResult.None;
            this.btnLoadBodyTypes.IconForNormalDisabledState = null;
            this.btnLoadBodyTypes.IconForNormalState = null;
            this.btnLoadBodyTypes.IconForPressedDisabledState = null;
            this.btnLoadBodyTypes.IconForPressedState = null;
            this.btnLoadBodyTypes.Location = new System.Drawing.Point(93, 171);
            this.btnLoadBodyTypes.Name = "btnLoadBodyTypes";
            this.btnLoadBodyTypes.Size = new System.Drawing.Size(125, 28);
            this.btnLoadBodyTypes.TabIndex = 7;
            this.btnLoadBodyTypes.Text = "Aufbauarten laden";
            this.btnLoadBodyTypes.Click += new EventHandler(this.btnLoadBodyTypes_Click);
            // 
            // gbxInput
            // 
            this.gbxInput.Controls.Add(tplInput);
            this.gbxInput.Location = new System.Drawing.Point(3, 3);
            this.gbxInput.Margin = new Padding(3, 3, 1, 1);
            this.gbxInput.Name = "gbxInput";
            this.gbxInput.Size = new System.Drawing.Size(489, 215);
            this.gbxInput.TabIndex = 0;
            this.gbxInput.Text = "[Eingaben]";
            // 
            // tlpRightInputPanel
            // 
            this.tlpRightInputPanel.ColumnCount = 1;
            this.tlpRightInputPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpRightInputPanel.Controls.Add(this.gbxCostOfRepair, 0, 1);
            this.tlpRightInputPanel.Controls.Add(this.gbxOptions, 0, 0);
            this.tlpRightInputPanel.Location = new System.Drawing.Point(792, 3);
            this.tlpRightInputPanel.Margin = new Padding(0, 3, 0, 0);
            this.tlpRightInputPanel.Name = "tlpRightInputPanel";
            this.tlpRightInputPanel.RowCount = 2;
            this.tlpRightInputPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tlpRightInputPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
            this.tlpRightInputPanel.Size = new System.Drawing.Size(238, 215);
            this.tlpRightInputPanel.TabIndex = 16;
            // 
            // gbxCostOfRepair
            // 
            this.gbxCostOfRepair.Controls.Add(this.tlpCostOfRepairs);
            this.gbxCostOfRepair.Location = new System.Drawing.Point(1, 70);
            this.gbxCostOfRepair.Margin = new Padding(1, 0, 0, 0);
            this.gbxCostOfRepair.Name = "gbxCostOfRepair";
            this.gbxCostOfRepair.Size = new System.Drawing.Size(217, 145);
            this.gbxCostOfRepair.TabIndex = 92;
            this.gbxCostOfRepair.Text = "[Reparaturkosten]";
            this.gbxCostOfRepair.TextChanged += new EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // tlpCostOfRepairs
            // 
            this.tlpCostOfRepairs.ColumnCount = 3;
            this.tlpCostOfRepairs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
            this.tlpCostOfRepairs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            this.tlpCostOfRepairs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 37F));
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency, 2, 4);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfWage, 0, 0);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfTotalRepairsGross, 1, 4);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency, 2, 3);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfTotalRepairsGross, 0, 4);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfWage, 1, 0);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfSpareParts_Currency, 2, 2);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfWage_Currency, 2, 0);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfTotalRepairs, 1, 3);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfPainting_Currency, 2, 1);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfTotalRepairs, 0, 3);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfPainting, 0, 1);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfPainting, 1, 1);
            this.tlpCostOfRepairs.Controls.Add(this.gbxCostOfRepair_lblCostOfSpareParts, 0, 2);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfSpareParts, 1, 2);
            this.tlpCostOfRepairs.Location = new System.Drawing.Point(4, 14);
            this.tlpCostOfRepairs.Name = "tlpCostOfRepairs";
            this.tlpCostOfRepairs.RowCount = 5;
            this.tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.Size = new System.Drawing.Size(213, 123);
            this.tlpCostOfRepairs.TabIndex = 2;
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency
            // 
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Image = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Location = new System.Drawing.Point(179, 102);
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Name = "gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency";
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Prefix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Size = new System.Drawing.Size(30, 14);
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Suffix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.TabIndex = 105;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Text = "[EUR]";
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfWage
            // 
            this.gbxCostOfRepair_lblCostOfWage.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfWage.AutoSize = true;
            this.gbxCostOfRepair_lblCostOfWage.Image = null;
            this.gbxCostOfRepair_lblCostOfWage.Location = new System.Drawing.Point(3, 5);
            this.gbxCostOfRepair_lblCostOfWage.Name = "gbxCostOfRepair_lblCostOfWage";
            this.gbxCostOfRepair_lblCostOfWage.Prefix = null;
            this.gbxCostOfRepair_lblCostOfWage.Size = new System.Drawing.Size(36, 14);
            this.gbxCostOfRepair_lblCostOfWage.Suffix = null;
            this.gbxCostOfRepair_lblCostOfWage.TabIndex = 93;
            this.gbxCostOfRepair_lblCostOfWage.Text = "[Lohn]";
            this.gbxCostOfRepair_lblCostOfWage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfTotalRepairsGross
            // 
            this.txtCostOfTotalRepairsGross.Anchor = AnchorStyles.Left;
            this.txtCostOfTotalRepairsGross.DataObjectClassName = null;
            this.txtCostOfTotalRepairsGross.DataObjectPropertyName = null;
            this.txtCostOfTotalRepairsGross.ErrorProvider = null;
            this.txtCostOfTotalRepairsGross.Increment = 1D;
            this.txtCostOfTotalRepairsGross.InputValidationRegularExpression = null;
            this.txtCostOfTotalRepairsGross.Location = new System.Drawing.Point(95, 99);
            this.txtCostOfTotalRepairsGross.Margin = new Padding(3, 3, 1, 3);
            this.txtCostOfTotalRepairsGross.MaxLength = 32767;
            this.txtCostOfTotalRepairsGross.Name = "txtCostOfTotalRepairsGross";
            this.txtCostOfTotalRepairsGross.ReadOnly = true;
            this.txtCostOfTotalRepairsGross.SelectedText = "";
            this.txtCostOfTotalRepairsGross.SelectionLength = 0;
            this.txtCostOfTotalRepairsGross.SelectionStart = 0;
            this.txtCostOfTotalRepairsGross.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfTotalRepairsGross.StartNumber = 0L;
            this.txtCostOfTotalRepairsGross.TabIndex = 20;
            this.txtCostOfTotalRepairsGross.Text = "0";
            this.txtCostOfTotalRepairsGross.TextChanged += new EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairs_Currency
            // 
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Image = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Location = new System.Drawing.Point(179, 77);
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Name = "gbxCostOfRepair_lblCostOfTotalRepairs_Currency";
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Prefix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Size = new System.Drawing.Size(30, 14);
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Suffix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.TabIndex = 104;
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Text = "[EUR]";
            this.gbxCostOfRepair_lblCostOfTotalRepairs_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairsGross
            // 
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.AutoSize = true;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Image = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Location = new System.Drawing.Point(3, 102);
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Name = "gbxCostOfRepair_lblCostOfTotalRepairsGross";
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Prefix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Size = new System.Drawing.Size(90, 14);
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Suffix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.TabIndex = 100;
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.Text = "[Gesamt (brutto)]";
            this.gbxCostOfRepair_lblCostOfTotalRepairsGross.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfWage
            // 
            this.txtCostOfWage.AllowValuesBelowMinimum = false;
            this.txtCostOfWage.Anchor = AnchorStyles.Left;
            this.txtCostOfWage.DataObjectClassName = null;
            this.txtCostOfWage.DataObjectPropertyName = null;
            this.txtCostOfWage.ErrorProvider = null;
            this.txtCostOfWage.Increment = 100D;
            this.txtCostOfWage.InputValidationRegularExpression = null;
            this.txtCostOfWage.Location = new System.Drawing.Point(95, 3);
            this.txtCostOfWage.Margin = new Padding(3, 3, 1, 3);
            this.txtCostOfWage.MaxLength = 10;
            this.txtCostOfWage.Name = "txtCostOfWage";
            this.txtCostOfWage.SelectedText = "";
            this.txtCostOfWage.SelectionLength = 0;
            this.txtCostOfWage.SelectionStart = 0;
            this.txtCostOfWage.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfWage.StartNumber = 0L;
            this.txtCostOfWage.TabIndex = 16;
            this.txtCostOfWage.Text = "0";
            this.txtCostOfWage.TextChanged += new EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // gbxCostOfRepair_lblCostOfSpareParts_Currency
            // 
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Image = null;
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Location = new System.Drawing.Point(179, 53);
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Name = "gbxCostOfRepair_lblCostOfSpareParts_Currency";
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Prefix = null;
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Size = new System.Drawing.Size(30, 14);
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Suffix = null;
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.TabIndex = 103;
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.Text = "[EUR]";
            this.gbxCostOfRepair_lblCostOfSpareParts_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfWage_Currency
            // 
            this.gbxCostOfRepair_lblCostOfWage_Currency.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfWage_Currency.Image = null;
            this.gbxCostOfRepair_lblCostOfWage_Currency.Location = new System.Drawing.Point(179, 5);
            this.gbxCostOfRepair_lblCostOfWage_Currency.Name = "gbxCostOfRepair_lblCostOfWage_Currency";
            this.gbxCostOfRepair_lblCostOfWage_Currency.Prefix = null;
            this.gbxCostOfRepair_lblCostOfWage_Currency.Size = new System.Drawing.Size(30, 14);
            this.gbxCostOfRepair_lblCostOfWage_Currency.Suffix = null;
            this.gbxCostOfRepair_lblCostOfWage_Currency.TabIndex = 101;
            this.gbxCostOfRepair_lblCostOfWage_Currency.Text = "[EUR]";
            this.gbxCostOfRepair_lblCostOfWage_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfTotalRepairs
            // 
            this.txtCostOfTotalRepairs.Anchor = AnchorStyles.Left;
            this.txtCostOfTotalRepairs.DataObjectClassName = null;
            this.txtCostOfTotalRepairs.DataObjectPropertyName = null;
            this.txtCostOfTotalRepairs.ErrorProvider = null;
            this.txtCostOfTotalRepairs.Increment = 1D;
            this.txtCostOfTotalRepairs.InputValidationRegularExpression = null;
            this.txtCostOfTotalRepairs.Location = new System.Drawing.Point(95, 75);
            this.txtCostOfTotalRepairs.Margin = new Padding(3, 3, 1, 3);
            this.txtCostOfTotalRepairs.MaxLength = 32767;
            this.txtCostOfTotalRepairs.Name = "txtCostOfTotalRepairs";
            this.txtCostOfTotalRepairs.ReadOnly = true;
            this.txtCostOfTotalRepairs.SelectedText = "";
            this.txtCostOfTotalRepairs.SelectionLength = 0;
            this.txtCostOfTotalRepairs.SelectionStart = 0;
            this.txtCostOfTotalRepairs.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfTotalRepairs.StartNumber = 0L;
            this.txtCostOfTotalRepairs.TabIndex = 19;
            this.txtCostOfTotalRepairs.Text = "0";
            this.txtCostOfTotalRepairs.TextChanged += new EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // gbxCostOfRepair_lblCostOfPainting_Currency
            // 
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Image = null;
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Location = new System.Drawing.Point(179, 29);
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Name = "gbxCostOfRepair_lblCostOfPainting_Currency";
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Prefix = null;
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Size = new System.Drawing.Size(30, 14);
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Suffix = null;
            this.gbxCostOfRepair_lblCostOfPainting_Currency.TabIndex = 102;
            this.gbxCostOfRepair_lblCostOfPainting_Currency.Text = "[EUR]";
            this.gbxCostOfRepair_lblCostOfPainting_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfTotalRepairs
            // 
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfTotalRepairs.AutoSize = true;
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Image = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Location = new System.Drawing.Point(3, 77);
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Name = "gbxCostOfRepair_lblCostOfTotalRepairs";
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Prefix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Size = new System.Drawing.Size(49, 14);
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Suffix = null;
            this.gbxCostOfRepair_lblCostOfTotalRepairs.TabIndex = 98;
            this.gbxCostOfRepair_lblCostOfTotalRepairs.Text = "[Gesamt]";
            this.gbxCostOfRepair_lblCostOfTotalRepairs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxCostOfRepair_lblCostOfPainting
            // 
            this.gbxCostOfRepair_lblCostOfPainting.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfPainting.AutoSize = true;
            this.gbxCostOfRepair_lblCostOfPainting.Image = null;
            this.gbxCostOfRepair_lblCostOfPainting.Location = new System.Drawing.Point(3, 29);
            this.gbxCostOfRepair_lblCostOfPainting.Name = "gbxCostOfRepair_lblCostOfPainting";
            this.gbxCostOfRepair_lblCostOfPainting.Prefix = null;
            this.gbxCostOfRepair_lblCostOfPainting.Size = new System.Drawing.Size(65, 14);
            this.gbxCostOfRepair_lblCostOfPainting.Suffix = null;
            this.gbxCostOfRepair_lblCostOfPainting.TabIndex = 95;
            this.gbxCostOfRepair_lblCostOfPainting.Text = "[Lackierung]";
            this.gbxCostOfRepair_lblCostOfPainting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfPainting
            // 
            this.txtCostOfPainting.AllowValuesBelowMinimum = false;
            this.txtCostOfPainting.Anchor = AnchorStyles.Left;
            this.txtCostOfPainting.DataObjectClassName = null;
            this.txtCostOfPainting.DataObjectPropertyName = null;
            this.txtCostOfPainting.ErrorProvider = null;
            this.txtCostOfPainting.Increment = 100D;
            this.txtCostOfPainting.InputValidationRegularExpression = null;
            this.txtCostOfPainting.Location = new System.Drawing.Point(95, 27);
            this.txtCostOfPainting.Margin = new Padding(3, 3, 1, 3);
            this.txtCostOfPainting.MaxLength = 10;
            this.txtCostOfPainting.Name = "txtCostOfPainting";
            this.txtCostOfPainting.SelectedText = "";
            this.txtCostOfPainting.SelectionLength = 0;
            this.txtCostOfPainting.SelectionStart = 0;
            this.txtCostOfPainting.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfPainting.StartNumber = 0L;
            this.txtCostOfPainting.TabIndex = 17;
            this.txtCostOfPainting.Text = "0";
            this.txtCostOfPainting.TextChanged += new EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // gbxCostOfRepair_lblCostOfSpareParts
            // 
            this.gbxCostOfRepair_lblCostOfSpareParts.Anchor = AnchorStyles.Left;
            this.gbxCostOfRepair_lblCostOfSpareParts.AutoSize = true;
            this.gbxCostOfRepair_lblCostOfSpareParts.Image = null;
            this.gbxCostOfRepair_lblCostOfSpareParts.Location = new System.Drawing.Point(3, 53);
            this.gbxCostOfRepair_lblCostOfSpareParts.Name = "gbxCostOfRepair_lblCostOfSpareParts";
            this.gbxCostOfRepair_lblCostOfSpareParts.Prefix = null;
            this.gbxCostOfRepair_lblCostOfSpareParts.Size = new System.Drawing.Size(62, 14);
            this.gbxCostOfRepair_lblCostOfSpareParts.Suffix = null;
            this.gbxCostOfRepair_lblCostOfSpareParts.TabIndex = 97;
            this.gbxCostOfRepair_lblCostOfSpareParts.Text = "[Ersatzteile]";
            this.gbxCostOfRepair_lblCostOfSpareParts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfSpareParts
            // 
            this.txtCostOfSpareParts.AllowValuesBelowMinimum = false;
            this.txtCostOfSpareParts.Anchor = AnchorStyles.Left;
            this.txtCostOfSpareParts.DataObjectClassName = null;
            this.txtCostOfSpareParts.DataObjectPropertyName = null;
            this.txtCostOfSpareParts.ErrorProvider = null;
            this.txtCostOfSpareParts.Increment = 100D;
            this.txtCostOfSpareParts.InputValidationRegularExpression = null;
            this.txtCostOfSpareParts.Location = new System.Drawing.Point(95, 51);
            this.txtCostOfSpareParts.Margin = new Padding(3, 3, 1, 3);
            this.txtCostOfSpareParts.MaxLength = 10;
            this.txtCostOfSpareParts.Name = "txtCostOfSpareParts";
            this.txtCostOfSpareParts.SelectedText = "";
            this.txtCostOfSpareParts.SelectionLength = 0;
            this.txtCostOfSpareParts.SelectionStart = 0;
            this.txtCostOfSpareParts.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfSpareParts.StartNumber = 0L;
            this.txtCostOfSpareParts.TabIndex = 18;
            this.txtCostOfSpareParts.Text = "0";
            this.txtCostOfSpareParts.TextChanged += new EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // gbxOptions
            // 
            this.gbxOptions.Controls.Add(this.tlpRequest);
            this.gbxOptions.Dock = DockStyle.Left;
            this.gbxOptions.Location = new System.Drawing.Point(1, 0);
            this.gbxOptions.Margin = new Padding(1, 0, 0, 0);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(217, 70);
            this.gbxOptions.TabIndex = 16;
            this.gbxOptions.Text = "[Vorgang]";
            // 
            // tlpRequest
            // 
            this.tlpRequest.ColumnCount = 2;
            this.tlpRequest.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tlpRequest.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 162F));
            this.tlpRequest.Controls.Add(this.gbxOptions_chxOnlyDealerCars, 0, 1);
            this.tlpRequest.Controls.Add(this.gbxOptions_lblFileNumber, 0, 0);
            this.tlpRequest.Controls.Add(this.txtFilenumber, 1, 0);
            this.tlpRequest.Location = new System.Drawing.Point(5, 14);
            this.tlpRequest.Name = "tlpRequest";
            this.tlpRequest.RowCount = 2;
            this.tlpRequest.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpRequest.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpRequest.Size = new System.Drawing.Size(207, 49);
            this.tlpRequest.TabIndex = 95;
            // 
            // gbxOptions_chxOnlyDealerCars
            // 
            this.gbxOptions_chxOnlyDealerCars.AutoSize = true;
            this.gbxOptions_chxOnlyDealerCars.CaptionLabel = this.gbxOptions_chxOnlyDealerCars;
            this.tlpRequest.SetColumnSpan(this.gbxOptions_chxOnlyDealerCars, 2);
            this.gbxOptions_chxOnlyDealerCars.DataObjectClassName = null;
            this.gbxOptions_chxOnlyDealerCars.DataObjectPropertyName = null;
            this.gbxOptions_chxOnlyDealerCars.InputValidationRegularExpression = null;
            this.gbxOptions_chxOnlyDealerCars.Location = new System.Drawing.Point(3, 27);
            this.gbxOptions_chxOnlyDealerCars.Name = "gbxOptions_chxOnlyDealerCars";
            this.gbxOptions_chxOnlyDealerCars.Size = new System.Drawing.Size(144, 19);
            this.gbxOptions_chxOnlyDealerCars.TabIndex = 15;
            this.gbxOptions_chxOnlyDealerCars.Text = "[Nur Händlerfahrzeuge]";
            // 
            // gbxOptions_lblFileNumber
            // 
            this.gbxOptions_lblFileNumber.Anchor = AnchorStyles.Left;
            this.gbxOptions_lblFileNumber.AutoSize = true;
            this.gbxOptions_lblFileNumber.Image = null;
            this.gbxOptions_lblFileNumber.Location = new System.Drawing.Point(3, 5);
            this.gbxOptions_lblFileNumber.Name = "gbxOptions_lblFileNumber";
            this.gbxOptions_lblFileNumber.Prefix = null;
            this.gbxOptions_lblFileNumber.Size = new System.Drawing.Size(76, 14);
            this.gbxOptions_lblFileNumber.Suffix = null;
            this.gbxOptions_lblFileNumber.TabIndex = 92;
            this.gbxOptions_lblFileNumber.Text = "[Aktenzeichen]";
            this.gbxOptions_lblFileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFilenumber
            // 
            this.txtFilenumber.ErrorProvider = null;
            this.txtFilenumber.Lines = new string[0];
            this.txtFilenumber.Location = new System.Drawing.Point(93, 3);
            this.txtFilenumber.MaxLength = 50;
            this.txtFilenumber.Name = "txtFilenumber";
            this.txtFilenumber.ReadOnly = false;
            this.txtFilenumber.SelectedText = "";
            this.txtFilenumber.SelectionLength = 0;
            this.txtFilenumber.SelectionStart = 0;
            this.txtFilenumber.Size = new System.Drawing.Size(87, 24);
            this.txtFilenumber.TabIndex = 14;
            // 
            // tlpMainInput
            // 
            this.tlpMainInput.ColumnCount = 3;
            this.tlpMainInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 493F));
            this.tlpMainInput.ColumnStyles.Add(new ColumnStyle());
            this.tlpMainInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 217F));
            this.tlpMainInput.Controls.Add(this.gbxBody, 1, 0);
            this.tlpMainInput.Controls.Add(this.gbxInput, 0, 0);
            this.tlpMainInput.Controls.Add(this.tlpRightInputPanel, 2, 0);
            this.tlpMainInput.Location = new System.Drawing.Point(0, 0);
            this.tlpMainInput.Margin = new Padding(0);
            this.tlpMainInput.Name = "tlpMainInput";
            this.tlpMainInput.RowCount = 1;
            this.tlpMainInput.RowStyles.Add(new RowStyle(SizeType.Absolute, 221F));
            this.tlpMainInput.Size = new System.Drawing.Size(1077, 226);
            this.tlpMainInput.TabIndex = 4;
            // 
            // gbxBody
            // 
            this.gbxBody.Controls.Add(this.clbBodyTypes);
            this.gbxBody.Location = new System.Drawing.Point(496, 3);
            this.gbxBody.Name = "gbxBody";
            this.gbxBody.Size = new System.Drawing.Size(293, 215);
            this.gbxBody.TabIndex = 15;
            this.gbxBody.Text = "[Aufbau]";
            // 
            // clbBodyTypes
            // 
            this.clbBodyTypes.BackColor = System.Drawing.Color.FromArgb(238, 241, 249);
            this.clbBodyTypes.BorderStyle = BorderStyle.None;
            this.clbBodyTypes.CheckOnClick = true;
            this.clbBodyTypes.Dock = DockStyle.Fill;
            this.clbBodyTypes.FormattingEnabled = true;
            this.clbBodyTypes.Location = new System.Drawing.Point(2, 15);
            this.clbBodyTypes.Name = "clbBodyTypes";
            this.clbBodyTypes.Size = new System.Drawing.Size(289, 198);
            this.clbBodyTypes.TabIndex = 0;
            // 
            // TruckInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainInput);
            this.Margin = new Padding(0);
            this.Name = "TruckInput";
            this.Size = new System.Drawing.Size(1064, 226);
            tplInput.ResumeLayout(false);
            tplInput.PerformLayout();
            this.gbxInput.ResumeLayout(false);
            this.tlpRightInputPanel.ResumeLayout(false);
            this.gbxCostOfRepair.ResumeLayout(false);
            this.tlpCostOfRepairs.ResumeLayout(false);
            this.tlpCostOfRepairs.PerformLayout();
            this.gbxOptions.ResumeLayout(false);
            this.tlpRequest.ResumeLayout(false);
            this.tlpRequest.PerformLayout();
            this.tlpMainInput.ResumeLayout(false);
            this.gbxBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
