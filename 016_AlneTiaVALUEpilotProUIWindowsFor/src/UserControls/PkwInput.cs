/*
 * Designer part of the input control: declares the labels, boxes, checkboxes and layout tables,
 * places them in four group boxes and wires the manufacturer, climate and cost events to handlers
 * in the logic part. Dispose releases the components container when one exists, then calls the
 * base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Common;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls
{
	partial class PkwInput
	{		
		/// <summary>
		/// Logger created under a fixed name when the control is constructed.
		/// </summary>
		private readonly Log logger = new Log("PkwInputControl");
        private AlneTia.Controls.AOGroupBox MainForm_gbxInput;
		private AlneTia.Controls.AOLabel MainForm_gbxInput_lblManufacturer;
		private AlneTia.Controls.AOLabel MainForm_gbxInput_lblType;
		private AlneTia.Controls.AOLabel MainForm_gbxInput_lblModel;
		private AlneTia.Controls.AOLabel MainForm_gbxInput_lblEngineType;
		private AlneTia.Controls.AONumberTextBox txtNumberOfDoors;
		private AlneTia.Controls.AOLabel MainForm_gbxInput_lblGearboxType;
		private AlneTia.Controls.AOComboBox cboManufacturer;
		private AlneTia.Controls.AOTextBox txtModel;
        private AlneTia.Controls.AOComboBox cboType;
        private AlneTia.Controls.AOComboBox cboEngineType;
		private AlneTia.Controls.AOComboBox cboGearboxType;
		private AlneTia.Controls.AOLabel MainForm_gbxInput_lblNumberOfDoors;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_RadiusSearch;
        /// <summary>
        /// Radius combo. The logic part fills it in InitComboboxes and replaces its first item on a
        /// language change.
        /// </summary>
        private AlneTia.Controls.AOComboBox cboRadius;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_PostCode;
        private AlneTia.Controls.AOTextBox txtPostcode;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_lblVolume;
        private AlneTia.Controls.AONumberTextBox txtVolume;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_lblPower;
        private AlneTia.Controls.AONumberTextBox txtPower;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_lblMileage;
        private AlneTia.Controls.AONumberTextBox txtMileage;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_lblColor;
        private AlneTia.Controls.AOTextBox txtColor;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_lblPlatform;
        private AlneTia.Controls.AOComboBox cboPlatform;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_lblDriveType;
        private AlneTia.Controls.AOComboBox cboDriveType;
        private AlneTia.Controls.AOLabel MainForm_gbxInput_lblFirstRegistrationDate;
        private AlneTia.Controls.AODateSelection dteFirstRegistration;
        private AlneTia.Controls.AOGroupBox MainForm_gbxEquipment;
		/// <summary>
		/// CreateNew unchecks every AOCheckBox inside this panel, so an equipment checkbox placed
		/// here is reset automatically, while one placed elsewhere is not.
		/// </summary>
		private TableLayoutPanel pnlEquipmentCheckboxes;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxHeadUp;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxClimaautomatic;
        private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxClima;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxParticleFilter;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxLeatherseats;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxNavigation;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxHitch;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxXenon;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxSunroof;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxPDC;
		private AlneTia.Controls.AOCheckBox MainForm_gbxEquipment_chxAuxiliaryHeating;
        private AlneTia.Controls.AOGroupBox MainForm_gbxCostOfRepair;
        private TableLayoutPanel tlpCostOfRepairs;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfWage;
        /// <summary>
        /// Read-only in the designer and filled only by CalculateCostOfTotalRepairsGross.
        /// </summary>
        private AlneTia.Controls.AONumberTextBox txtCostOfTotalRepairsGross;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross;
        /// <summary>
        /// Internal, so code elsewhere in the assembly can reach this box directly, as it can the
        /// other internal cost and option fields.
        /// </summary>
        internal AlneTia.Controls.AONumberTextBox txtCostOfWage;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfWage_Currency;
        internal AlneTia.Controls.AONumberTextBox txtCostOfTotalRepairs;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfPainting_Currency;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfTotalRepairs;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfPainting;
        internal AlneTia.Controls.AONumberTextBox txtCostOfPainting;
        private AlneTia.Controls.AOLabel MainForm_gbxCostOfRepair_lblCostOfSpareParts;
        internal AlneTia.Controls.AONumberTextBox txtCostOfSpareParts;
        private AlneTia.Controls.AOGroupBox MainForm_gbxOptions;
        private TableLayoutPanel tlpRequest;
        /// <summary>
        /// This box sits in the options table, not in the equipment panel, so CreateNew leaves it
        /// unchanged. UpdateUI copies its state into the transaction.
        /// </summary>
        internal AlneTia.Controls.AOCheckBox gbxOptions_chxOnlyDealerCars;
        private AlneTia.Controls.AOLabel MainForm_gbxOptions_lblFileNumber;
        internal AlneTia.Controls.AOTextBox txtFilenumber;

		/// <summary>
		/// InitializeComponent here never assigns this container, so Dispose skips it while it is
		/// still null.
		/// </summary>
		private IContainer components = null;
		
		///<summary>
		/// Clean up any resources being used.
		///</summary>
        protected override void Dispose(bool disposing)
        {
            // Owned resources are released only on an explicit dispose; base.Dispose always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
		
		///<summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		///</summary>
		private void InitializeComponent()
		{
            this.MainForm_gbxInput_lblManufacturer = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxInput_lblType = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxInput_lblModel = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxInput_lblEngineType = new AlneTia.Controls.AOLabel();
            this.txtNumberOfDoors = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxInput_lblGearboxType = new AlneTia.Controls.AOLabel();
            this.cboManufacturer = new AlneTia.Controls.AOComboBox();
            this.txtModel = new AlneTia.Controls.AOTextBox();
            this.cboType = new AlneTia.Controls.AOComboBox();
            this.cboEngineType = new AlneTia.Controls.AOComboBox();
            this.cboGearboxType = new AlneTia.Controls.AOComboBox();
            this.MainForm_gbxInput_lblNumberOfDoors = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxInput_RadiusSearch = new AlneTia.Controls.AOLabel();
            this.cboRadius = new AlneTia.Controls.AOComboBox();
            this.MainForm_gbxInput_PostCode = new AlneTia.Controls.AOLabel();
            this.txtPostcode = new AlneTia.Controls.AOTextBox();
            this.MainForm_gbxInput_lblVolume = new AlneTia.Controls.AOLabel();
            this.txtVolume = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxInput_lblPower = new AlneTia.Controls.AOLabel();
            this.txtPower = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxInput_lblMileage = new AlneTia.Controls.AOLabel();
            this.txtMileage = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxInput_lblColor = new AlneTia.Controls.AOLabel();
            this.txtColor = new AlneTia.Controls.AOTextBox();
            this.MainForm_gbxInput_lblPlatform = new AlneTia.Controls.AOLabel();
            this.cboPlatform = new AlneTia.Controls.AOComboBox();
            this.MainForm_gbxInput_lblDriveType = new AlneTia.Controls.AOLabel();
            this.cboDriveType = new AlneTia.Controls.AOComboBox();
            this.MainForm_gbxInput_lblFirstRegistrationDate = new AlneTia.Controls.AOLabel();
            this.dteFirstRegistration = new AlneTia.Controls.AODateSelection();
            this.MainForm_gbxInput = new AlneTia.Controls.AOGroupBox();
            this.MainForm_gbxEquipment = new AlneTia.Controls.AOGroupBox();
            this.pnlEquipmentCheckboxes = new System.Windows.Forms.TableLayoutPanel();
            this.MainForm_gbxEquipment_chxHeadUp = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxClimaautomatic = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxClima = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxParticleFilter = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxLeatherseats = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxNavigation = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxHitch = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxXenon = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxSunroof = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxPDC = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxEquipment_chxAuxiliaryHeating = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxCostOfRepair = new AlneTia.Controls.AOGroupBox();
            this.tlpCostOfRepairs = new System.Windows.Forms.TableLayoutPanel();
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxCostOfRepair_lblCostOfWage = new AlneTia.Controls.AOLabel();
            this.txtCostOfTotalRepairsGross = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross = new AlneTia.Controls.AOLabel();
            this.txtCostOfWage = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency = new AlneTia.Controls.AOLabel();
            this.txtCostOfTotalRepairs = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs = new AlneTia.Controls.AOLabel();
            this.MainForm_gbxCostOfRepair_lblCostOfPainting = new AlneTia.Controls.AOLabel();
            this.txtCostOfPainting = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts = new AlneTia.Controls.AOLabel();
            this.txtCostOfSpareParts = new AlneTia.Controls.AONumberTextBox();
            this.MainForm_gbxOptions = new AlneTia.Controls.AOGroupBox();
            this.tlpRequest = new System.Windows.Forms.TableLayoutPanel();
            this.gbxOptions_chxOnlyDealerCars = new AlneTia.Controls.AOCheckBox();
            this.MainForm_gbxOptions_lblFileNumber = new AlneTia.Controls.AOLabel();
            this.txtFilenumber = new AlneTia.Controls.AOTextBox();
            System.Windows.Forms.TableLayoutPanel TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            TableLayoutPanel1.SuspendLayout();
            this.MainForm_gbxInput.SuspendLayout();
            this.MainForm_gbxEquipment.SuspendLayout();
            this.pnlEquipmentCheckboxes.SuspendLayout();
            this.MainForm_gbxCostOfRepair.SuspendLayout();
            this.tlpCostOfRepairs.SuspendLayout();
            this.MainForm_gbxOptions.SuspendLayout();
            this.tlpRequest.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 4;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblManufacturer, 0, 0);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblType, 0, 1);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblModel, 0, 2);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblEngineType, 0, 3);
            TableLayoutPanel1.Controls.Add(this.txtNumberOfDoors, 3, 0);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblGearboxType, 0, 4);
            TableLayoutPanel1.Controls.Add(this.cboManufacturer, 1, 0);
            TableLayoutPanel1.Controls.Add(this.txtModel, 1, 2);
            TableLayoutPanel1.Controls.Add(this.cboType, 1, 1);
            TableLayoutPanel1.Controls.Add(this.cboEngineType, 1, 3);
            TableLayoutPanel1.Controls.Add(this.cboGearboxType, 1, 4);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblNumberOfDoors, 2, 0);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_RadiusSearch, 2, 6);
            TableLayoutPanel1.Controls.Add(this.cboRadius, 3, 6);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_PostCode, 2, 5);
            TableLayoutPanel1.Controls.Add(this.txtPostcode, 3, 5);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblVolume, 2, 4);
            TableLayoutPanel1.Controls.Add(this.txtVolume, 3, 4);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblPower, 2, 3);
            TableLayoutPanel1.Controls.Add(this.txtPower, 3, 3);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblMileage, 2, 2);
            TableLayoutPanel1.Controls.Add(this.txtMileage, 3, 2);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblColor, 2, 1);
            TableLayoutPanel1.Controls.Add(this.txtColor, 3, 1);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblPlatform, 0, 6);
            TableLayoutPanel1.Controls.Add(this.cboPlatform, 1, 6);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblDriveType, 0, 5);
            TableLayoutPanel1.Controls.Add(this.cboDriveType, 1, 5);
            TableLayoutPanel1.Controls.Add(this.MainForm_gbxInput_lblFirstRegistrationDate, 0, 7);
            TableLayoutPanel1.Controls.Add(this.dteFirstRegistration, 1, 7);
            TableLayoutPanel1.Location = new System.Drawing.Point(5, 14);
            TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            TableLayoutPanel1.Name = "tplInput";
            TableLayoutPanel1.RowCount = 8;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            TableLayoutPanel1.Size = new System.Drawing.Size(478, 201);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // lblManufacturer
            // 
            this.MainForm_gbxInput_lblManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblManufacturer.AutoSize = true;
            this.MainForm_gbxInput_lblManufacturer.Image = null;
            this.MainForm_gbxInput_lblManufacturer.Location = new System.Drawing.Point(3, 5);
            this.MainForm_gbxInput_lblManufacturer.Name = "MainForm_gbxInput_lblManufacturer";
            this.MainForm_gbxInput_lblManufacturer.Prefix = null;
            this.MainForm_gbxInput_lblManufacturer.Size = new System.Drawing.Size(59, 14);
            this.MainForm_gbxInput_lblManufacturer.Suffix = null;
            this.MainForm_gbxInput_lblManufacturer.TabIndex = 75;
            this.MainForm_gbxInput_lblManufacturer.Text = "[Hersteller]";
            this.MainForm_gbxInput_lblManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm_gbxInput_lblType
            // 
            this.MainForm_gbxInput_lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblType.AutoSize = true;
            this.MainForm_gbxInput_lblType.Image = null;
            this.MainForm_gbxInput_lblType.Location = new System.Drawing.Point(3, 29);
            this.MainForm_gbxInput_lblType.Name = "MainForm_gbxInput_lblType";
            this.MainForm_gbxInput_lblType.Prefix = null;
            this.MainForm_gbxInput_lblType.Size = new System.Drawing.Size(30, 14);
            this.MainForm_gbxInput_lblType.Suffix = null;
            this.MainForm_gbxInput_lblType.TabIndex = 76;
            this.MainForm_gbxInput_lblType.Text = "[Typ]";
            this.MainForm_gbxInput_lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblModel
            // 
            this.MainForm_gbxInput_lblModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblModel.AutoSize = true;
            this.MainForm_gbxInput_lblModel.Image = null;
            this.MainForm_gbxInput_lblModel.Location = new System.Drawing.Point(3, 53);
            this.MainForm_gbxInput_lblModel.Name = "MainForm_gbxInput_lblModel";
            this.MainForm_gbxInput_lblModel.Prefix = null;
            this.MainForm_gbxInput_lblModel.Size = new System.Drawing.Size(53, 14);
            this.MainForm_gbxInput_lblModel.Suffix = null;
            this.MainForm_gbxInput_lblModel.TabIndex = 94;
            this.MainForm_gbxInput_lblModel.Text = "[Variante]";
            this.MainForm_gbxInput_lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEngineType
            // 
            this.MainForm_gbxInput_lblEngineType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblEngineType.AutoSize = true;
            this.MainForm_gbxInput_lblEngineType.Image = null;
            this.MainForm_gbxInput_lblEngineType.Location = new System.Drawing.Point(3, 77);
            this.MainForm_gbxInput_lblEngineType.Name = "MainForm_gbxInput_lblEngineType";
            this.MainForm_gbxInput_lblEngineType.Prefix = null;
            this.MainForm_gbxInput_lblEngineType.Size = new System.Drawing.Size(54, 14);
            this.MainForm_gbxInput_lblEngineType.Suffix = null;
            this.MainForm_gbxInput_lblEngineType.TabIndex = 77;
            this.MainForm_gbxInput_lblEngineType.Text = "[Motorart]";
            this.MainForm_gbxInput_lblEngineType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNumberOfDoors
            // 
            this.txtNumberOfDoors.AllowValuesAboveMaximum = false;
            this.txtNumberOfDoors.AllowValuesBelowMinimum = false;
            this.txtNumberOfDoors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNumberOfDoors.DataObjectClassName = null;
            this.txtNumberOfDoors.DataObjectPropertyName = null;
            this.txtNumberOfDoors.ErrorProvider = null;
            this.txtNumberOfDoors.Increment = 1;
            this.txtNumberOfDoors.InputValidationRegularExpression = null;
            this.txtNumberOfDoors.Location = new System.Drawing.Point(351, 3);
            this.txtNumberOfDoors.MaxLength = 10;
            this.txtNumberOfDoors.Name = "txtNumberOfDoors";
            this.txtNumberOfDoors.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
            this.txtNumberOfDoors.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNumberOfDoors.SelectedText = "";
            this.txtNumberOfDoors.SelectionLength = 0;
            this.txtNumberOfDoors.SelectionStart = 0;
            this.txtNumberOfDoors.Size = new System.Drawing.Size(103, 24);
            this.txtNumberOfDoors.StartNumber = ((long)(0));
            this.txtNumberOfDoors.TabIndex = 9;
            this.txtNumberOfDoors.Text = "0";
            this.txtNumberOfDoors.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            // 
            // lblGearboxType
            // 
            this.MainForm_gbxInput_lblGearboxType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblGearboxType.AutoSize = true;
            this.MainForm_gbxInput_lblGearboxType.Image = null;
            this.MainForm_gbxInput_lblGearboxType.Location = new System.Drawing.Point(3, 101);
            this.MainForm_gbxInput_lblGearboxType.Name = "MainForm_gbxInput_lblGearboxType";
            this.MainForm_gbxInput_lblGearboxType.Prefix = null;
            this.MainForm_gbxInput_lblGearboxType.Size = new System.Drawing.Size(67, 14);
            this.MainForm_gbxInput_lblGearboxType.Suffix = null;
            this.MainForm_gbxInput_lblGearboxType.TabIndex = 84;
            this.MainForm_gbxInput_lblGearboxType.Text = "[Getriebeart]";
            this.MainForm_gbxInput_lblGearboxType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboManufacturer
            // 
            this.cboManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboManufacturer.DisplayMember = "";
            this.cboManufacturer.ErrorProvider = null;
            this.cboManufacturer.ItemHeight = 13;
            this.cboManufacturer.Location = new System.Drawing.Point(91, 3);
            this.cboManufacturer.MaxLength = 0x7FFF;
            this.cboManufacturer.Name = "cboManufacturer";
            this.cboManufacturer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboManufacturer.SelectedIndex = -1;
            this.cboManufacturer.SelectedText = "";
            this.cboManufacturer.SelectionLength = 0;
            this.cboManufacturer.SelectionStart = 0;
            this.cboManufacturer.Size = new System.Drawing.Size(129, 24);
            this.cboManufacturer.Sorted = false;
            this.cboManufacturer.TabIndex = 1;
            this.cboManufacturer.ValueMember = "";
            this.cboManufacturer.TextChanged += new System.EventHandler(this.cboManufacturer_TextChanged);
            // 
            // txtModel
            // 
            this.txtModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtModel.ErrorProvider = null;
            this.txtModel.Lines = new string[0];
            this.txtModel.Location = new System.Drawing.Point(91, 51);
            this.txtModel.MaxLength = 100;
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = false;
            this.txtModel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtModel.SelectedText = "";
            this.txtModel.SelectionLength = 0;
            this.txtModel.SelectionStart = 0;
            this.txtModel.Size = new System.Drawing.Size(129, 24);
            this.txtModel.TabIndex = 3;
            // 
            // cboType
            // 
            this.cboType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboType.DisplayMember = "";
            this.cboType.ErrorProvider = null;
            this.cboType.ItemHeight = 13;
            this.cboType.Location = new System.Drawing.Point(91, 27);
            this.cboType.MaxLength = 0x7FFF;
            this.cboType.Name = "cboType";
            this.cboType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboType.SelectedIndex = -1;
            this.cboType.SelectedText = "";
            this.cboType.SelectionLength = 0;
            this.cboType.SelectionStart = 0;
            this.cboType.Size = new System.Drawing.Size(129, 24);
            this.cboType.Sorted = false;
            this.cboType.TabIndex = 2;
            this.cboType.ValueMember = "";
            // 
            // cboEngineType
            // 
            this.cboEngineType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboEngineType.DisplayMember = "";
            this.cboEngineType.ErrorProvider = null;
            this.cboEngineType.ItemHeight = 13;
            this.cboEngineType.Location = new System.Drawing.Point(91, 75);
            this.cboEngineType.MaxLength = 100;
            this.cboEngineType.Name = "cboEngineType";
            this.cboEngineType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboEngineType.SelectedIndex = -1;
            this.cboEngineType.SelectedText = "";
            this.cboEngineType.SelectionLength = 0;
            this.cboEngineType.SelectionStart = 0;
            this.cboEngineType.Size = new System.Drawing.Size(129, 24);
            this.cboEngineType.Sorted = false;
            this.cboEngineType.TabIndex = 4;
            this.cboEngineType.ValueMember = "";
            // 
            // cboGearboxType
            // 
            this.cboGearboxType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboGearboxType.DisplayMember = "";
            this.cboGearboxType.ErrorProvider = null;
            this.cboGearboxType.ItemHeight = 13;
            this.cboGearboxType.Location = new System.Drawing.Point(91, 99);
            this.cboGearboxType.MaxLength = 100;
            this.cboGearboxType.Name = "cboGearboxType";
            this.cboGearboxType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboGearboxType.SelectedIndex = -1;
            this.cboGearboxType.SelectedText = "";
            this.cboGearboxType.SelectionLength = 0;
            this.cboGearboxType.SelectionStart = 0;
            this.cboGearboxType.Size = new System.Drawing.Size(129, 24);
            this.cboGearboxType.Sorted = false;
            this.cboGearboxType.TabIndex = 5;
            this.cboGearboxType.ValueMember = "";
            // 
            // lblNumberOfDoors
            // 
            this.MainForm_gbxInput_lblNumberOfDoors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblNumberOfDoors.AutoSize = true;
            this.MainForm_gbxInput_lblNumberOfDoors.Image = null;
            this.MainForm_gbxInput_lblNumberOfDoors.Location = new System.Drawing.Point(245, 5);
            this.MainForm_gbxInput_lblNumberOfDoors.Name = "MainForm_gbxInput_lblNumberOfDoors";
            this.MainForm_gbxInput_lblNumberOfDoors.Prefix = null;
            this.MainForm_gbxInput_lblNumberOfDoors.Size = new System.Drawing.Size(41, 14);
            this.MainForm_gbxInput_lblNumberOfDoors.Suffix = null;
            this.MainForm_gbxInput_lblNumberOfDoors.TabIndex = 82;
            this.MainForm_gbxInput_lblNumberOfDoors.Text = "[Türen]";
            this.MainForm_gbxInput_lblNumberOfDoors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadiusSearch
            // 
            this.MainForm_gbxInput_RadiusSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_RadiusSearch.AutoSize = true;
            this.MainForm_gbxInput_RadiusSearch.Image = null;
            this.MainForm_gbxInput_RadiusSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MainForm_gbxInput_RadiusSearch.Location = new System.Drawing.Point(245, 149);
            this.MainForm_gbxInput_RadiusSearch.Name = "MainForm_gbxInput_RadiusSearch";
            this.MainForm_gbxInput_RadiusSearch.Prefix = null;
            this.MainForm_gbxInput_RadiusSearch.Size = new System.Drawing.Size(80, 14);
            this.MainForm_gbxInput_RadiusSearch.Suffix = null;
            this.MainForm_gbxInput_RadiusSearch.TabIndex = 99;
            this.MainForm_gbxInput_RadiusSearch.Text = "[Umkreissuche]";
            this.MainForm_gbxInput_RadiusSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRadius
            // 
            this.cboRadius.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboRadius.DisplayMember = "";
            this.cboRadius.ErrorProvider = null;
            this.cboRadius.ItemHeight = 13;
            this.cboRadius.Location = new System.Drawing.Point(351, 147);
            this.cboRadius.MaxLength = 100;
            this.cboRadius.Name = "cboRadius";
            this.cboRadius.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboRadius.SelectedIndex = -1;
            this.cboRadius.SelectedText = "";
            this.cboRadius.SelectionLength = 0;
            this.cboRadius.SelectionStart = 0;
            this.cboRadius.Size = new System.Drawing.Size(103, 24);
            this.cboRadius.Sorted = false;
            this.cboRadius.TabIndex = 17;
            this.cboRadius.ValueMember = "";
            // 
            // lblPostCode
            // 
            this.MainForm_gbxInput_PostCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_PostCode.AutoSize = true;
            this.MainForm_gbxInput_PostCode.Image = null;
            this.MainForm_gbxInput_PostCode.Location = new System.Drawing.Point(245, 125);
            this.MainForm_gbxInput_PostCode.Name = "MainForm_gbxInput_PostCode";
            this.MainForm_gbxInput_PostCode.Prefix = null;
            this.MainForm_gbxInput_PostCode.Size = new System.Drawing.Size(30, 14);
            this.MainForm_gbxInput_PostCode.Suffix = null;
            this.MainForm_gbxInput_PostCode.TabIndex = 89;
            this.MainForm_gbxInput_PostCode.Text = "[PLZ]";
            this.MainForm_gbxInput_PostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPostcode
            // 
            this.txtPostcode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPostcode.ErrorProvider = null;
            this.txtPostcode.Lines = new string[0];
            this.txtPostcode.Location = new System.Drawing.Point(351, 123);
            this.txtPostcode.MaxLength = 10;
            this.txtPostcode.Name = "txtPostcode";
            this.txtPostcode.ReadOnly = false;
            this.txtPostcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPostcode.SelectedText = "";
            this.txtPostcode.SelectionLength = 0;
            this.txtPostcode.SelectionStart = 0;
            this.txtPostcode.Size = new System.Drawing.Size(103, 24);
            this.txtPostcode.TabIndex = 16;
            this.txtPostcode.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            // 
            // MainForm_gbxInput_lblVolume
            // 
            this.MainForm_gbxInput_lblVolume.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblVolume.AutoSize = true;
            this.MainForm_gbxInput_lblVolume.Image = null;
            this.MainForm_gbxInput_lblVolume.Location = new System.Drawing.Point(245, 101);
            this.MainForm_gbxInput_lblVolume.Name = "MainForm_gbxInput_lblVolume";
            this.MainForm_gbxInput_lblVolume.Prefix = null;
            this.MainForm_gbxInput_lblVolume.Size = new System.Drawing.Size(88, 14);
            this.MainForm_gbxInput_lblVolume.Suffix = null;
            this.MainForm_gbxInput_lblVolume.TabIndex = 98;
            this.MainForm_gbxInput_lblVolume.Text = "[Hubraum (ccm)]";
            this.MainForm_gbxInput_lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVolume
            // 
            this.txtVolume.AllowValuesBelowMinimum = false;
            this.txtVolume.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtVolume.DataObjectClassName = null;
            this.txtVolume.DataObjectPropertyName = null;
            this.txtVolume.ErrorProvider = null;
            this.txtVolume.Increment = 100;
            this.txtVolume.InputValidationRegularExpression = null;
            this.txtVolume.Location = new System.Drawing.Point(351, 99);
            this.txtVolume.MaxLength = 10;
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
            this.txtVolume.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtVolume.SelectedText = "";
            this.txtVolume.SelectionLength = 0;
            this.txtVolume.SelectionStart = 0;
            this.txtVolume.Size = new System.Drawing.Size(103, 24);
            this.txtVolume.StartNumber = ((long)(0));
            this.txtVolume.TabIndex = 13;
            this.txtVolume.Text = "0";
            this.txtVolume.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            // 
            // MainForm_gbxInput_lblPower
            // 
            this.MainForm_gbxInput_lblPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblPower.AutoSize = true;
            this.MainForm_gbxInput_lblPower.Image = null;
            this.MainForm_gbxInput_lblPower.Location = new System.Drawing.Point(245, 77);
            this.MainForm_gbxInput_lblPower.Name = "MainForm_gbxInput_lblPower";
            this.MainForm_gbxInput_lblPower.Prefix = null;
            this.MainForm_gbxInput_lblPower.Size = new System.Drawing.Size(79, 14);
            this.MainForm_gbxInput_lblPower.Suffix = null;
            this.MainForm_gbxInput_lblPower.TabIndex = 81;
            this.MainForm_gbxInput_lblPower.Text = "[Leistung (kw)]";
            this.MainForm_gbxInput_lblPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPower
            // 
            this.txtPower.AllowValuesBelowMinimum = false;
            this.txtPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPower.DataObjectClassName = null;
            this.txtPower.DataObjectPropertyName = null;
            this.txtPower.ErrorProvider = null;
            this.txtPower.Increment = 10;
            this.txtPower.InputValidationRegularExpression = null;
            this.txtPower.Location = new System.Drawing.Point(351, 75);
            this.txtPower.MaxLength = 10;
            this.txtPower.Name = "txtPower";
            this.txtPower.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
            this.txtPower.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPower.SelectedText = "";
            this.txtPower.SelectionLength = 0;
            this.txtPower.SelectionStart = 0;
            this.txtPower.Size = new System.Drawing.Size(103, 24);
            this.txtPower.StartNumber = ((long)(0));
            this.txtPower.TabIndex = 11;
            this.txtPower.Text = "0";
            this.txtPower.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            // 
            // MainForm_gbxInput_lblMileage
            // 
            this.MainForm_gbxInput_lblMileage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblMileage.AutoSize = true;
            this.MainForm_gbxInput_lblMileage.Image = null;
            this.MainForm_gbxInput_lblMileage.Location = new System.Drawing.Point(245, 53);
            this.MainForm_gbxInput_lblMileage.Name = "MainForm_gbxInput_lblMileage";
            this.MainForm_gbxInput_lblMileage.Prefix = null;
            this.MainForm_gbxInput_lblMileage.Size = new System.Drawing.Size(98, 14);
            this.MainForm_gbxInput_lblMileage.Suffix = null;
            this.MainForm_gbxInput_lblMileage.TabIndex = 80;
            this.MainForm_gbxInput_lblMileage.Text = "[Laufleistung (km)]";
            this.MainForm_gbxInput_lblMileage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMileage
            // 
            this.txtMileage.AllowValuesBelowMinimum = false;
            this.txtMileage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMileage.DataObjectClassName = null;
            this.txtMileage.DataObjectPropertyName = null;
            this.txtMileage.ErrorProvider = null;
            this.txtMileage.Increment = 10000;
            this.txtMileage.InputValidationRegularExpression = null;
            this.txtMileage.Location = new System.Drawing.Point(351, 51);
            this.txtMileage.MaxLength = 10;
            this.txtMileage.Name = "txtMileage";
            this.txtMileage.NumberType = AlneTia.Controls.NumberTypeEnum.Integer;
            this.txtMileage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMileage.SelectedText = "";
            this.txtMileage.SelectionLength = 0;
            this.txtMileage.SelectionStart = 0;
            this.txtMileage.Size = new System.Drawing.Size(103, 24);
            this.txtMileage.StartNumber = ((long)(0));
            this.txtMileage.TabIndex = 10;
            this.txtMileage.Text = "0";
            this.txtMileage.ValueType = AlneTia.Data.ValueTypeEnum.Integer;
            // 
            // MainForm_gbxInput_lblColor
            // 
            this.MainForm_gbxInput_lblColor.Image = null;
            this.MainForm_gbxInput_lblColor.Location = new System.Drawing.Point(245, 27);
            this.MainForm_gbxInput_lblColor.Name = "MainForm_gbxInput_lblColor";
            this.MainForm_gbxInput_lblColor.Prefix = null;
            this.MainForm_gbxInput_lblColor.Size = new System.Drawing.Size(50, 18);
            this.MainForm_gbxInput_lblColor.Suffix = null;
            this.MainForm_gbxInput_lblColor.TabIndex = 100;
            this.MainForm_gbxInput_lblColor.Text = "[Farbe]";
            this.MainForm_gbxInput_lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtColor
            // 
            this.txtColor.ErrorProvider = null;
            this.txtColor.Lines = new string[0];
            this.txtColor.Location = new System.Drawing.Point(351, 27);
            this.txtColor.MaxLength = 0x7FFF;
            this.txtColor.Name = "txtColor";
            this.txtColor.ReadOnly = false;
            this.txtColor.SelectedText = "";
            this.txtColor.SelectionLength = 0;
            this.txtColor.SelectionStart = 0;
            this.txtColor.Size = new System.Drawing.Size(103, 24);
            this.txtColor.TabIndex = 101;
            // 
            // MainForm_gbxInput_lblPlatform
            // 
            this.MainForm_gbxInput_lblPlatform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblPlatform.AutoSize = true;
            this.MainForm_gbxInput_lblPlatform.Image = null;
            this.MainForm_gbxInput_lblPlatform.Location = new System.Drawing.Point(3, 149);
            this.MainForm_gbxInput_lblPlatform.Name = "MainForm_gbxInput_lblPlatform";
            this.MainForm_gbxInput_lblPlatform.Prefix = null;
            this.MainForm_gbxInput_lblPlatform.Size = new System.Drawing.Size(47, 14);
            this.MainForm_gbxInput_lblPlatform.Suffix = null;
            this.MainForm_gbxInput_lblPlatform.TabIndex = 79;
            this.MainForm_gbxInput_lblPlatform.Text = "[Aufbau]";
            this.MainForm_gbxInput_lblPlatform.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPlatform
            // 
            this.cboPlatform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboPlatform.DisplayMember = "";
            this.cboPlatform.ErrorProvider = null;
            this.cboPlatform.ItemHeight = 13;
            this.cboPlatform.Location = new System.Drawing.Point(91, 147);
            this.cboPlatform.MaxLength = 100;
            this.cboPlatform.Name = "cboPlatform";
            this.cboPlatform.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPlatform.SelectedIndex = -1;
            this.cboPlatform.SelectedText = "";
            this.cboPlatform.SelectionLength = 0;
            this.cboPlatform.SelectionStart = 0;
            this.cboPlatform.Size = new System.Drawing.Size(129, 24);
            this.cboPlatform.Sorted = false;
            this.cboPlatform.TabIndex = 7;
            this.cboPlatform.ValueMember = "";
            // 
            // MainForm_gbxInput_lblDriveType
            // 
            this.MainForm_gbxInput_lblDriveType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblDriveType.AutoSize = true;
            this.MainForm_gbxInput_lblDriveType.Image = null;
            this.MainForm_gbxInput_lblDriveType.Location = new System.Drawing.Point(3, 125);
            this.MainForm_gbxInput_lblDriveType.Name = "MainForm_gbxInput_lblDriveType";
            this.MainForm_gbxInput_lblDriveType.Prefix = null;
            this.MainForm_gbxInput_lblDriveType.Size = new System.Drawing.Size(65, 14);
            this.MainForm_gbxInput_lblDriveType.Suffix = null;
            this.MainForm_gbxInput_lblDriveType.TabIndex = 85;
            this.MainForm_gbxInput_lblDriveType.Text = "[Antriebsart]";
            this.MainForm_gbxInput_lblDriveType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDriveType
            // 
            this.cboDriveType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboDriveType.DisplayMember = "";
            this.cboDriveType.ErrorProvider = null;
            this.cboDriveType.ItemHeight = 13;
            this.cboDriveType.Location = new System.Drawing.Point(91, 123);
            this.cboDriveType.MaxLength = 100;
            this.cboDriveType.Name = "cboDriveType";
            this.cboDriveType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDriveType.SelectedIndex = -1;
            this.cboDriveType.SelectedText = "";
            this.cboDriveType.SelectionLength = 0;
            this.cboDriveType.SelectionStart = 0;
            this.cboDriveType.Size = new System.Drawing.Size(129, 24);
            this.cboDriveType.Sorted = false;
            this.cboDriveType.TabIndex = 6;
            this.cboDriveType.ValueMember = "";
            // 
            // lblFirstRegistrationDate
            // 
            this.MainForm_gbxInput_lblFirstRegistrationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxInput_lblFirstRegistrationDate.AutoSize = true;
            this.MainForm_gbxInput_lblFirstRegistrationDate.Image = null;
            this.MainForm_gbxInput_lblFirstRegistrationDate.Location = new System.Drawing.Point(3, 177);
            this.MainForm_gbxInput_lblFirstRegistrationDate.Name = "MainForm_gbxInput_lblFirstRegistrationDate";
            this.MainForm_gbxInput_lblFirstRegistrationDate.Prefix = null;
            this.MainForm_gbxInput_lblFirstRegistrationDate.Size = new System.Drawing.Size(79, 14);
            this.MainForm_gbxInput_lblFirstRegistrationDate.Suffix = null;
            this.MainForm_gbxInput_lblFirstRegistrationDate.TabIndex = 78;
            this.MainForm_gbxInput_lblFirstRegistrationDate.Text = "[Erstzulassung]";
            this.MainForm_gbxInput_lblFirstRegistrationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dteFirstRegistration
            // 
            this.dteFirstRegistration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dteFirstRegistration.DataObjectClassName = null;
            this.dteFirstRegistration.DataObjectPropertyName = null;
            this.dteFirstRegistration.Date = new System.Nullable<System.DateTime>(new System.DateTime(((long)(0))));
            this.dteFirstRegistration.InputValidationRegularExpression = null;
            this.dteFirstRegistration.Location = new System.Drawing.Point(91, 172);
            this.dteFirstRegistration.Margin = new System.Windows.Forms.Padding(0);
            this.dteFirstRegistration.Name = "dteFirstRegistration";
            this.dteFirstRegistration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dteFirstRegistration.SetEmptyDayToDefault = true;
            this.dteFirstRegistration.ShowDay = false;
            this.dteFirstRegistration.Size = new System.Drawing.Size(120, 24);
            this.dteFirstRegistration.TabIndex = 8;
            this.dteFirstRegistration.YearNormalization = AlneTia.Controls.YearNormalization.CurrentCenturyNoFutureDate;
            // 
            // MainForm_gbxInput
            // 
            this.MainForm_gbxInput.Controls.Add(TableLayoutPanel1);
            this.MainForm_gbxInput.Location = new System.Drawing.Point(0, 3);
            this.MainForm_gbxInput.Margin = new System.Windows.Forms.Padding(3, 3, 1, 1);
            this.MainForm_gbxInput.Name = "MainForm_gbxInput";
            this.MainForm_gbxInput.Size = new System.Drawing.Size(483, 215);
            this.MainForm_gbxInput.TabIndex = 1;
            this.MainForm_gbxInput.Text = "[Eingaben]";
            // 
            // MainForm_gbxEquipment
            // 
            this.MainForm_gbxEquipment.Controls.Add(this.pnlEquipmentCheckboxes);
            this.MainForm_gbxEquipment.Location = new System.Drawing.Point(485, 3);
            this.MainForm_gbxEquipment.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.MainForm_gbxEquipment.Name = "MainForm_gbxEquipment";
            this.MainForm_gbxEquipment.Size = new System.Drawing.Size(299, 215);
            this.MainForm_gbxEquipment.TabIndex = 16;
            this.MainForm_gbxEquipment.Text = "[Ausstattung]";
            // 
            // pnlEquipmentCheckboxes
            // 
            this.pnlEquipmentCheckboxes.ColumnCount = 2;
            this.pnlEquipmentCheckboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.pnlEquipmentCheckboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxHeadUp, 0, 5);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxClimaautomatic, 0, 0);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxClima, 1, 0);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxParticleFilter, 0, 4);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxLeatherseats, 0, 1);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxNavigation, 1, 1);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxHitch, 0, 3);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxXenon, 0, 2);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxSunroof, 1, 2);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxPDC, 1, 3);
            this.pnlEquipmentCheckboxes.Controls.Add(this.MainForm_gbxEquipment_chxAuxiliaryHeating, 1, 4);
            this.pnlEquipmentCheckboxes.Location = new System.Drawing.Point(5, 18);
            this.pnlEquipmentCheckboxes.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.pnlEquipmentCheckboxes.Name = "pnlEquipmentCheckboxes";
            this.pnlEquipmentCheckboxes.RowCount = 6;
            this.pnlEquipmentCheckboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlEquipmentCheckboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlEquipmentCheckboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlEquipmentCheckboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlEquipmentCheckboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlEquipmentCheckboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pnlEquipmentCheckboxes.Size = new System.Drawing.Size(299, 174);
            this.pnlEquipmentCheckboxes.TabIndex = 1;
            // 
            // chxHeadUp
            // 
            this.MainForm_gbxEquipment_chxHeadUp.AutoSize = true;
            this.MainForm_gbxEquipment_chxHeadUp.CaptionLabel = this.MainForm_gbxEquipment_chxHeadUp;
            this.MainForm_gbxEquipment_chxHeadUp.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxHeadUp.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxHeadUp.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxHeadUp.Location = new System.Drawing.Point(3, 123);
            this.MainForm_gbxEquipment_chxHeadUp.Name = "MainForm_gbxEquipment_chxHeadUp";
            this.MainForm_gbxEquipment_chxHeadUp.Size = new System.Drawing.Size(118, 20);
            this.MainForm_gbxEquipment_chxHeadUp.TabIndex = 29;
            this.MainForm_gbxEquipment_chxHeadUp.Tag = "OPTION_BMW_HEADUP";
            this.MainForm_gbxEquipment_chxHeadUp.Text = "[Head-Up Display]";
            // 
            // chxClimaautomatic
            // 
            this.MainForm_gbxEquipment_chxClimaautomatic.AutoSize = true;
            this.MainForm_gbxEquipment_chxClimaautomatic.CaptionLabel = this.MainForm_gbxEquipment_chxClimaautomatic;
            this.MainForm_gbxEquipment_chxClimaautomatic.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxClimaautomatic.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxClimaautomatic.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxClimaautomatic.Location = new System.Drawing.Point(3, 3);
            this.MainForm_gbxEquipment_chxClimaautomatic.Name = "MainForm_gbxEquipment_chxClimaautomatic";
            this.MainForm_gbxEquipment_chxClimaautomatic.Size = new System.Drawing.Size(112, 18);
            this.MainForm_gbxEquipment_chxClimaautomatic.TabIndex = 19;
            this.MainForm_gbxEquipment_chxClimaautomatic.Tag = "OPTION_AUTOMATIC_CLIMATISATION";
            this.MainForm_gbxEquipment_chxClimaautomatic.Text = "[Klimaautomatik]";
            this.MainForm_gbxEquipment_chxClimaautomatic.CheckedChanged += new AlneTia.Controls.CheckedChangedEventHandler(this.chxClimaautomatic_CheckedChanged);
            // 
            // chxClima
            // 
            this.MainForm_gbxEquipment_chxClima.AutoSize = true;
            this.MainForm_gbxEquipment_chxClima.CaptionLabel = this.MainForm_gbxEquipment_chxClima;
            this.MainForm_gbxEquipment_chxClima.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxClima.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxClima.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxClima.Location = new System.Drawing.Point(141, 3);
            this.MainForm_gbxEquipment_chxClima.Name = "MainForm_gbxEquipment_chxClima";
            this.MainForm_gbxEquipment_chxClima.Size = new System.Drawing.Size(114, 18);
            this.MainForm_gbxEquipment_chxClima.TabIndex = 20;
            this.MainForm_gbxEquipment_chxClima.Tag = "OPTION_MANUAL_CLIMATISATION\"";
            this.MainForm_gbxEquipment_chxClima.Text = "[Klima (manuell)]";
            this.MainForm_gbxEquipment_chxClima.CheckedChanged += new AlneTia.Controls.CheckedChangedEventHandler(this.chxClima_CheckedChanged);
            // 
            // chxParticleFilter
            // 
            this.MainForm_gbxEquipment_chxParticleFilter.AutoSize = true;
            this.MainForm_gbxEquipment_chxParticleFilter.CaptionLabel = this.MainForm_gbxEquipment_chxParticleFilter;
            this.MainForm_gbxEquipment_chxParticleFilter.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxParticleFilter.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxParticleFilter.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxParticleFilter.Location = new System.Drawing.Point(3, 99);
            this.MainForm_gbxEquipment_chxParticleFilter.Name = "MainForm_gbxEquipment_chxParticleFilter";
            this.MainForm_gbxEquipment_chxParticleFilter.Size = new System.Drawing.Size(114, 18);
            this.MainForm_gbxEquipment_chxParticleFilter.TabIndex = 27;
            this.MainForm_gbxEquipment_chxParticleFilter.Tag = "OPTION_PARTICULATE_FILTER_DIESEL";
            this.MainForm_gbxEquipment_chxParticleFilter.Text = "[Rußpartikelfilter]";
            // 
            // chxLeatherseats
            // 
            this.MainForm_gbxEquipment_chxLeatherseats.AutoSize = true;
            this.MainForm_gbxEquipment_chxLeatherseats.CaptionLabel = this.MainForm_gbxEquipment_chxLeatherseats;
            this.MainForm_gbxEquipment_chxLeatherseats.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxLeatherseats.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxLeatherseats.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxLeatherseats.Location = new System.Drawing.Point(3, 27);
            this.MainForm_gbxEquipment_chxLeatherseats.Name = "MainForm_gbxEquipment_chxLeatherseats";
            this.MainForm_gbxEquipment_chxLeatherseats.Size = new System.Drawing.Size(121, 18);
            this.MainForm_gbxEquipment_chxLeatherseats.TabIndex = 21;
            this.MainForm_gbxEquipment_chxLeatherseats.Tag = "OPTION_LEATHER_SEATS";
            this.MainForm_gbxEquipment_chxLeatherseats.Text = "[Lederausstattung]";
            // 
            // chxNavigation
            // 
            this.MainForm_gbxEquipment_chxNavigation.AutoSize = true;
            this.MainForm_gbxEquipment_chxNavigation.CaptionLabel = this.MainForm_gbxEquipment_chxNavigation;
            this.MainForm_gbxEquipment_chxNavigation.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxNavigation.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxNavigation.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxNavigation.Location = new System.Drawing.Point(141, 27);
            this.MainForm_gbxEquipment_chxNavigation.Name = "MainForm_gbxEquipment_chxNavigation";
            this.MainForm_gbxEquipment_chxNavigation.Size = new System.Drawing.Size(89, 18);
            this.MainForm_gbxEquipment_chxNavigation.TabIndex = 22;
            this.MainForm_gbxEquipment_chxNavigation.Tag = "OPTION_NAVIGATION_SYSTEM";
            this.MainForm_gbxEquipment_chxNavigation.Text = "[Navigation]";
            // 
            // chxHitch
            // 
            this.MainForm_gbxEquipment_chxHitch.AutoSize = true;
            this.MainForm_gbxEquipment_chxHitch.CaptionLabel = this.MainForm_gbxEquipment_chxHitch;
            this.MainForm_gbxEquipment_chxHitch.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxHitch.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxHitch.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxHitch.Location = new System.Drawing.Point(3, 75);
            this.MainForm_gbxEquipment_chxHitch.Name = "MainForm_gbxEquipment_chxHitch";
            this.MainForm_gbxEquipment_chxHitch.Size = new System.Drawing.Size(129, 18);
            this.MainForm_gbxEquipment_chxHitch.TabIndex = 25;
            this.MainForm_gbxEquipment_chxHitch.Tag = "OPTION_TRAILER_COUPLING\"";
            this.MainForm_gbxEquipment_chxHitch.Text = "[Anhängerkupplung]";
            // 
            // chxXenon
            // 
            this.MainForm_gbxEquipment_chxXenon.AutoSize = true;
            this.MainForm_gbxEquipment_chxXenon.CaptionLabel = this.MainForm_gbxEquipment_chxXenon;
            this.MainForm_gbxEquipment_chxXenon.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxXenon.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxXenon.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxXenon.Location = new System.Drawing.Point(3, 51);
            this.MainForm_gbxEquipment_chxXenon.Name = "MainForm_gbxEquipment_chxXenon";
            this.MainForm_gbxEquipment_chxXenon.Size = new System.Drawing.Size(68, 18);
            this.MainForm_gbxEquipment_chxXenon.TabIndex = 23;
            this.MainForm_gbxEquipment_chxXenon.Tag = "OPTION_XENON_HEADLIGHTS";
            this.MainForm_gbxEquipment_chxXenon.Text = "[Xenon]";
            // 
            // chxSunroof
            // 
            this.MainForm_gbxEquipment_chxSunroof.AutoSize = true;
            this.MainForm_gbxEquipment_chxSunroof.CaptionLabel = this.MainForm_gbxEquipment_chxSunroof;
            this.MainForm_gbxEquipment_chxSunroof.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxSunroof.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxSunroof.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxSunroof.Location = new System.Drawing.Point(141, 51);
            this.MainForm_gbxEquipment_chxSunroof.Name = "MainForm_gbxEquipment_chxSunroof";
            this.MainForm_gbxEquipment_chxSunroof.Size = new System.Drawing.Size(98, 18);
            this.MainForm_gbxEquipment_chxSunroof.TabIndex = 24;
            this.MainForm_gbxEquipment_chxSunroof.Tag = "OPTION_SUNROOF";
            this.MainForm_gbxEquipment_chxSunroof.Text = "[Schiebedach]";
            // 
            // chxPDC
            // 
            this.MainForm_gbxEquipment_chxPDC.AutoSize = true;
            this.MainForm_gbxEquipment_chxPDC.CaptionLabel = this.MainForm_gbxEquipment_chxPDC;
            this.MainForm_gbxEquipment_chxPDC.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxPDC.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxPDC.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxPDC.Location = new System.Drawing.Point(141, 75);
            this.MainForm_gbxEquipment_chxPDC.Name = "MainForm_gbxEquipment_chxPDC";
            this.MainForm_gbxEquipment_chxPDC.Size = new System.Drawing.Size(94, 18);
            this.MainForm_gbxEquipment_chxPDC.TabIndex = 26;
            this.MainForm_gbxEquipment_chxPDC.Tag = "OPTION_PARKING_SENSORS";
            this.MainForm_gbxEquipment_chxPDC.Text = "[Einparkhilfe]";
            // 
            // chxAuxiliaryHeating
            // 
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.AutoSize = true;
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.CaptionLabel = this.MainForm_gbxEquipment_chxAuxiliaryHeating;
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.DataObjectClassName = null;
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.DataObjectPropertyName = null;
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.InputValidationRegularExpression = null;
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.Location = new System.Drawing.Point(141, 99);
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.Name = "MainForm_gbxEquipment_chxAuxiliaryHeating";
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.Size = new System.Drawing.Size(103, 18);
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.TabIndex = 28;
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.Tag = "OPTION_AUXILIARY_HEATING";
            this.MainForm_gbxEquipment_chxAuxiliaryHeating.Text = "[Standheizung]";
            // 
            // MainForm_gbxCostOfRepair
            // 
            this.MainForm_gbxCostOfRepair.Controls.Add(this.tlpCostOfRepairs);
            this.MainForm_gbxCostOfRepair.Location = new System.Drawing.Point(786, 73);
            this.MainForm_gbxCostOfRepair.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.MainForm_gbxCostOfRepair.Name = "MainForm_gbxCostOfRepair";
            this.MainForm_gbxCostOfRepair.Size = new System.Drawing.Size(217, 145);
            this.MainForm_gbxCostOfRepair.TabIndex = 93;
            this.MainForm_gbxCostOfRepair.Text = "[Reparaturkosten]";
            this.MainForm_gbxCostOfRepair.TextChanged += new System.EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // tlpCostOfRepairs
            // 
            this.tlpCostOfRepairs.ColumnCount = 3;
            this.tlpCostOfRepairs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpCostOfRepairs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpCostOfRepairs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency, 2, 4);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfWage, 0, 0);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfTotalRepairsGross, 1, 4);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency, 2, 3);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross, 0, 4);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfWage, 1, 0);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency, 2, 2);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency, 2, 0);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfTotalRepairs, 1, 3);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency, 2, 1);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs, 0, 3);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfPainting, 0, 1);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfPainting, 1, 1);
            this.tlpCostOfRepairs.Controls.Add(this.MainForm_gbxCostOfRepair_lblCostOfSpareParts, 0, 2);
            this.tlpCostOfRepairs.Controls.Add(this.txtCostOfSpareParts, 1, 2);
            this.tlpCostOfRepairs.Location = new System.Drawing.Point(4, 14);
            this.tlpCostOfRepairs.Name = "tlpCostOfRepairs";
            this.tlpCostOfRepairs.RowCount = 5;
            this.tlpCostOfRepairs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpCostOfRepairs.Size = new System.Drawing.Size(212, 123);
            this.tlpCostOfRepairs.TabIndex = 2;
            // 
            // lblCostOfTotalRepairsGross_Currency
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Location = new System.Drawing.Point(179, 102);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Name = "MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Size = new System.Drawing.Size(30, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.TabIndex = 105;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.Text = "[EUR]";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCostOfWage
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfWage.AutoSize = true;
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Location = new System.Drawing.Point(3, 5);
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Name = "MainForm_gbxCostOfRepair_lblCostOfWage";
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Size = new System.Drawing.Size(36, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfWage.TabIndex = 93;
            this.MainForm_gbxCostOfRepair_lblCostOfWage.Text = "[Lohn]";
            this.MainForm_gbxCostOfRepair_lblCostOfWage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfTotalRepairsGross
            // 
            this.txtCostOfTotalRepairsGross.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCostOfTotalRepairsGross.DataObjectClassName = null;
            this.txtCostOfTotalRepairsGross.DataObjectPropertyName = null;
            this.txtCostOfTotalRepairsGross.ErrorProvider = null;
            this.txtCostOfTotalRepairsGross.Increment = 1;
            this.txtCostOfTotalRepairsGross.InputValidationRegularExpression = null;
            this.txtCostOfTotalRepairsGross.Location = new System.Drawing.Point(95, 99);
            this.txtCostOfTotalRepairsGross.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.txtCostOfTotalRepairsGross.MaxLength = 0x7FFF;
            this.txtCostOfTotalRepairsGross.Name = "txtCostOfTotalRepairsGross";
            this.txtCostOfTotalRepairsGross.ReadOnly = true;
            this.txtCostOfTotalRepairsGross.SelectedText = "";
            this.txtCostOfTotalRepairsGross.SelectionLength = 0;
            this.txtCostOfTotalRepairsGross.SelectionStart = 0;
            this.txtCostOfTotalRepairsGross.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfTotalRepairsGross.StartNumber = ((long)(0));
            this.txtCostOfTotalRepairsGross.TabIndex = 36;
            this.txtCostOfTotalRepairsGross.Text = "0";
            this.txtCostOfTotalRepairsGross.TextChanged += new System.EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // lblCostOfTotalRepairs_Currency
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Location = new System.Drawing.Point(179, 77);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Name = "MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Size = new System.Drawing.Size(30, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.TabIndex = 104;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.Text = "[EUR]";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCostOfTotalRepairsGross
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.AutoSize = true;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Location = new System.Drawing.Point(3, 102);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Name = "MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Size = new System.Drawing.Size(90, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.TabIndex = 100;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.Text = "[Gesamt (brutto)]";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairsGross.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfWage
            // 
            this.txtCostOfWage.AllowValuesBelowMinimum = false;
            this.txtCostOfWage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCostOfWage.DataObjectClassName = null;
            this.txtCostOfWage.DataObjectPropertyName = null;
            this.txtCostOfWage.ErrorProvider = null;
            this.txtCostOfWage.Increment = 100;
            this.txtCostOfWage.InputValidationRegularExpression = null;
            this.txtCostOfWage.Location = new System.Drawing.Point(95, 3);
            this.txtCostOfWage.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.txtCostOfWage.MaxLength = 10;
            this.txtCostOfWage.Name = "txtCostOfWage";
            this.txtCostOfWage.SelectedText = "";
            this.txtCostOfWage.SelectionLength = 0;
            this.txtCostOfWage.SelectionStart = 0;
            this.txtCostOfWage.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfWage.StartNumber = ((long)(0));
            this.txtCostOfWage.TabIndex = 32;
            this.txtCostOfWage.Text = "0";
            this.txtCostOfWage.TextChanged += new System.EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // lblCostOfSpareParts_Currency
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Location = new System.Drawing.Point(179, 53);
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Name = "MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency";
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Size = new System.Drawing.Size(30, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.TabIndex = 103;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.Text = "[EUR]";
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCostOfWage_Currency
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Location = new System.Drawing.Point(179, 5);
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Name = "MainForm_gbxCostOfRepair_lblCostOfWage_Currency";
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Size = new System.Drawing.Size(30, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.TabIndex = 101;
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.Text = "[EUR]";
            this.MainForm_gbxCostOfRepair_lblCostOfWage_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfTotalRepairs
            // 
            this.txtCostOfTotalRepairs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCostOfTotalRepairs.DataObjectClassName = null;
            this.txtCostOfTotalRepairs.DataObjectPropertyName = null;
            this.txtCostOfTotalRepairs.ErrorProvider = null;
            this.txtCostOfTotalRepairs.Increment = 1;
            this.txtCostOfTotalRepairs.InputValidationRegularExpression = null;
            this.txtCostOfTotalRepairs.Location = new System.Drawing.Point(95, 75);
            this.txtCostOfTotalRepairs.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.txtCostOfTotalRepairs.MaxLength = 0x7FFF;
            this.txtCostOfTotalRepairs.Name = "txtCostOfTotalRepairs";
            this.txtCostOfTotalRepairs.ReadOnly = true;
            this.txtCostOfTotalRepairs.SelectedText = "";
            this.txtCostOfTotalRepairs.SelectionLength = 0;
            this.txtCostOfTotalRepairs.SelectionStart = 0;
            this.txtCostOfTotalRepairs.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfTotalRepairs.StartNumber = ((long)(0));
            this.txtCostOfTotalRepairs.TabIndex = 35;
            this.txtCostOfTotalRepairs.Text = "0";
            this.txtCostOfTotalRepairs.TextChanged += new System.EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // lblCostOfPainting_Currency
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Location = new System.Drawing.Point(179, 29);
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Name = "MainForm_gbxCostOfRepair_lblCostOfPainting_Currency";
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Size = new System.Drawing.Size(30, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.TabIndex = 102;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.Text = "[EUR]";
            this.MainForm_gbxCostOfRepair_lblCostOfPainting_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCostOfTotalRepairs
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.AutoSize = true;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Location = new System.Drawing.Point(3, 77);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Name = "MainForm_gbxCostOfRepair_lblCostOfTotalRepairs";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Size = new System.Drawing.Size(49, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.TabIndex = 98;
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.Text = "[Gesamt]";
            this.MainForm_gbxCostOfRepair_lblCostOfTotalRepairs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCostOfPainting
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.AutoSize = true;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Location = new System.Drawing.Point(3, 29);
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Name = "MainForm_gbxCostOfRepair_lblCostOfPainting";
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Size = new System.Drawing.Size(65, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.TabIndex = 95;
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.Text = "[Lackierung]";
            this.MainForm_gbxCostOfRepair_lblCostOfPainting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfPainting
            // 
            this.txtCostOfPainting.AllowValuesBelowMinimum = false;
            this.txtCostOfPainting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCostOfPainting.DataObjectClassName = null;
            this.txtCostOfPainting.DataObjectPropertyName = null;
            this.txtCostOfPainting.ErrorProvider = null;
            this.txtCostOfPainting.Increment = 100;
            this.txtCostOfPainting.InputValidationRegularExpression = null;
            this.txtCostOfPainting.Location = new System.Drawing.Point(95, 27);
            this.txtCostOfPainting.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.txtCostOfPainting.MaxLength = 10;
            this.txtCostOfPainting.Name = "txtCostOfPainting";
            this.txtCostOfPainting.SelectedText = "";
            this.txtCostOfPainting.SelectionLength = 0;
            this.txtCostOfPainting.SelectionStart = 0;
            this.txtCostOfPainting.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfPainting.StartNumber = ((long)(0));
            this.txtCostOfPainting.TabIndex = 33;
            this.txtCostOfPainting.Text = "0";
            this.txtCostOfPainting.TextChanged += new System.EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // lblCostOfSpareParts
            // 
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.AutoSize = true;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Image = null;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Location = new System.Drawing.Point(3, 53);
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Name = "MainForm_gbxCostOfRepair_lblCostOfSpareParts";
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Prefix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Size = new System.Drawing.Size(62, 14);
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Suffix = null;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.TabIndex = 97;
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.Text = "[Ersatzteile]";
            this.MainForm_gbxCostOfRepair_lblCostOfSpareParts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfSpareParts
            // 
            this.txtCostOfSpareParts.AllowValuesBelowMinimum = false;
            this.txtCostOfSpareParts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCostOfSpareParts.DataObjectClassName = null;
            this.txtCostOfSpareParts.DataObjectPropertyName = null;
            this.txtCostOfSpareParts.ErrorProvider = null;
            this.txtCostOfSpareParts.Increment = 100;
            this.txtCostOfSpareParts.InputValidationRegularExpression = null;
            this.txtCostOfSpareParts.Location = new System.Drawing.Point(95, 51);
            this.txtCostOfSpareParts.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.txtCostOfSpareParts.MaxLength = 10;
            this.txtCostOfSpareParts.Name = "txtCostOfSpareParts";
            this.txtCostOfSpareParts.SelectedText = "";
            this.txtCostOfSpareParts.SelectionLength = 0;
            this.txtCostOfSpareParts.SelectionStart = 0;
            this.txtCostOfSpareParts.Size = new System.Drawing.Size(64, 24);
            this.txtCostOfSpareParts.StartNumber = ((long)(0));
            this.txtCostOfSpareParts.TabIndex = 34;
            this.txtCostOfSpareParts.Text = "0";
            this.txtCostOfSpareParts.TextChanged += new System.EventHandler(this.CostOfRepairs_TextChanged);
            // 
            // MainForm_gbxOptions
            // 
            this.MainForm_gbxOptions.Controls.Add(this.tlpRequest);
            this.MainForm_gbxOptions.Location = new System.Drawing.Point(786, 3);
            this.MainForm_gbxOptions.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.MainForm_gbxOptions.Name = "MainForm_gbxOptions";
            this.MainForm_gbxOptions.Size = new System.Drawing.Size(217, 69);
            this.MainForm_gbxOptions.TabIndex = 92;
            this.MainForm_gbxOptions.Text = "[Vorgang]";
            // 
            // tlpRequest
            // 
            this.tlpRequest.ColumnCount = 2;
            this.tlpRequest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpRequest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tlpRequest.Controls.Add(this.gbxOptions_chxOnlyDealerCars, 0, 1);
            this.tlpRequest.Controls.Add(this.MainForm_gbxOptions_lblFileNumber, 0, 0);
            this.tlpRequest.Controls.Add(this.txtFilenumber, 1, 0);
            this.tlpRequest.Location = new System.Drawing.Point(5, 14);
            this.tlpRequest.Name = "tlpRequest";
            this.tlpRequest.RowCount = 2;
            this.tlpRequest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRequest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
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
            this.gbxOptions_chxOnlyDealerCars.TabIndex = 43;
            this.gbxOptions_chxOnlyDealerCars.Text = "[Nur Händlerfahrzeuge]";
            // 
            // gbxOptions_lblFileNumber
            // 
            this.MainForm_gbxOptions_lblFileNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MainForm_gbxOptions_lblFileNumber.AutoSize = true;
            this.MainForm_gbxOptions_lblFileNumber.Image = null;
            this.MainForm_gbxOptions_lblFileNumber.Location = new System.Drawing.Point(3, 5);
            this.MainForm_gbxOptions_lblFileNumber.Name = "MainForm_gbxOptions_lblFileNumber";
            this.MainForm_gbxOptions_lblFileNumber.Prefix = null;
            this.MainForm_gbxOptions_lblFileNumber.Size = new System.Drawing.Size(76, 14);
            this.MainForm_gbxOptions_lblFileNumber.Suffix = null;
            this.MainForm_gbxOptions_lblFileNumber.TabIndex = 92;
            this.MainForm_gbxOptions_lblFileNumber.Text = "[Aktenzeichen]";
            this.MainForm_gbxOptions_lblFileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtFilenumber.TabIndex = 37;
            // 
            // PkwInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainForm_gbxCostOfRepair);
            this.Controls.Add(this.MainForm_gbxOptions);
            this.Controls.Add(this.MainForm_gbxEquipment);
            this.Controls.Add(this.MainForm_gbxInput);
            this.Name = "PkwInput";
            this.Size = new System.Drawing.Size(1009, 221);
            TableLayoutPanel1.ResumeLayout(false);
            TableLayoutPanel1.PerformLayout();
            this.MainForm_gbxInput.ResumeLayout(false);
            this.MainForm_gbxEquipment.ResumeLayout(false);
            this.pnlEquipmentCheckboxes.ResumeLayout(false);
            this.pnlEquipmentCheckboxes.PerformLayout();
            this.MainForm_gbxCostOfRepair.ResumeLayout(false);
            this.tlpCostOfRepairs.ResumeLayout(false);
            this.tlpCostOfRepairs.PerformLayout();
            this.MainForm_gbxOptions.ResumeLayout(false);
            this.tlpRequest.ResumeLayout(false);
            this.tlpRequest.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
