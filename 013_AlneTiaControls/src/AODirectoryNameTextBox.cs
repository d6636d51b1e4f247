/*
 * A text box holding a folder path, whose button opens the standard folder browser dialog and
 * writes the chosen path back into the inner text box. The value is a plain string. ValueType is
 * fixed to String, and Minimum, Maximum and DateTimeType are rejected, so none of them apply.
 * Validation can optionally require the entered folder to exist, controlled by CheckPathExists.
 * The dialog's new-folder button and description text come from two stored properties, which are
 * read each time the button is clicked.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;

using AlneTia.Data;
using System.Windows.Forms;

namespace AlneTia.Controls
{
    public class AODirectoryNameTextBox : AOButtonTextBox
    {
        /// <summary>
        /// Off by default, so any text passes the existence check until this is set.
        /// </summary>
        private bool checkPathExists = false;
        private bool showNewFolderButton = true;
        private string dialogDescription = null;


        [Description("Gibt den Pfad zum Ordner an")]
        [RefreshProperties(RefreshProperties.All)]
        public string DirectoryName
        {
            get { return this.InnerTextBox.Text; }
            set { this.InnerTextBox.Text = value; }
        }

        [Description("Gibt den Pfad zum Ordner an")]
        [RefreshProperties(RefreshProperties.All)]
        public override string Text
        {
            get { return this.InnerTextBox.Text; }
            set { this.InnerTextBox.Text = value; }
        }

        [Description("Definiert, ob in ValidateInput überprüft wird, ob das angegebene Verzeichnis existiert")]
        [System.ComponentModel.Category("Behavior")]
        public bool CheckPathExists
        {
            get { return checkPathExists; }
            set { checkPathExists = value; }
        }


        [System.ComponentModel.DefaultValue(DateTimeType.DateTime)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DateTimeType DateTimeType
        {
            get { return base.DateTimeType; }
            set
            {
                throw new NotSupportedException("DateTimeType is not supported by the " + GetType().Name);
            }
        }

        [Description("Gibt an, ob der verwendete Orderauswahl-Dialog einen Schalter zum Hinzufügen eines neuen Ordners anzeigt und es dem Anwender somit ermöglicht, einen neuen Ordner direkt im Dialog anzulegen")]
        [DefaultValue(true)]
        public bool ShowNewFolderButton
        {
            get { return showNewFolderButton; }
            set { showNewFolderButton = value; }
        }

        [Description("Gibt die Beschreibung an, die im Ordnerauswahldialog im Beschreibungsfeld erscheint")]
        [DefaultValue(null)]
        public string DialogDescription
        {
            get { return dialogDescription; }
            set { dialogDescription = value; }
        }

        /// <summary>
        /// A new dialog is built on every click. It starts at the current path if that folder
        /// exists, and at the My Computer root otherwise. Only an OK result overwrites the text, so
        /// cancelling keeps what was typed.
        /// </summary>
        protected override void OnClick()
        {
            FolderBrowserDialog selectFolder = new FolderBrowserDialog();
            selectFolder.ShowNewFolderButton = showNewFolderButton;

            // Set Start-Folder if existing
            if (System.IO.Directory.Exists(this.InnerTextBox.Text))
                selectFolder.SelectedPath = this.InnerTextBox.Text;
            else
                selectFolder.RootFolder = Environment.SpecialFolder.MyComputer;

            selectFolder.Description = dialogDescription;

            DialogResult selectFolderResult = selectFolder.ShowDialog();

            if (selectFolderResult == DialogResult.OK)
            {
                this.InnerTextBox.Text = selectFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Runs only after the base check returns Valid and content checking is requested. The
        /// existence check is skipped when input is optional and Text is empty. It reads the
        /// control's Text property rather than the value argument. An existing directory returns
        /// Valid at once. Otherwise a message is added when errors is given, and DirectoryNotFound
        /// is returned.
        /// </summary>
        protected override AlneTia.Data.ValidationResult Validate(string value, System.Collections.Specialized.StringCollection errors, bool checkContent, bool isUserInput)
        {
            AlneTia.Data.ValidationResult result = base.Validate(value, errors, checkContent, isUserInput);

            if (result == ValidationResult.Valid)
            {
                if (checkContent)
                {
                    if (InputRequired || (Text != null && !(Text == "")))
                    {
                        if (checkPathExists)
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(Text);

                            if (directoryInfo.Exists) { return AlneTia.Data.ValidationResult.Valid; }

                            string message = Globals.ResourceHandler.GetString("error_InputDirectoryNotFound", GetNameForMessage());
                            if (errors != null) errors.Add(message);
                            return AlneTia.Data.ValidationResult.DirectoryNotFound;
                        }
                    }
                }
            }

            return result;
        }

        [Description("Gibt einen Minimalwert für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public override object Minimum
        {
            get
            {
                return (null);
            }
            set
            {
                if (value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Minimum", this.GetType().Name));
            }
        }

        [Description("Gibt einen Maximalwert für das Steuerelement an")]
        [DefaultValue(null)]
        [Browsable(false)]
        public override object Maximum
        {
            get
            {
                return (null);
            }
            set
            {
                if (value != null) throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", "Maximum", this.GetType().Name));
            }
        }

        #region IAODataControl Members

        [System.ComponentModel.DefaultValue(typeof(ValueTypeEnum), "String")]
        [Browsable(false)]
        public override ValueTypeEnum ValueType
        {
            get
            {
                return ValueTypeEnum.String;
            }
            // Assigning String is a silent no-op. Any other value type throws with a localized
            // message.
            set
            {
                if (value != ValueTypeEnum.String)
                {
                    throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", Enum.GetName(typeof(ValueTypeEnum), value),
                         "ValueType", this.GetType().Name, "String"));
                }
            }
        }

        public AODirectoryNameTextBox()
        {
            // Sets the base value type directly, bypassing this class's restricting setter.
            base.ValueType = ValueTypeEnum.String;
        }

        #endregion
    }
}
