using System;
using System.Xml;
using System.Resources;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;

using log4net;

namespace AlneTia.Data.Exchange
{
	/// <summary>
	/// Status of an exchange message; the code defaults to Error until it is explicitly set.
	/// </summary>
	public class Status
	{
		#region Variables

		private StatusCode code;
		private string text;
		private List<Error> errors;
		private List<Warning> warnings;

		private static readonly ILog logger = LogManager.GetLogger("Status");
		/// <summary>
		/// Error and warning texts are looked up by keys like "E0999" or "W0012".
		/// </summary>
		private static readonly ResourceManager resourceManager = new ResourceManager("AlneTia.Data.Exchange.Resources.ErrorsAndWarnings", Assembly.GetExecutingAssembly());

		#endregion
		#region Constructor

		public Status()
		{
			code = StatusCode.Error;
			text = "Unspecified Error";
		}
		
		public Status(StatusCode code, string text)
		{
			this.code = code;
			this.text = text;
		}

		#endregion

		#region Properties

		[XmlAttribute]
		public StatusCode Code
		{
			get { return this.code; }
			set { this.code = value; }
		}

		[XmlAttribute]
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public List<Error> Errors
		{
			get { return errors; }
			set	{ errors = value;	}
		}

		public List<Warning> Warnings
		{
			get { return warnings; }
			set	{ warnings = value;	}
		}

		[XmlIgnore]
		public bool HasWarnings
		{
			get { return warnings != null && warnings.Count > 0; }
		}

		public bool HasWarning(int warningCode)
		{
			if (HasWarnings)
			{
				foreach (Warning warning in this.warnings)
				{
					// Matches only when the text starts with the zero-padded tag, e.g. code 12
					// matches "[W0012]..."; a null warning text throws.
					if (warning.Text.StartsWith(string.Format("[W{0:d4}]", warningCode)))
						return true;
				}
			}
			return false;
		}

		[XmlIgnore]
		public bool HasErrors
		{
			get { return errors != null && errors.Count > 0; }
		}

		public bool HasError(int errorCode)
		{
			if (HasErrors)
			{
				foreach (Error error in errors)
				{
					// Works like HasWarning with an "[E" prefix; this relies on texts built by the
					// resource-based AddError.
					if (error.Text.StartsWith(string.Format("[E{0:d4}]", errorCode)))
						return true;
				}
			}
			return false;
		}

		[XmlIgnore]
		public bool Success
		{
			get { return Code == StatusCode.OK; }
		}

		#endregion

		#region Functions

		/// <summary>
		/// Set status code and message
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="statusText"></param>
		public void Set(StatusCode statusCode, string statusText)
		{
			this.code = statusCode;
			this.text = statusText;
		}

		/// <summary>
		/// Add an error to the exchange message.
		/// The error will be logged.
		/// </summary>
		/// <param name="statusText">The exchange message status</param>
		/// <param name="errorText">A formatted string describing the error</param>
		/// <param name="parameter">Parameters for the formatted errorText string</param>
		public string AddError(string statusText, bool log, string errorText, params object[] parameter)
		{
			// Any added error also forces the overall code to Error and replaces the status text.
			Code	= StatusCode.Error;
			Text	= statusText;

			if (errors == null)
				errors = new List<Error>(); 

			// The text is a format string, so literal braces in errorText must be doubled or
			// Format throws.
			string s = string.Format(errorText, parameter);
			errors.Add(new Error(s));
			if (log)
				logger.Error(s);

			return s;
		}

		/// <summary>
		/// Add an error from the resource list (Resources\ErrorsAndWarnings.resx) to the exchange message.
		/// The error will be logged.
		/// </summary>
		/// <param name="statusText">The exchange message status</param>
		/// <param name="errorCode">A number of the error</param>
		/// <param name="parameter">Parameters for the formatted errorText string</param>
		/// <returns>The error message from the resources list</returns>
		public string AddError(string statusText, bool log, int errorCode, params object[] parameter)
		{
			// Formats 5 as "E0005"; codes above 9999 give more digits and no longer match the
			// resource keys or HasError.
			string code = errorCode.ToString("'E'0000");
			// A missing resource yields null, which leaves only the "[Exxxx] ERROR: " prefix.
			string errorFormat = String.Format("[{0}] ERROR: {1}", code, resourceManager.GetString(code));

			return AddError(statusText, log, errorFormat, parameter);
		}

		/// <summary>
		/// Add an error an message with unspecified errror code
		/// </summary>
		/// <param name="ex">exception to log</param>
		public void AddError(Exception ex, bool log)
		{
			// Always records resource error 999; the exception's own message never appears in the
			// status.
			AddError("Error while processing the request", log, 999);
			Exception exception = ex as Exception;
			if (log)
				logger.Fatal("Unexpected exception", exception);
		}

		/// <summary>
		/// Adds a warning to the exchange message
		/// </summary>
		/// <param name="warnText">A formatted string describing the error</param>
		/// <param name="parameter">Parameters for the formatted errorText string</param>
		public string AddWarning(string warningText, params object[] parameter)
		{
			if (warnings == null)
				warnings = new List<Warning>();
			string s = string.Format(warningText, parameter);
			warnings.Add(new Warning(s));
			return s;
		}

		/// <summary>
		/// Add an warning from the resource list (Resources\ErrorsAndWarnings.resx) to the exchange message.
		/// </summary>
		/// <param name="warningCode">A number of the warning</param>
		/// <param name="parameter">Parameters for the formatted errorText string</param>
		/// <returns>The warning message from the resources list</returns>
		public string AddWarning(int warningCode, params object[] parameter)
		{
			// Same scheme as the error codes, e.g. 7 gives "W0007".
			string code = warningCode.ToString("'W'0000");
			string format = String.Format("[{0}] WARNING: {1}", code, resourceManager.GetString(code));

			return AddWarning(format, parameter);
		}
		#endregion

		#region Methods

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Status");
			writer.WriteAttributeString("Text", this.text);
			// The code is written as its integer value, not the enum name.
			writer.WriteAttributeString("Code", XmlConvert.ToString((Int32)code));

			if (errors != null && this.errors.Count > 0)
			{
				writer.WriteStartElement("Errors");
				foreach (Error error in this.errors)
					error.WriteXml(writer);
				writer.WriteEndElement();
			}

			if (warnings != null && this.warnings.Count > 0)
			{
				writer.WriteStartElement("Warnings");
				foreach (Warning warning in this.warnings)
					warning.WriteXml(writer);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		public override string ToString()
		{
			if (string.IsNullOrEmpty(this.Text))
				return this.Code.ToString();
			return this.Code + " (" + this.Text + ")";
		}

		#endregion
	}
}
