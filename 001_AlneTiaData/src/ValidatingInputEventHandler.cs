using System;

namespace AlneTia.Data
{
	/// <summary>
	/// Raised by a data control during ValidateInput so the program can check the value itself.
	/// </summary>
	public delegate void ValidatingInputEventHandler(object sender, ValidatingInputEventArgs e);

	/// <summary>
	/// A handler sets IsValid to false and gives the message to reject the input.
	/// </summary>
	public class ValidatingInputEventArgs : EventArgs
	{
		private bool isValid = true;
		private string invalidMessage;

		public bool IsValid
		{
			get { return isValid; }
			set { isValid = value; }
		}

		public string InvalidMessage
		{
			get { return invalidMessage; }
			set { invalidMessage = value; }
		}
	}
}
