// Stands in for WSE 3.0's Microsoft.Web.Services3.Messaging.SoapClient: posts a SOAP 1.1 envelope
// over HTTP with its SOAPAction header and returns the answer envelope; a SOAP fault in the answer
// is thrown as SoapException, any other HTTP error as the WebException.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml;

namespace Microsoft.Web.Services3.Messaging
{
	public abstract class SoapClient
	{
		private readonly Uri destination;
		private int timeout = 100000;
		private bool requireMtom;

		protected SoapClient(Uri destination)
		{
			this.destination = destination;
		}

		/// <summary>
		/// Time in milliseconds a request may take.
		/// </summary>
		public int Timeout
		{
			get { return this.timeout; }
			set { this.timeout = value; }
		}

		/// <summary>
		/// Only plain text/xml messages are sent; the flag is kept for the callers.
		/// </summary>
		public bool RequireMtom
		{
			get { return this.requireMtom; }
			set { this.requireMtom = value; }
		}

		protected SoapEnvelope SendRequestResponse(string soapAction, SoapEnvelope envelope)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.destination);
			request.Method = "POST";
			request.ContentType = "text/xml; charset=utf-8";
			request.Headers.Add("SOAPAction", "\"" + soapAction + "\"");
			request.Timeout = this.timeout;
			request.ReadWriteTimeout = this.timeout;

			byte[] content = Encoding.UTF8.GetBytes(envelope.OuterXml);
			request.ContentLength = content.Length;
			using (Stream stream = request.GetRequestStream())
			{
				stream.Write(content, 0, content.Length);
			}

			HttpWebResponse response;
			try
			{
				response = (HttpWebResponse)request.GetResponse();
			}
			catch (WebException ex)
			{
				if (ex.Response != null)
				{
					// A fault comes with an error status; only then is the body read
					ThrowIfFault(ReadEnvelope(ex.Response));
				}
				throw;
			}

			SoapEnvelope responseEnvelope = ReadEnvelope(response);
			ThrowIfFault(responseEnvelope);
			return responseEnvelope;
		}

		protected IAsyncResult BeginSendRequestResponse(string soapAction, SoapEnvelope envelope, AsyncCallback callback, object state)
		{
			Task<SoapEnvelope> task = Task<SoapEnvelope>.Factory.StartNew(s => this.SendRequestResponse(soapAction, envelope), state);
			if (callback != null)
			{
				task.ContinueWith(t => callback(t));
			}
			return task;
		}

		protected SoapEnvelope EndSendRequestResponse(IAsyncResult result)
		{
			return ((Task<SoapEnvelope>)result).GetAwaiter().GetResult();
		}

		private static SoapEnvelope ReadEnvelope(WebResponse response)
		{
			using (response)
			using (Stream stream = response.GetResponseStream())
			{
				SoapEnvelope envelope = new SoapEnvelope();
				try
				{
					envelope.Load(stream);
				}
				catch (XmlException)
				{
					return null;
				}
				return envelope;
			}
		}

		private static void ThrowIfFault(SoapEnvelope envelope)
		{
			XmlElement fault = envelope == null || envelope.Body == null ? null : envelope.Body["Fault", SoapEnvelope.Soap11Namespace];
			if (fault == null)
			{
				return;
			}

			XmlElement code = fault["faultcode"];
			XmlElement text = fault["faultstring"];
			XmlQualifiedName faultCode = SoapException.ServerFaultCode;
			if (code != null)
			{
				string[] parts = code.InnerText.Trim().Split(':');
				faultCode = new XmlQualifiedName(parts[parts.Length - 1],
					parts.Length > 1 ? code.GetNamespaceOfPrefix(parts[0]) : string.Empty);
			}
			throw new SoapException(text != null ? text.InnerText : fault.InnerText, faultCode, fault["faultactor"] != null ? fault["faultactor"].InnerText : null, fault["detail"]);
		}
	}
}
