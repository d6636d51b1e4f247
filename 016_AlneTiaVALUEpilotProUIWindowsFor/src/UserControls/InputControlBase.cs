/*
 * Base user control for vehicle input screens. It holds the state a subclass works on: an error
 * provider, a helper, input info, result, form state and its own configuration. It also supplies
 * empty or default virtual hooks for subclasses to override. Initialize must run before any event
 * handler fires, since the handlers call MainForm.UpdateUI and write to ConfigurationInfo, both
 * null until then. Key and change handlers filter file name input or push changes back to the main
 * form's UpdateUI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.VALUEpilot.Pro.Model;
using EquipmentParser = AlneTia.VALUEpilot.Pro.Model.EquipmentParser;
using VehicleType = AlneTia.VALUEpilot.Pro.Model.VehicleType;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.UserControls
{
    public class InputControlBase : UserControl
    {
        protected MainForm MainForm;
        protected Helper Helper;

        internal InputErrorProvider ErrorProvider { get; private set; }
        internal ResponseInfo Result { get; set; }
        internal VehicleType VehicleType { get; private set; }
        internal ConfigurationInfo ConfigurationInfo { get; set; }
        internal FormState FormState { get; set; }
        internal InputInfo InputInfo { get; set; }
        internal string CalculationText = "";
        internal string EquipmentText = "";
        private System.ComponentModel.IContainer components;

        public virtual string FileNumber { get; set; }

        protected InputControlBase()
        {
            InitializeComponent();
            // Errors are shown without blinking; the provider is bound to this control.
            this.ErrorProvider = new InputErrorProvider(this) { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            Helper = new Helper();
            this.InputInfo = new InputInfo();
        }

        protected InputControlBase(VehicleType vehicleType)
            : this()
        {
            // Chains to the parameterless constructor first, so the error provider, helper and
            // input info exist before the vehicle type is set.
            VehicleType = vehicleType;
        }

        public void Initialize(MainForm mainForm, ConfigurationInfo info)
        {
            this.MainForm = mainForm;
            // Stores the object returned by Clone rather than info itself, so settings written
            // here, such as OnlyDealerCars, go to that returned object.
            this.ConfigurationInfo = (ConfigurationInfo)info.Clone();
        }

        #region trigger

        protected void TextboxFilename_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Alle Zeichen außer \ / : * ?  " < > und | sind unter Windows gültig  
            foreach (char invalidFileNameChar in System.IO.Path.GetInvalidFileNameChars())
            {
                // Character 8 (backspace) is among the invalid file name characters on Windows, so
                // it is exempted to keep deleting possible.
                if (e.KeyChar == invalidFileNameChar && e.KeyChar != 8)
                {
                    // Any matching invalid character cancels the keystroke.
                    e.Handled = true;  //Tastenanschlag wird unterdrückt  
                }
            }
        }

        protected void CbxOnlyDealerCars_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            AOCheckBox cb = sender as AOCheckBox;

            // Events from a sender that is not an AOCheckBox change nothing.
            if (cb == null)
            {
                return;
            }

            this.ConfigurationInfo.TransactionInfo.OnlyDealerCars = cb.Checked;
            MainForm.UpdateUI();
        }

        protected void Input_Changed(object sender, EventArgs e)
        {
            MainForm.UpdateUI();
        }

        #endregion

        #region overridables

        public virtual void SetFileNumber(string filenumber)
        {
        }

        public virtual bool AreCostsOfRepairEntered()
        {
            return false;
        }

        public virtual void UpdateUI()
        {
        }

        public virtual void SetInputErrors()
        {
        }

        public virtual VehicleInfo ReadVehicleInfo()
        {
            return null;
        }

        public virtual void CreateNew(string filenumber)
        {
        }

        public virtual void SetDefaultRadius()
        {
        }

        public virtual void SetControlValues(bool useRadius)
        {
        }

        /// <summary>
        /// The base control reports radius 0 unless a subclass overrides it.
        /// </summary>
        public virtual int ReadRadius()
        {
            return 0;
        }

        #endregion

        #region methoden

        protected bool ContainsItem(IEnumerable<EquipmentParser.EquipmentItem> items, string itemText)
        {
            // Returns true at the first item whose Id equals itemText; an empty sequence gives
            // false.
            foreach (EquipmentParser.EquipmentItem item in items)
            {
                if (item.Id.Equals(itemText))
                {
                    return true;
                }
            }

            return false;
        }

        protected object[] GetRadiusComboboxItems()
        {
            // Only the first entry depends on the data model: "de-DE" shows the nationwide label,
            // any other value shows the automatic label. The fixed radius values follow as
            // strings.
            object[] comboboxItems =
            { 
                ConfigurationInfo.InterfaceInfo.DataModel == "de-DE" ? Globals.ResourceHandler.GetString("MainForm_Result_SearchParameter_Nationwide") : Globals.ResourceHandler.GetString("MainForm_cboRadius_Automatic"),
                "50",
                "100",
                "200"
            };

            return comboboxItems;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
