using System.ComponentModel;

namespace AlneTia.Controls
{	
	/// <summary>
	/// Provides the InvalidInput event.
	/// </summary>
	/// <param name="sender">
	/// Instance of object receiving the event.
	/// </param>
	/// <param name="e">
	/// Contains all details about the events which occurred.
	/// </param>
	[Description("Wird aufgerufen, wenn eine Texteingabe nicht dem Schema des Steuerelements entspricht")]
	public delegate void InvalidTextInput(object sender, InvalidInputEventArgs e);
}
