using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.ComponentModel;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Repräsentiert eine Texteingabebox für Dateinamen
	/// </summary>
	/// <remarks>
	/// Dieses Steuerelement bietet eine Standard-Texteingabebox, bei der die Texteingabe auf Dateipfade (Windows) beschänkt wird.
	/// Wird ein Dateiname eingegeben, der nicht existiert, kann ausgelöst werden, dass eine Validierung fehlschlägt. Weiters kann für die
	/// Auswahl des Dateinamens ein Find-Dialog angezeigt werden.
	/// </remarks>
	public class AOFileNameTextBox : AOButtonTextBox
	{
		/// <summary>
		/// Enthält den aktuellen Filter für den Datei-Öffnen-Dialog
		/// </summary>
		private string filter;

		/// <summary>
		/// Gibt den Dateinamen an
		/// </summary>
		[Description("Gibt den Dateinamen an")]
		[RefreshProperties(RefreshProperties.All)]
		public string Filename
		{
			get { return this.InnerTextBox.Text; }
			set { this.InnerTextBox.Text = value; }
		}


		/// <summary>
		/// Gibt den Dateinamen an
		/// </summary>
		[Description("Gibt den Dateinamen an")]
		[RefreshProperties(RefreshProperties.All)]
		public override string Text
		{
			get { return this.InnerTextBox.Text; }
			set { this.InnerTextBox.Text = value; }
		}

		/// <summary>
		/// Verwaltet den Filter, der im Datei-Öffnen-Dialog verwendet wird
		/// </summary>
		[Description("Verwaltet den Filter, der im Datei-Öffnen-Dialog verwendet wird")]
		[Category("Behavior")]
		public string Filter
		{
			get { return this.filter; }
			set { this.filter = value; }
		}

		private bool checkFileExists = false;
		/// <summary>
		/// Indiziert, ob im Datei-Öffnen-Dialog überprüft wird, ob die angegebenen Datei existiert
		/// </summary>
		[Description("Definiert, ob im Datei-Öffnen-Dialog und in ValidateInput überprüft wird, ob die angegebenen Datei existiert")]
		[Category("Behavior")]
		public bool CheckFileExists
		{
			get { return this.checkFileExists; }
			set { this.checkFileExists = value; }
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="AOFileNameTextBox"/>-Klasse
		/// </summary>
		public AOFileNameTextBox() : base()
		{
			this.filter = Globals.ResourceHandler.GetString("fileFilter_Default");
			base.ValueType = ValueTypeEnum.String;
		}

		/// <summary>
		/// Ruft den DateTime-Typ ab oder legt diesen fest
		/// </summary>
		/// <remarks>
		/// Nicht von AOFileNameTextBox unterstützt, da eine Datei-Eingabebox
		/// nicht vom Typ Datum/Zeit ist
		/// </remarks>
		[DefaultValue(DateTimeType.DateTime)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DateTimeType DateTimeType
		{
			get	{ return base.DateTimeType;	}
			set {
				throw new NotSupportedException("DateTimeType is not supported by the " + this.GetType().Name);
			}
		}

		/// <summary>
		/// <see cref="AlneTia.Controls.AOButtonTextBox.Minimum"/>
		/// </summary>
		[Description("Gibt einen Minimalwert für das Steuerelement an")]
		[DefaultValue(null)]
		[Browsable(false)]
		public override object Minimum
		{
			get
			{
				return null;
			}
			set
			{
				if (value != null)
					// "Minimum is not supported by {class name}"
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] {"Minimum", this.GetType().Name}));
			}
		}


		/// <summary>
		/// <see cref="AlneTia.Controls.AOButtonTextBox.Maximum"/>
		/// </summary>
		[DefaultValue(null)]
		[Browsable(false)]
		public override object Maximum
		{
			get
			{
				return null;
			}
			set
			{
				if (value != null)
					// "Maximum is not supported by {class name}"
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_NotSupportedProperty", new object[] {"Maximum", this.GetType().Name}));
			}
		}

		/// <summary>
		/// <see cref="AlneTia.Controls.AOButtonTextBox.ValueType"/>
		/// </summary>
		/// <remarks>
		/// Der AOFileNameTextBox kann nur Dateinamen liefern, die vom Stringtyp sind
		/// </remarks>
		[DefaultValue(ValueTypeEnum.String)]
		[Browsable(false)]
		public override ValueTypeEnum ValueType
		{
			get
			{
				return ValueTypeEnum.String;
			}
			set
			{
				if (value != ValueTypeEnum.String)
					// "The data type '{0}' [{1}] is not supported by {2} (must be {3})."
					throw new NotSupportedException(Globals.ResourceHandler.GetString("exception_dataTypeNotSupported", new object[] {Enum.GetName(typeof(ValueTypeEnum), value), "ValueType", this.GetType().Name, "String"}));
			}
		}

		/// <summary>
		/// Reagiert auf den Click-Event des Buttons
		/// </summary>
		/// <remarks>
		/// Zeigt den Datei öffnen-Dialog an und übernimmt den Namen
		/// </remarks>
		protected override void OnClick()
		{
			OpenFileDialog ofd = new OpenFileDialog();

			try
			{
				// A bad path in the box makes FileInfo throw; the catches let the dialog open with
				// no preset file or folder.
				FileInfo fileInfo = new FileInfo(this.InnerTextBox.Text);
				if (fileInfo.Exists)
				{
					ofd.FileName = fileInfo.FullName;
				}
				DirectoryInfo folderInfo = fileInfo.Directory;
				// Directory is null for a root such as "C:\"; then no initial folder is set.
				if (folderInfo != null && folderInfo.Exists)
				{
					ofd.InitialDirectory = folderInfo.FullName;
				}
			}
			catch (ArgumentException)
			{
			}
			catch (IOException)
			{
			}

			ofd.Filter = this.Filter;
			ofd.ShowReadOnly = false;
			// The dialog shows the same existence check that Validate applies to typed text.
			ofd.CheckFileExists = this.CheckFileExists;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				// Dateiname in Textbox übernehmen
				this.InnerTextBox.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// Überprüft die Eingabe für den Datentyp
		/// </summary>
		protected override ValidationResult Validate(string value, StringCollection errors, bool checkContent, bool isUserInput)
		{
			// Grundsätzliche Syntax überprüfen
			ValidationResult result = base.Validate(value, errors, checkContent, isUserInput);

			// Wenn die Grundprüfung erfolgreich ist und eine Überprüfung des Inhalts gefordert ist,
			// sichergehen, dass die angegebene Datei auch existiert
			if (result == ValidationResult.Success)
			{
				if (checkContent)
				{
					// nur prüfen, wenn ein Text vorhanden ist
					if (this.Text != null && this.Text != "")
					{
						// wenn nach Existens des Files geforscht wird, dann überprüfen
						if (this.checkFileExists)
						{
							FileInfo fileInfo = new FileInfo(this.Text);
							if (!fileInfo.Exists)
							{
								string message = Globals.ResourceHandler.GetString("error_InputFileNotFound", new object[] {this.GetNameForMessage()});
								// Errors may be null; the FileNotFound result is returned either
								// way, so callers that pass no collection still see the failure.
								if (errors != null)
									errors.Add(message);

								return ValidationResult.FileNotFound;
							}
						}
					}
				}
			}
			return result;
		}

	}
}
