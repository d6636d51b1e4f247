using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Carries the rejected input and the message that says why it was rejected.
	/// </summary>
	public class InvalidInputEventArgs : EventArgs
	{
		private string text;
		private string message;

		public InvalidInputEventArgs(string text, string message)
		{
			this.text = text;
			this.message = message;
		}

		/// <summary>
		/// The rejected input.
		/// </summary>
		public string Text
		{
			get { return text; }
		}

		/// <summary>
		/// Why the input was rejected.
		/// </summary>
		public string Message
		{
			get { return message; }
		}
	}
}
