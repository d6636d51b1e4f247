/*
 * Tests WebserviceClient, WebserviceDiagnose and the internal QuickCheckServiceClient against
 * LocalSoapService, an HttpListener on a free loopback port served by a background thread. The
 * service reads each SOAP request, records its SOAPAction and builds the reply from the request
 * body. A test can thus see both what was sent and how the reply was parsed. Each test instance
 * owns its own service, and Dispose closes it, which also ends the serving thread.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using AlneTia.Data.Exchange;
using AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02;
using AlneTia.Net.Utils;
using Xunit;

namespace AlneTia.Tests
{
	/// <summary>
	/// SOAP 1.1 endpoint on 127.0.0.1: answers GetValuePilot with a valuation read from the request,
	/// echoes QuickCheck's transactionID, answers Fail with a fault, /down with 503 and GET with 200.
	/// </summary>
	public sealed class LocalSoapService : IDisposable
	{
		public const string Ns = "http://webservices.alnetia.de/";
		private readonly HttpListener listener = new HttpListener();
		public readonly string Url;
		/// <summary>
		/// Written by the serving thread before the answer goes out, so it is set once the client
		/// call has returned.
		/// </summary>
		public string LastSoapAction;
		/// <summary>When set, the result element carries a namespace prefix, as some SOAP servers write it.</summary>
		public bool PrefixResult;

		public LocalSoapService()
		{
			// URL and listener prefix share this port; the prefix covers every path, so /down is
			// served too.
			int port = LoopbackPort.Free();
			this.Url = "http://127.0.0.1:" + port + "/Service.asmx";
			this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			this.listener.Start();
			// Background, so the serving thread never keeps the test process alive.
			new Thread(this.Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				// GetContext throws once Dispose has closed the listener, which ends this loop.
				try { context = this.listener.GetContext(); }
				catch (Exception) { return; }
				int status = 200;
				string answer = "<html>service</html>";
				if (context.Request.Url.AbsolutePath == "/down")
				{
					status = 503;
				}
				else if (context.Request.HttpMethod == "POST")
				{
					this.LastSoapAction = context.Request.Headers["SOAPAction"];
					XmlDocument request = new XmlDocument();
					request.Load(context.Request.InputStream);
					XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
					names.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
					names.AddNamespace("w", Ns);
					// The method element is the first child of Body, for instance GetValuePilot.
					XmlElement method = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/*", names);
					string result;
					if (method.LocalName == "GetValuePilot")
					{
						string manufacturer = method.SelectSingleNode("w:ValuePilotRequest/w:Vehicle/w:Manufacturer", names).InnerText;
						// The amount depends on the request: Manufacturer VW gives 12500, anything
						// else 1, so reading 12500 shows the request body was serialized.
						result = "<Header><Status Code=\"0\" /></Header><ReplacementValue Currency=\"EUR\">" +
							(manufacturer == "VW" ? "12500" : "1") + "</ReplacementValue>";
					}
					else if (method.LocalName == "QuickCheck")
					{
						// QuickCheck answers with the transactionID it was sent.
						result = method.SelectSingleNode("w:transactionID", names).InnerText;
					}
					else
					{
						// Any other method name gives HTTP 500 with a SOAP fault whose faultstring
						// is "No method " plus the name.
						status = 500;
						result = null;
					}
					// For GetValuePilot this is GetValuePilotResult, or w:GetValuePilotResult with
					// w declared on that element when PrefixResult is set; the response element
					// takes Ns as its default namespace.
					string resultTag = (this.PrefixResult ? "w:" : "") + method.LocalName + "Result";
					answer = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
						(result == null
							? "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>No method " + method.LocalName + "</faultstring></soap:Fault>"
							: "<" + method.LocalName + "Response xmlns=\"" + Ns + "\"><" + resultTag + (this.PrefixResult ? " xmlns:w=\"" + Ns + "\">" : ">") + result + "</" + resultTag + "></" + method.LocalName + "Response>") +
						"</soap:Body></soap:Envelope>";
					// Only SOAP answers are marked text/xml; the GET and /down answers keep the
					// listener's default.
					context.Response.ContentType = "text/xml; charset=utf-8";
				}
				byte[] bytes = Encoding.UTF8.GetBytes(answer);
				context.Response.StatusCode = status;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			this.listener.Close();
		}
	}

	public class WebserviceClientTests : IDisposable
	{
		/// <summary>
		/// xUnit creates an instance per test, so each test gets its own listener and port.
		/// </summary>
		private readonly LocalSoapService service = new LocalSoapService();

		public void Dispose()
		{
			this.service.Dispose();
		}

		private static ValuePilotRequest CreateRequest()
		{
			ValuePilotRequest request = new ValuePilotRequest();
			request.Header.UserID = "12345678";
			request.Vehicle.Manufacturer = "VW";
			return request;
		}

		[Fact]
		public void SendRequestPostsEnvelopeAndReadsResult()
		{
			WebserviceClient client = new WebserviceClient(this.service.Url);
			client.Timeout = 10000;

			ValuePilotResponse response = client.SendRequest<ValuePilotResponse>("GetValuePilot", CreateRequest());

			// SOAPAction is the quoted service namespace followed by the method name.
			Assert.Equal("\"" + LocalSoapService.Ns + "GetValuePilot\"", this.service.LastSoapAction);
			Assert.Equal(StatusCode.OK, response.Header.Status.Code);
			// Status Code "0" in the reply maps to StatusCode.OK.
			Assert.Equal(12500m, response.ReplacementValue.Amount);
			Assert.Equal("EUR", response.ReplacementValue.Currency);
		}

		[Fact]
		public void SendRequestReadsPrefixedResultElement()
		{
			this.service.PrefixResult = true;
			WebserviceClient client = new WebserviceClient(this.service.Url);

			ValuePilotResponse response = client.SendRequest<ValuePilotResponse>("GetValuePilot", CreateRequest());

			Assert.Equal(12500m, response.ReplacementValue.Amount);
		}

		[Fact]
		public void SendRequestAsyncRaisesCompletedWithResponse()
		{
			WebserviceClient client = new WebserviceClient(this.service.Url);
			SendRequestCompletedEventArgs completed = null;
			ManualResetEvent done = new ManualResetEvent(false);
			client.SendRequestCompleted += (sender, e) => { completed = e; done.Set(); };

			client.SendRequestAsync("GetValuePilot", CreateRequest(), "state", false);

			Assert.True(done.WaitOne(10000));
			Assert.Null(completed.Error);
			Assert.Equal("state", completed.UserState);
			// The event carries the raw envelope; DeserializeResponse turns it into the typed
			// response afterwards.
			Assert.Equal(12500m, client.DeserializeResponse<ValuePilotResponse>(completed.ResponseEnvelope).ReplacementValue.Amount);
		}

		[Fact]
		public void FailingCallsReachTheCaller()
		{
			WebserviceClient client = new WebserviceClient(this.service.Url);
			SoapException fault = Assert.Throws<SoapException>(() => client.SendRequest<ValuePilotResponse>("Fail", CreateRequest()));
			// The SOAP fault reaches the caller as SoapException, with the faultstring as its
			// message.
			Assert.Equal("No method Fail", fault.Message);

			WebserviceClient missing = new WebserviceClient(this.service.Url.Replace("Service.asmx", "down"));
			SendRequestCompletedEventArgs completed = null;
			ManualResetEvent done = new ManualResetEvent(false);
			missing.SendRequestCompleted += (sender, e) => { completed = e; done.Set(); };
			missing.SendRequestAsync("GetValuePilot", CreateRequest(), null, false);
			Assert.True(done.WaitOne(10000));
			Assert.IsType<WebException>(completed.Error);
			// Error holds the WebException from the 503, and reading ResponseEnvelope throws a
			// TargetInvocationException wrapping a WebException.
			Assert.IsType<WebException>(Assert.Throws<System.Reflection.TargetInvocationException>(() => completed.ResponseEnvelope).InnerException);
		}

		[Fact]
		public void DiagnoseRunsGetQuickCheckAndTestRequest()
		{
			string testRequestFile = Path.GetTempFileName();
			// The test request is a transactionID element in the service namespace, which
			// QuickCheck echoes back.
			File.WriteAllText(testRequestFile, "<?xml version=\"1.0\"?><transactionID xmlns=\"" + LocalSoapService.Ns + "\">file</transactionID>");
			try
			{
				WebserviceDiagnose diagnose = new WebserviceDiagnose("127.0.0.1", new Uri(this.service.Url), "QuickCheck", testRequestFile);
				System.Collections.Generic.Dictionary<DiagnoseAction, Exception> results = new System.Collections.Generic.Dictionary<DiagnoseAction, Exception>();
				// Three completions are awaited; ping results are skipped and not counted.
				CountdownEvent pending = new CountdownEvent(3);
				diagnose.ActionCompleted += (sender, e) =>
				{
					if (e.Action == DiagnoseAction.PingOnIp || e.Action == DiagnoseAction.PingOnUrl)
						return;
					// Completions may arrive on other threads, so the dictionary is written under
					// a lock.
					lock (results) results[e.Action] = e.Error;
					pending.Signal();
				};

				diagnose.Diagnose(null);

				Assert.True(pending.Wait(20000));
				// Null errors are expected for all three: the GET on the URL, QuickCheck and the
				// file's test request.
				Assert.Null(results[DiagnoseAction.GetRequestOnUrl]);
				Assert.Null(results[DiagnoseAction.QuickCheck]);
				Assert.Null(results[DiagnoseAction.TestRequest]);
				diagnose.Dispose();
			}
			finally
			{
				File.Delete(testRequestFile);
			}
		}

		[Fact]
		public void QuickCheckServiceClientEchoesTransactionId()
		{
			// The client is internal, so it is loaded by name and built with the URL as its
			// constructor argument.
			Type type = typeof(WebserviceClient).Assembly.GetType("AlneTia.Net.Utils.QuickCheckServiceClient");
			object client = Activator.CreateInstance(type, this.service.Url);

			string id = Guid.NewGuid().ToString();
			// QuickCheck returns the id it sent, and the request carries the same SOAPAction form
			// as WebserviceClient's.
			Assert.Equal(id, type.GetMethod("QuickCheck").Invoke(client, new object[] { id }));
			Assert.Equal("\"" + LocalSoapService.Ns + "QuickCheck\"", this.service.LastSoapAction);
		}
	}
}
