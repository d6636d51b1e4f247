using System;
using System.ComponentModel;

namespace AlneTia.Controls
{
	/// <summary>
	/// Ereignisdaten zum Auflösen einer unbekannten Benutzereingabe
	/// </summary>
	public class ResolveUnknownItemEventArgs : EventArgs
	{
		/// <summary>
		/// Input is fixed when the object is created. Value starts as null and stays null unless an
		/// event handler assigns a result.
		/// </summary>
		private string input;
		private object value;

		/// <summary>
		/// Speichert die Eingabe des Benutzers
		/// </summary>
		[Description("Speichert die Eingabe des Benutzers")]
		public string Input
		{
			get{ return input;}
		}

		/// <summary>
		/// In diesem Argument geben Sie den Wert zurück, der zu der Eingabe des Benutzers gehört.
		/// </summary>
		[Description("In diesem Argument geben Sie den Wert zurück, der zu der Eingabe des Benutzers gehört.")]
		public object Value
		{
			get{ return value;}
			set{ this.value = value;}
		}

		/// <summary>
		/// Internal, so only this assembly raises the event. Handlers answer by setting Value.
		/// </summary>
		internal ResolveUnknownItemEventArgs(string input)
		{
			this.input = input;
			this.value = null;
		}
	}
}
