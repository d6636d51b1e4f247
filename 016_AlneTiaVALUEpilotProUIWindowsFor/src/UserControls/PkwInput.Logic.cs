/*
 * Drives a vehicle input control for VehicleType.PKW: fills its combo boxes from lookup data for
 * the configured data model, checks the entries while the form is in the search-request state,
 * reads the fields into a VehicleInfo and writes a VehicleInfo or EquipmentVariant back into them.
 * InitComboboxes must run before CreateNew, SetDefaultRadius and ChangeLanguage, because they
 * select or overwrite item 0 of the lists it fills. MakeCountrywiseSettings stores the country and
 * VAT that ReadVehicleInfo and the cost totals use later. Changing the manufacturer refills the
 * type list and then runs UpdateUI, which re-runs validation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Controls;
using AlneTia.Data.Exchange;
using AlneTia.VALUEpilot.Pro.Model;
using AlneTia.VALUEpilot.Pro.Model.EquipmentParser;
using AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties;
using Equipment = AlneTia.VALUEpilot.Pro.Model.EquipmentParser.Equipment;
using EquipmentVariant = AlneTia.Controls.EquipmentVariant;
using VehicleType = AlneTia.VALUEpilot.Pro.Model.VehicleType;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls
{
	public partial class PkwInput : InputControlBase
	{
		#region Dim
		/// <summary>
		/// Country code from the data model, set by MakeCountrywiseSettings and passed into every
		/// VehicleInfo that ReadVehicleInfo builds; it stays null until that method has run.
		/// </summary>
		private string country;
		/// <summary>
		/// VAT rate used as the factor (1 + vat) for the gross repair total; it stays 0 until
		/// MakeCountrywiseSettings runs, so the gross total then equals the net total.
		/// </summary>
		private decimal vat;
		#endregion

		#region Construct

        /// <summary>
        /// Routes the change events of every search field to the shared Input_Changed handler. The
        /// date control is hooked on DateChanged, TextChanged and KeyPress, so picking a date and
        /// typing one are both reported.
        /// </summary>
        public PkwInput()
            : base(VehicleType.PKW)
		{
			InitializeComponent();

			//Attach search parameter changed event to the controls
            txtNumberOfDoors.TextChanged += Input_Changed;
            txtModel.TextChanged += Input_Changed;
            cboType.TextChanged += Input_Changed;
            cboEngineType.TextChanged += Input_Changed;
            cboGearboxType.TextChanged += Input_Changed;
            cboRadius.TextChanged += Input_Changed;
            txtPostcode.TextChanged += Input_Changed;
            txtVolume.TextChanged += Input_Changed;
            txtPower.TextChanged += Input_Changed;
            txtMileage.TextChanged += Input_Changed;
            cboPlatform.TextChanged += Input_Changed;
            cboDriveType.TextChanged += Input_Changed;
            dteFirstRegistration.DateChanged += Input_Changed;
            dteFirstRegistration.TextChanged += Input_Changed;
            dteFirstRegistration.KeyPress += Input_Changed;

			//Attach TextChanged with logic for error checking
            txtFilenumber.KeyPress += TextboxFilename_KeyPress;

            // The file number has a KeyPress filter and also reports its text changes like the
            // other search fields.
            txtFilenumber.TextChanged += Input_Changed;

            //Pin Event to the control
            gbxOptions_chxOnlyDealerCars.CheckedChanged += CbxOnlyDealerCars_CheckedChanged;
		}

		#endregion

		#region Public

		/// <summary>
		/// Returns the raw text of the file number box, with no trimming or validation.
		/// </summary>
		public override string FileNumber
		{
			get { return txtFilenumber.Text; }
		}

		/// <summary>
		/// A configured default above 0 wins. Otherwise the first radius item is used, which
		/// requires InitComboboxes to have filled cboRadius, or Items[0] throws.
		/// </summary>
		public override void SetDefaultRadius()
		{
			if (ConfigurationInfo.TransactionInfo.DefaultSearchRadius > 0)
			{
				cboRadius.Text = ConfigurationInfo.TransactionInfo.DefaultSearchRadius.ToString();
			}
			else
			{
				cboRadius.Text = cboRadius.Items[0].ToString();
			}
		}

		#endregion

		/// <summary>
		/// Wired to the three cost inputs, the two total boxes and the cost group box, so any of
		/// them changing recomputes both totals.
		/// </summary>
		private void CostOfRepairs_TextChanged(object sender, EventArgs e)
		{
			CalculateCostOfTotalRepairsGross();
		}

		/// <summary>
		/// Returns true as soon as any one of the wage, painting or spare-parts Values is not equal
		/// to a double zero.
		/// </summary>
		public override bool AreCostsOfRepairEntered()
		{
			if (!txtCostOfSpareParts.Value.Equals(0d)
				|| !txtCostOfWage.Value.Equals(0d)
				|| !txtCostOfPainting.Value.Equals(0d))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Errors are only set in the SearchRequest state. In any other state every error is
		/// cleared and the method returns, which also skips the file number, radius and postcode
		/// checks further down.
		/// </summary>
		public override void SetInputErrors()
		{
			//check enterd values depending on vehicltyp
			if (FormState == FormState.SearchRequest)
			{
				#region manufacturer
				ErrorProvider.SetInputError(cboManufacturer, string.IsNullOrEmpty(cboManufacturer.Text), Globals.ResourceHandler.GetString("MainForm_Validation_ManufacturerRequired"));
				#endregion

				#region type
				ErrorProvider.SetInputError(cboType, string.IsNullOrEmpty(cboType.Text.Trim()), Globals.ResourceHandler.GetString("MainForm_Validation_TypeRequired"));
				#endregion

				#region model
				// Check all items for subtype mandatory and wether the typ exactly matches the entered one
				if (string.IsNullOrEmpty(txtModel.Text))
				{
					// Runs only when no model is entered, a type is given and the lookup marks a
					// subtype as mandatory for this manufacturer and type. If the trimmed input
					// then equals a trimmed list item exactly, cboType is flagged again with the
					// subtype message. For example, input "X" flags when an item "X" exists, but
					// not when the only item is "X Y".
					if (!string.IsNullOrEmpty(cboType.Text) && LookupHelper.IsSubtypeMandatory(ConfigurationInfo.InterfaceInfo.DataModel, cboManufacturer.Text, cboType.Text, VehicleType))
					{
						string cboTypeText = cboType.Text.Trim();
						foreach (string typeEntry in cboType.Items)
						{
							//remove white spaces
							string trimedType = typeEntry.Trim();

							// exactly matches
							if (trimedType.IndexOf(cboTypeText) == 0 && trimedType == cboTypeText)
							{
								ErrorProvider.SetInputError(cboType, true, Globals.ResourceHandler.GetString("MainForm_Validation_SubTypeRequired"));
								break;
							}
						}
					}
				}
				#endregion

				#region engine type
				ErrorProvider.SetInputError(cboEngineType, string.IsNullOrEmpty(cboEngineType.Text), Globals.ResourceHandler.GetString("MainForm_Validation_EngineTypeRequired"));
				#endregion

				#region first registration date
				ErrorProvider.SetInputError(dteFirstRegistration, ((NullableDateTime)dteFirstRegistration.Value).Value <= DateTime.MinValue, Globals.ResourceHandler.GetString("MainForm_Validation_FirstRegistrationDateRequired"));
				#endregion

				#region gearbox type
				ErrorProvider.SetInputError(cboGearboxType, string.IsNullOrEmpty(cboGearboxType.Text), Globals.ResourceHandler.GetString("MainForm_Validation_GearboxTypeRequired"));
				#endregion

				#region platform
				ErrorProvider.SetInputError(cboPlatform, string.IsNullOrEmpty(cboPlatform.Text), Globals.ResourceHandler.GetString("MainForm_Validation_PlatformRequired"));
				#endregion

				#region doors
				ErrorProvider.SetInputError(txtNumberOfDoors, string.IsNullOrEmpty(txtNumberOfDoors.Text), Globals.ResourceHandler.GetString("MainForm_Validation_NumberOfDoorsRequired"));
				#endregion

				#region mileage
				ErrorProvider.SetInputError(txtMileage, string.IsNullOrEmpty(txtMileage.Text), Globals.ResourceHandler.GetString("MainForm_Validation_MileageRequired"));
				#endregion

				#region power
				ErrorProvider.SetInputError(txtPower, string.IsNullOrEmpty(txtPower.Text), Globals.ResourceHandler.GetString("MainForm_Validation_PowerRequired"));
				#endregion

				#region volume
				ErrorProvider.SetInputError(txtVolume, string.IsNullOrEmpty(txtVolume.Text), Globals.ResourceHandler.GetString("MainForm_Validation_VolumeRequired"));
				#endregion
			}
			else
			{
				ErrorProvider.Clear();
				return;
			}

			#region filenumber
			// Reached only in the search-request state, because every other state has already
			// returned above.
			ErrorProvider.SetInputError(txtFilenumber, string.IsNullOrEmpty(txtFilenumber.Text), Globals.ResourceHandler.GetString("MainForm_Validation_FileNumberRequired"));
			#endregion

			#region radius
			int u;
			// Flags the radius only when its text parses as an integer outside 0 to 20000.
			// Non-numeric text, such as the localized automatic entry, never raises this error:
			// "25000" flags, "50" does not.
			ErrorProvider.SetInputError(
				cboRadius,
				int.TryParse(cboRadius.Text, out u) && (u < 0 || u > 20000),
				Globals.ResourceHandler.GetString("MainForm_Validation_InvalidRadius"));
			#endregion

            // && binds tighter than ||, so the postcode is flagged when the radius is numeric and
            // above 0 with no postcode, or when a postcode is entered whose length differs from
            // ZipCodeLength. With ZipCodeLength 5: radius "100" and an empty postcode flags;
            // postcode "1234" flags whatever the radius is.
            if (MainForm.ZipCodeLength != null)
			{
				#region postcode
				ErrorProvider.SetInputError(
					txtPostcode,
					int.TryParse(cboRadius.Text, out u) 
						&& u > 0
						&& string.IsNullOrEmpty(txtPostcode.Text) 
					|| !string.IsNullOrEmpty(txtPostcode.Text) 
						&& txtPostcode.Text.Length != MainForm.ZipCodeLength,
                        string.Format(Globals.ResourceHandler.GetString("MainForm_Validation_PostCodeRequired"), MainForm.ZipCodeLength));
				#endregion
			}
		}

		#region ReadInputInfo

		/// <summary>
		/// Reads all input fields and returns them as a new <see cref="VehicleInfo"/>.
		/// </summary>
		public override VehicleInfo ReadVehicleInfo()
		{
			#region Read

			// The units are fixed strings ("Km", "Kw", "ccm"). Each TryParse that fails, for
			// example on empty text, leaves its number at 0.
			string vehicleType = VehicleType.ToString();
			string manufacturer = cboManufacturer.Text;
			string type = cboType.Text;
			string model = txtModel.Text;
			string engineType = cboEngineType.Text;
			string gearboxType = cboGearboxType.Text;
			string platform = cboPlatform.Text;
			string driveType = cboDriveType.Text;
			// The date goes through its string form and back with Convert.ToDateTime, which parses
			// using the current culture.
			DateTime firstRegistration = Convert.ToDateTime(dteFirstRegistration.Value.ToString());
			int mileage;
			int.TryParse(txtMileage.Text, out mileage);
			string mileageUnit = "Km";
			int numberOfDoors;
			int.TryParse(txtNumberOfDoors.Text, out numberOfDoors);
			int power;
			int.TryParse(txtPower.Text, out power);
			string powerUnit = "Kw";
			int volume;
			int.TryParse(txtVolume.Text, out volume);
			string volumeUnit = "ccm";
			string postCode = txtPostcode.Text;
			string color = txtColor.Text;
			// Each checked box appends its keyword with a space on both sides, in this fixed
			// order. With automatic climate and navigation checked, the text is " KLIMAAUTOMATIK
			// NAVIGATION ". With nothing checked, it is empty.
			StringBuilder equipmentText = new StringBuilder();
			if (MainForm_gbxEquipment_chxClimaautomatic.Checked)
			{
				equipmentText.Append(" KLIMAAUTOMATIK ");
			}
			if (MainForm_gbxEquipment_chxClima.Checked)
			{
				equipmentText.Append(" KLIMAANLAGE ");
			}
			if (MainForm_gbxEquipment_chxLeatherseats.Checked)
			{
				equipmentText.Append(" LEDERAUSSTATTUNG ");
			}
			if (MainForm_gbxEquipment_chxNavigation.Checked)
			{
				equipmentText.Append(" NAVIGATION ");
			}
			if (MainForm_gbxEquipment_chxXenon.Checked)
			{
				equipmentText.Append(" XENON ");
			}
			if (MainForm_gbxEquipment_chxHitch.Checked)
			{
				equipmentText.Append(" ANHAENGERKUPPLUNG ");
			}
			if (MainForm_gbxEquipment_chxParticleFilter.Checked)
			{
				equipmentText.Append(" PARTIKELFILTER ");
			}
			if (MainForm_gbxEquipment_chxSunroof.Checked)
			{
				equipmentText.Append(" SCHIEBEDACH ");
			}
			if (MainForm_gbxEquipment_chxPDC.Checked)
			{
				equipmentText.Append(" PDC ");
			}
			if (MainForm_gbxEquipment_chxAuxiliaryHeating.Checked)
			{
				equipmentText.Append(" STANDHEIZUNG ");
			}
			if (MainForm_gbxEquipment_chxHeadUp.Checked)
			{
				equipmentText.Append(" HEADUP ");
			}
			// The cost texts are parsed with the current culture, and text that does not parse
			// counts as 0.
			decimal costOfRepairsWage;
			decimal.TryParse(txtCostOfWage.Text, out costOfRepairsWage);
			decimal costOfRepairsPainting;
			decimal.TryParse(txtCostOfPainting.Text, out costOfRepairsPainting);
			decimal costOfRepairsSpare;
			decimal.TryParse(txtCostOfSpareParts.Text, out costOfRepairsSpare);
            // The currency comes from the same data-model lookup that MakeCountrywiseSettings uses
            // for the currency labels, so the stored costs and the shown labels agree.
            string currency = LookupHelper.GetCurrency(ConfigurationInfo.InterfaceInfo.DataModel);
			CostInfo costInfo = new CostInfo(costOfRepairsWage, costOfRepairsPainting, costOfRepairsSpare, 0.0m, currency);


            // The arguments are positional, so their order must match the VehicleInfo constructor.
            // CalculationText is passed through unchanged, and CreateNew resets it.
            return new VehicleInfo(vehicleType, manufacturer, type, model, engineType, gearboxType, platform, firstRegistration, mileage, mileageUnit, numberOfDoors
                                    , power, powerUnit, volume, volumeUnit, color, country, postCode, equipmentText.ToString(), null, CalculationText, driveType, costInfo, true, null);

			#endregion
		}

		#endregion

		#region SetVehicleInfo
        /// <summary>
        /// A null or empty number is ignored, which leaves both the previous text and the previous
        /// PDF and XML file names in place.
        /// </summary>
        public override void SetFileNumber(string filenumber)
        {
            if (string.IsNullOrEmpty(filenumber))
            {
                return;
            }

            txtFilenumber.Text = filenumber;
            // The sanitized name is the base for both output files. If GetValidFilename returns
            // "A1" unchanged, the names become "A1.pdf" and "A1.xml".
            string validFileName = FileService.GetValidFilename(filenumber);
            ConfigurationInfo.TransactionInfo.PdfFileName = validFileName + ".pdf";
            ConfigurationInfo.TransactionInfo.XmlFileName = validFileName + ".xml";
        }

		/// <summary>
		/// Reloads every caption from Globals.ResourceHandler. The mileage, power, volume and
		/// radius labels get their unit text appended after a space.
		/// </summary>
		public void ChangeLanguage(CultureInfo languageCultureInfo)
		{
			MainForm_gbxInput.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput");
			MainForm_gbxInput_lblEngineType.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblEngineType");
			MainForm_gbxInput_lblFirstRegistrationDate.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblFirstRegistrationDate");
			MainForm_gbxInput_lblGearboxType.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblGearboxType");
			MainForm_gbxInput_lblDriveType.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblDriveType");
			MainForm_gbxInput_lblManufacturer.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblManufacturer");
			MainForm_gbxInput_lblMileage.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblMileage") + " " + Globals.ResourceHandler.GetString("OptionsForm_gbxView_km");
			MainForm_gbxInput_lblModel.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblModel");
			MainForm_gbxInput_lblNumberOfDoors.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblNumberOfDoors");
			MainForm_gbxInput_lblColor.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblColor");
			MainForm_gbxInput_lblPlatform.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblPlatform");
			MainForm_gbxInput_lblPower.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblPower") + " " + Globals.ResourceHandler.GetString("OptionsForm_gbxView_kw");
			MainForm_gbxInput_lblVolume.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblVolume") + " " + Globals.ResourceHandler.GetString("OptionsForm_gbxView_ccm");
			MainForm_gbxInput_lblType.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_lblType");
			MainForm_gbxInput_PostCode.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_PostCode");
			MainForm_gbxInput_RadiusSearch.Text = Globals.ResourceHandler.GetString("MainForm_gbxInput_RadiusSearch") + " " + Globals.ResourceHandler.GetString("OptionsForm_gbxView_km");
			MainForm_gbxEquipment.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment");
			MainForm_gbxEquipment_chxAuxiliaryHeating.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxAuxiliaryHeating");
			MainForm_gbxEquipment_chxClima.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxClima");
			MainForm_gbxEquipment_chxClimaautomatic.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxClimaautomatic");
			MainForm_gbxEquipment_chxHeadUp.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxHeadUp");
			MainForm_gbxEquipment_chxHitch.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxHitch");
			MainForm_gbxEquipment_chxLeatherseats.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxLeatherseats");
			MainForm_gbxEquipment_chxNavigation.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxNavigation");
			MainForm_gbxEquipment_chxParticleFilter.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxParticleFilter");
			MainForm_gbxEquipment_chxPDC.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxPDC");
			MainForm_gbxEquipment_chxSunroof.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxSunroof");
			MainForm_gbxEquipment_chxXenon.Text = Globals.ResourceHandler.GetString("MainForm_gbxEquipment_chxXenon");
			MainForm_gbxCostOfRepair.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair");
			MainForm_gbxCostOfRepair_lblCostOfPainting.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfPainting");
			MainForm_gbxCostOfRepair_lblCostOfSpareParts.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfSpareParts");
			MainForm_gbxCostOfRepair_lblCostOfWage.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfWage");
			MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfTotalRepairs");
			MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Text = Globals.ResourceHandler.GetString("MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross");
			MainForm_gbxOptions.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions");
			gbxOptions_chxOnlyDealerCars.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions_chxOnlyDealerCars");
			MainForm_gbxOptions_lblFileNumber.Text = Globals.ResourceHandler.GetString("MainForm_gbxOptions_lblFileNumber");
            
			// Item 0 of the radius and drive-type lists is replaced with the newly localized text
			// and shown. This also resets any radius or drive type the user had chosen back to
			// that first entry.
			if(this.cboRadius.Items.Count > 0)
			{
				this.cboRadius.Text = Globals.ResourceHandler.GetString("MainForm_cboRadius_Automatic");
				this.cboRadius.Items[0] = cboRadius.Text;
			}
			if(this.cboDriveType.Items.Count > 0)
			{
				this.cboDriveType.Text = Globals.ResourceHandler.GetString("MainForm_Result_SearchParameter_Any");
				this.cboDriveType.Items[0] = cboDriveType.Text;
			}
		}

	    /// <summary>
	    /// The postcode box, the radius box and both of their labels share one enabled state, which
	    /// is true only when the data-model setting equals "1". It also stores the country and VAT
	    /// that later reads and cost totals depend on.
	    /// </summary>
	    public void MakeCountrywiseSettings()
		{
		    AOLabel postcodeLabel = MainForm_gbxInput_PostCode;
            AOLabel radiusSearchLabel = MainForm_gbxInput_RadiusSearch;

            // Pin AllowRadiusFilter Dependency
		    txtPostcode.Enabled = cboRadius.Enabled = LookupHelper.GetSetting(ConfigurationInfo.InterfaceInfo.DataModel, "ValuePilot.Pro.AllowRadiusFilter") == "1";
            postcodeLabel.Enabled = radiusSearchLabel.Enabled = txtPostcode.Enabled;
		
			// Adjust the currency
            string currency = LookupHelper.GetCurrency(ConfigurationInfo.InterfaceInfo.DataModel);
			MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Text = currency;
			MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Text = currency;
			MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Text = currency;
			MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Text = currency;
			MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Text = currency;

            country = LookupHelper.GetCountry(ConfigurationInfo.InterfaceInfo.DataModel);
            vat = LookupHelper.GetVat(ConfigurationInfo.InterfaceInfo.DataModel);
		}

		/// <summary>
		/// A null vehicle does nothing. Otherwise CreateNew first clears everything, including
		/// costs, equipment and the result. The manufacturer is set before the type, because its
		/// change handler refills the type list and clears a type text that is not in the list.
		/// </summary>
		public void SetInputControlsFromVehicle(EquipmentVariant vehicle)
		{
			if (vehicle != null)
			{
				this.CreateNew(string.Empty);

				//manufacturer
				cboManufacturer.Text = vehicle.TrimVariant.Make;

				//type
				cboType.Text = vehicle.TrimVariant.Model;
				// A variant is appended to the model with a space: model "A" with variant "B"
				// gives the type "A B".
				if (!string.IsNullOrEmpty(vehicle.TrimVariant.Variant)) { cboType.Text += string.Format(" {0}", vehicle.TrimVariant.Variant); }

				//model
				txtModel.Text = vehicle.TrimVariant.Trim;

				//platform
				cboPlatform.Text = vehicle.TrimVariant.Platform;

				//fuel type
				cboEngineType.Text = vehicle.TrimVariant.FuelType;

				//gearbox type
				cboGearboxType.Text = vehicle.TrimVariant.GearboxType;

				//drive type
				cboDriveType.Text = vehicle.TrimVariant.DriveType;

				//doors
				txtNumberOfDoors.Value = vehicle.TrimVariant.NumberOfDoors;

				//power
                if (vehicle.TrimVariant.EnginePower != null)
                    txtPower.Value = vehicle.TrimVariant.EnginePower.Value;

				//volume
                if (vehicle.TrimVariant.EngineVolume != null)
                    txtVolume.Value = vehicle.TrimVariant.EngineVolume.Value;
			}
		}

		/// <summary>
		/// The year list runs downward from the current year to 1975. The ranges below cap what
		/// each number box accepts, for example at most 9 doors and 999999 km.
		/// </summary>
		public void MakeLoadSettings()
		{
            //Sorting for ListYear of DateSelection - switch it to false to get descending order
			dteFirstRegistration.ListYearAscendingSort = false;
			dteFirstRegistration.ListYearMax = DateTime.Today.Year;
			dteFirstRegistration.ListYearMin = 1975;

			//Restrict NumbertextBox entries
			txtNumberOfDoors.Minimum = 0;
			txtNumberOfDoors.Maximum = 9;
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
		/// Rebuilds the type list for the new manufacturer. The current type text is kept only if
		/// it equals an item exactly, and UpdateUI then refreshes the cost box visibility, the
		/// dealer flag and all validation errors.
		/// </summary>
		private void cboManufacturer_TextChanged(object sender, EventArgs e)
		{
            string manufacturerText = cboManufacturer.Text;

			//apply types
			cboType.Items.Clear();
            foreach (string s in LookupHelper.GetTypes(ConfigurationInfo.InterfaceInfo.DataModel, manufacturerText, VehicleType.PKW))
			{
				cboType.Items.Add(s);
			}

            //check whether the type text matches an item, if not delete the entry
            if (!cboType.Items.Contains(cboType.Text)) { cboType.Text = string.Empty; }

			//set any input controls and dependent set values to error state if necessary
			UpdateUI();
		}

		/// <summary>
		/// The two climate boxes exclude each other only when the user clicks. Changes made in
		/// code, such as those in ShowEquipment, are not affected, and ShowEquipment enforces the
		/// same rule itself.
		/// </summary>
		private void chxClimaautomatic_CheckedChanged(object sender, CheckedChangedEventArgs e)
		{
			if (e.ChangedByUser && MainForm_gbxEquipment_chxClimaautomatic.Checked) MainForm_gbxEquipment_chxClima.Checked = false;
		}

		private void chxClima_CheckedChanged(object sender, CheckedChangedEventArgs e)
		{
			if (e.ChangedByUser && MainForm_gbxEquipment_chxClima.Checked) MainForm_gbxEquipment_chxClimaautomatic.Checked = false;
		}

		#region CreateNew
        /// <summary>
        /// Setting SelectedIndex to 0 needs InitComboboxes to have filled the lists. Only the
        /// checkboxes inside pnlEquipmentCheckboxes are cleared, so the dealer-only box keeps its
        /// state.
        /// </summary>
        public override void CreateNew(string fileNumber)
        {
			//Reset calculation text
			CalculationText = String.Empty;

			//clear all input values
			cboManufacturer.Text = String.Empty;
			cboType.Text = String.Empty;
			txtModel.Text = String.Empty;
			cboEngineType.SelectedIndex = 0;
			cboPlatform.SelectedIndex = 0;
			cboGearboxType.SelectedIndex = 0;
			cboDriveType.SelectedIndex = 0;
			dteFirstRegistration.Value = null;
			txtMileage.Value = string.Empty;
			txtNumberOfDoors.Value = string.Empty;
			txtPower.Value = string.Empty;
			txtVolume.Value = string.Empty;
			txtPostcode.Text = String.Empty;
			txtColor.Text = String.Empty;

			//clear all equipment checkboxes
			foreach (Control c in this.pnlEquipmentCheckboxes.Controls)
			{
				if (c is AOCheckBox) { ((AOCheckBox)c).Checked = false; }
			}

			SetDefaultRadius();

			//clear cost calculation
			txtCostOfPainting.Text = String.Empty;
			txtCostOfSpareParts.Text = String.Empty;
			txtCostOfWage.Text = String.Empty;

			//clear the calculation result
			this.Result = null;
		}

		#endregion

		/// <summary>
		/// Copies InputInfo.VehicleInfo into the controls. A cost of 0 or below shows as an empty
		/// box. The radius is written when useRadius is true or the setting does not ignore the
		/// imported radius; a radius of 0 or below shows the literal text "automatisch".
		/// </summary>
		public override void SetControlValues(bool useRadius)
		{
			VehicleInfo vi = this.InputInfo.VehicleInfo;
			//paint costs
			txtCostOfPainting.Text = vi.CostInfo.Painting > 0 ? vi.CostInfo.Painting.ToString() : String.Empty;
            
            //wage costs
			txtCostOfWage.Text = vi.CostInfo.Wage > 0 ? vi.CostInfo.Wage.ToString() : String.Empty;

            //spare part costs
            txtCostOfSpareParts.Text = vi.CostInfo.SpareParts > 0 ? vi.CostInfo.SpareParts.ToString() : String.Empty;

			//Radius - Automatic
			if (useRadius || !Settings.Default.IgnoreDefaultRadiusFromImportFile)
			{
				cboRadius.Text = InputInfo.MaximumRegionalSearchRadius > 0 ? InputInfo.MaximumRegionalSearchRadius.ToString() : "automatisch";
			}

			//Check Equipment
			EquipmentText = String.Empty;

			//manufacturer
			cboManufacturer.Text = vi.Manufacturer;

			//type
			cboType.Text = vi.Type;

			//model
			txtModel.Text = vi.Model;

			//engine type
			cboEngineType.Text = vi.EngineType;

			//platform
			cboPlatform.Text = vi.Platform;

			//color
			txtColor.Text = vi.Color;

			//first registration
			if (vi.FirstRegistration != DateTime.MinValue)
			{
				dteFirstRegistration.Value = vi.FirstRegistration;
			}

			//Mileage
			if (vi.Mileage > 0)
			{
				txtMileage.Value = vi.Mileage.ToString();
			}

			//Number of doors
			txtNumberOfDoors.Value = (vi.NumberOfDoors > 0 ? vi.NumberOfDoors.ToString() : String.Empty);

			//Power
			txtPower.Value = (vi.Power > 0 ? vi.Power.ToString() : String.Empty);

			//Volume
			txtVolume.Value = (vi.Volume > 0 ? vi.Volume.ToString() : String.Empty);

			//Postcode
			txtPostcode.Text = vi.Postcode;

			//Equipment checkboxes
			ShowEquipment(vi);
			// EquipmentText is set only after the checkboxes have been updated from the parsed
			// equipment.
			EquipmentText = vi.EquipmentText;

			//Drive Type
			if (!string.IsNullOrEmpty(vi.DriveType))
			{
				cboDriveType.Text = vi.DriveType;
			}
			else if (cboDriveType.Items.Count > 0)
			{
				cboDriveType.SelectedIndex = 0;
			}

			//Gear type
			if (string.IsNullOrEmpty(cboGearboxType.Text))
			{
				cboGearboxType.Text = Helper.ParseGearCategory(vi.GearboxType);
			}
			if (string.IsNullOrEmpty(cboGearboxType.Text))
			{
				cboGearboxType.Text = vi.GearboxType;
			}
			if (string.IsNullOrEmpty(cboGearboxType.Text))
			{
				cboGearboxType.Text = Helper.ParseGearCategory(vi.EquipmentText);
			}

			//OnlyDealerCars
			gbxOptions_chxOnlyDealerCars.Checked = InputInfo.OnlyDealerCars;
		}

        /// <summary>
        ///     Init Comboboxes, set tags if necassary
        /// </summary>
        public void InitComboboxes()
        {
            // Engine, gearbox and platform each get an empty first item that is selected by
            // default, so validation reports them as missing until the user picks a value. The
            // drive-type list starts with the localized "any" entry and a localized second entry,
            // followed by the lookup values.
            cboManufacturer.Items.Clear();
            cboManufacturer.Items.AddRange(LookupHelper.GetManufacturer(ConfigurationInfo.InterfaceInfo.DataModel, VehicleType.PKW));
            cboType.Items.Clear();

            cboEngineType.Items.Clear();
            cboEngineType.Items.Add("");
            cboEngineType.Items.AddRange(LookupHelper.GetEngineTypes(ConfigurationInfo.InterfaceInfo.DataModel));
            cboEngineType.SelectedIndex = 0;

            cboGearboxType.Items.Clear();
            cboGearboxType.Items.Add("");
            cboGearboxType.Items.AddRange(LookupHelper.GetGearTypes(ConfigurationInfo.InterfaceInfo.DataModel));
            cboGearboxType.SelectedIndex = 0;

            cboDriveType.Items.Clear();
            cboDriveType.Items.Add(Globals.ResourceHandler.GetString("MainForm_Result_SearchParameter_Any"));
            cboDriveType.Items.Add(Globals.ResourceHandler.GetString("LOCAL_No4x4"));
            cboDriveType.Items.AddRange(LookupHelper.GetDriveTypes(ConfigurationInfo.InterfaceInfo.DataModel));
            cboDriveType.SelectedIndex = 0; //localized as "Any"

            cboPlatform.Items.Clear();
            cboPlatform.Items.Add("");
            cboPlatform.Items.AddRange(LookupHelper.GetBodyTypes(ConfigurationInfo.InterfaceInfo.DataModel, Model.VehicleType.PKW));
            cboPlatform.SelectedIndex = 0;

            cboRadius.Items.Clear();
			cboRadius.Items.AddRange(GetRadiusComboboxItems());
        	cboRadius.SelectedIndex = 0;
        }

        /// <summary>
        /// Text that does not parse as an integer, such as the localized automatic entry, returns
        /// 0.
        /// </summary>
        public override int ReadRadius()
        {
            int radius;
            int.TryParse(cboRadius.Text, out radius);
            return radius;
        }
        #endregion

        /// <summary>
        /// Example: painting 100, spare parts 200 and wage 300 give a total of 600, and with vat
        /// 0.19 a gross total of 714. Both are formatted with "N" in the current culture. The total
        /// boxes are themselves wired to CostOfRepairs_TextChanged, so writing them calls this
        /// method again.
        /// </summary>
        public void CalculateCostOfTotalRepairsGross()
		{
			decimal _paint;
			decimal.TryParse(txtCostOfPainting.Text, out _paint);
			decimal _sparePart;
			decimal.TryParse(txtCostOfSpareParts.Text, out _sparePart);
			decimal _wage;
			decimal.TryParse(txtCostOfWage.Text, out _wage);

			decimal totalCosts = _paint + _sparePart + _wage;
			txtCostOfTotalRepairs.Text = totalCosts.ToString("N");

            decimal totalCostsGross = totalCosts * (1 + vat);
			txtCostOfTotalRepairsGross.Text = totalCostsGross.ToString("N");
		}

        /// <summary>
        /// The cost group is shown according to the transaction setting, and the dealer-only choice
        /// is copied into the transaction before the errors are re-checked.
        /// </summary>
        public override void UpdateUI()
        {
            //costs
            MainForm_gbxCostOfRepair.Visible = ConfigurationInfo.TransactionInfo.CostsOfRepairEnabled;

            // Dealer
            ConfigurationInfo.TransactionInfo.OnlyDealerCars = gbxOptions_chxOnlyDealerCars.Checked;

            //set any input controls and dependent set values to error state if necessary
            SetInputErrors();
        }
        #region private methods

        /// <summary>
        /// The data-model string is used as a culture name for both equipment parsers. VIN
        /// equipment comes first, and items from the regular equipment text are added only if the
        /// list does not already contain them.
        /// </summary>
        private void ShowEquipment(VehicleInfo vehicleInfo)
        {
            CultureInfo cultureInfo = new CultureInfo(MainForm.ActiveControl.ConfigurationInfo.InterfaceInfo.DataModel);
            Equipment ausstattungVin = new Equipment(vehicleInfo.VinEquipmentText, cultureInfo);
            Equipment ausstattung = new Equipment(vehicleInfo.EquipmentText, cultureInfo);
            List<EquipmentItem> completeEquipment = new List<EquipmentItem>();
            foreach (EquipmentItem equipmentItem in ausstattungVin.Items) { completeEquipment.Add(equipmentItem); }
            foreach (EquipmentItem equipmentItem in ausstattung.Items)
            {
                if (!completeEquipment.Contains(equipmentItem))
                {
                    completeEquipment.Add(equipmentItem);
                }
            }
            MainForm_gbxEquipment_chxClimaautomatic.Checked = ContainsItem(completeEquipment, "KLA");
            MainForm_gbxEquipment_chxLeatherseats.Checked = ContainsItem(completeEquipment, "LED");
            MainForm_gbxEquipment_chxNavigation.Checked = ContainsItem(completeEquipment, "NAV");
            MainForm_gbxEquipment_chxXenon.Checked = ContainsItem(completeEquipment, "XEN");
            // Manual climate is checked only when automatic climate is not, which matches the
            // exclusion the user-click handlers apply.
            MainForm_gbxEquipment_chxClima.Checked = !MainForm_gbxEquipment_chxClimaautomatic.Checked && ContainsItem(completeEquipment, "KLM");
            MainForm_gbxEquipment_chxHitch.Checked = ContainsItem(completeEquipment, "ANH");
            MainForm_gbxEquipment_chxParticleFilter.Checked = ContainsItem(completeEquipment, "DPF");
            MainForm_gbxEquipment_chxSunroof.Checked = ContainsItem(completeEquipment, "SDA");
            MainForm_gbxEquipment_chxPDC.Checked = ContainsItem(completeEquipment, "PDC");
            MainForm_gbxEquipment_chxHeadUp.Checked = ContainsItem(completeEquipment, "HUD");
            MainForm_gbxEquipment_chxAuxiliaryHeating.Checked = ContainsItem(completeEquipment, "STH");
        }

        #endregion
	}
}
