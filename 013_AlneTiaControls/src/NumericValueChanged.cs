using System.ComponentModel;

namespace AlneTia.Controls
{	
	/// <summary>
	/// Provides an event handler for NumberbaseMaskedTextBox and all classes
	/// derived from it.
	/// </summary>
	/// <param name="sender">
	/// Instance of object receiving the event.
	/// </param>
	/// <param name="e">
	/// Contains all details about the events which occurred.
	/// </param>
	[Description("Wird aufgerufen, wenn der numerischer Wert des Steuerelements geändert wurde")]	
	public delegate void NumericValueChanged(object sender, NumericValueChangedEventArgs e);
}
