using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlneTia.Data
{
	/// <summary>
	/// A validation message and the control it belongs to.
	/// </summary>
	[Serializable]
	public class ErrorInfo
	{
		private string errorMessage;
		[NonSerialized]
		private Control control;

		public ErrorInfo(string errorMessage, object control)
		{
			this.errorMessage = errorMessage;
			this.control = control as Control;
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
		}

		public Control Control
		{
			get { return control; }
		}
	}

	/// <summary>
	/// The messages collected by an input validation.
	/// </summary>
	[Serializable]
	public class ErrorInfos : List<ErrorInfo>
	{
	}
}
