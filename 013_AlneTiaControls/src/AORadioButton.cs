using System.ComponentModel;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Radio button with the library's font and the settings of the AlneTia data binding.
	/// </summary>
	public class AORadioButton : RadioButton
	{
		public AORadioButton()
		{
			Font = Globals.DefaultFont;
			ForeColor = Globals.DefaultForeColor;
		}

		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public string DataObjectClassName { get; set; }

		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public string DataObjectPropertyName { get; set; }

		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public AlneTia.Data.ErrorProvider ErrorProvider { get; set; }

		[Category("AlneTia-Datenbindung")]
		[DefaultValue(null)]
		public string InputValidationRegularExpression { get; set; }
	}
}
