// Stands in for the maker's two servers that the program talks to and that can't be had here:
// - the VALUEcontrol valuation web service (SOAP 1.1; settings VALUEcontrolServiceUrl, VALUEcontrolServiceNamespace):
//   GET on its URL answers 200 (the Options connection test); POST answers GetEquipmentItems, GetValuePilot,
//   GetValuePilotForLcv and GetMarketOverview with the v02 request/response classes of AlneTia.Data.Exchange, in the
//   namespace the request came in;
// - the VIN service (HTTP; setting VinServiceUrl): GET <url>/Identify/<vin> answers a VinReport, GET
//   <url>/Identify/<hsn>/<tsn> a HsnTsnReport, 404 when the table knows neither.
// Answers are computed from the request and the files in Data/ (MarketVehicles.csv, PostCodes.csv, VinVehicles.csv,
// EquipmentItems.xml; see Valuation.cs). Listens on 127.0.0.1 only.
// Start: mono AlneTia.ServiceStandIn.exe [--port 8731] [--service /VALUEcontrol/Service.asmx] [--vin /VinService]
//        [--data <folder with the data files>] [--documents <folder for the PDF documents>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using AlneTia.Data.Exchange;
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02;

namespace AlneTia.ServiceStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8731;
			string servicePath = "/VALUEcontrol/Service.asmx";
			string vinPath = "/VinService";
			string dataFolder = null;
			string documentFolder = null;
			for (int i = 0; i < args.Length; i += 2)
			{
				string value = i + 1 < args.Length ? args[i + 1] : null;
				switch (value == null ? null : args[i])
				{
					case "--port": port = int.Parse(value); break;
					case "--service": servicePath = value; break;
					case "--vin": vinPath = value; break;
					case "--data": dataFolder = value; break;
					case "--documents": documentFolder = value; break;
					default:
						Console.Error.WriteLine("usage: AlneTia.ServiceStandIn.exe [--port 8731] [--service /VALUEcontrol/Service.asmx] [--vin /VinService] [--data <folder>] [--documents <folder>]");
						return 2;
				}
			}

			using (StandInServer server = new StandInServer(port, servicePath, vinPath, dataFolder, documentFolder))
			{
				server.Start();
				Console.WriteLine("Valuation service: {0}", server.ServiceUrl);
				Console.WriteLine("VIN service:       {0}", server.VinServiceUrl);
				// Runs until the process is ended.
				new ManualResetEvent(false).WaitOne();
			}
			return 0;
		}
	}

	public sealed class StandInServer : IDisposable
	{
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();

		private readonly HttpListener listener = new HttpListener();
		private readonly string servicePath;
		private readonly string vinPath;
		private readonly string dataFolder;
		private readonly Valuation valuation;

		/// <summary>
		/// Without a data folder the Data folder beside the assembly is read; without a document folder the PDF
		/// documents go to AlneTia.ServiceStandIn/Documents in the temp folder.
		/// </summary>
		public StandInServer(int port, string servicePath, string vinPath, string dataFolder, string documentFolder)
		{
			this.servicePath = "/" + servicePath.Trim('/');
			this.vinPath = "/" + vinPath.Trim('/');
			this.dataFolder = dataFolder ?? Path.Combine(Path.GetDirectoryName(new Uri(typeof(StandInServer).Assembly.CodeBase).LocalPath), "Data");
			this.valuation = new Valuation(this.dataFolder,
				documentFolder ?? Path.Combine(Path.GetTempPath(), "AlneTia.ServiceStandIn", "Documents"));
			this.ServiceUrl = string.Format("http://127.0.0.1:{0}{1}", port, this.servicePath);
			this.VinServiceUrl = string.Format("http://127.0.0.1:{0}{1}", port, this.vinPath);
			this.listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
		}

		public string ServiceUrl { get; private set; }

		public string VinServiceUrl { get; private set; }

		public void Start()
		{
			this.listener.Start();
			new Thread(this.Serve) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			this.listener.Close();
		}

		private void Serve()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(state => this.Answer(context));
			}
		}

		private void Answer(HttpListenerContext context)
		{
			try
			{
				string path = context.Request.Url.AbsolutePath.TrimEnd('/');
				string identify = this.vinPath + "/Identify/";
				if (string.Equals(path, this.servicePath, StringComparison.OrdinalIgnoreCase))
				{
					if (context.Request.HttpMethod == "POST")
					{
						this.AnswerSoap(context);
					}
					else
					{
						Write(context, 200, "text/html", "<html><body>VALUEcontrol service stand-in</body></html>");
					}
				}
				else if (context.Request.HttpMethod == "GET" && path.StartsWith(identify, StringComparison.OrdinalIgnoreCase))
				{
					string[] keys = path.Substring(identify.Length).Split('/');
					byte[] report = keys.Length == 1 ? this.VinReport(Uri.UnescapeDataString(keys[0]))
						: keys.Length == 2 ? this.HsnTsnReport(Uri.UnescapeDataString(keys[0]), Uri.UnescapeDataString(keys[1]))
						: null;
					if (report == null)
					{
						Write(context, 404, "text/plain", "Vehicle not found");
					}
					else
					{
						Write(context, 200, "application/xml", report);
					}
				}
				else
				{
					Write(context, 404, "text/plain", "Not found");
				}
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				try
				{
					Write(context, 500, "text/plain", ex.Message);
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				context.Response.Close();
			}
		}

		#region Valuation service (SOAP)

		/// <summary>
		/// The body holds the method element (its namespace is the service namespace) wrapping the serialized request;
		/// the answer wraps the serialized response in &lt;Method&gt;Response/&lt;Method&gt;Result.
		/// </summary>
		private void AnswerSoap(HttpListenerContext context)
		{
			XmlDocument envelope = new XmlDocument();
			envelope.Load(context.Request.InputStream);
			XmlElement body = envelope.DocumentElement == null ? null : envelope.DocumentElement["Body", SoapNamespace];
			XmlElement method = body == null ? null : FirstElement(body);
			XmlElement argument = method == null ? null : FirstElement(method);
			if (argument == null)
			{
				WriteFault(context, "soap:Client", "The SOAP body holds no request");
				return;
			}

			string ns = method.NamespaceURI;
			Response response;
			// The method is chosen by the local name of the body's first element, and the
			// SOAPAction HTTP header is never read; an ASP.NET .asmx service, as the default URL
			// in Settings suggests, routes requests on that header by default.
			switch (method.LocalName)
			{
				case "GetEquipmentItems":
					response = this.GetEquipmentItems(Read<EquipmentItemsRequest>(argument, ns));
					break;
				case "GetValuePilot":
					response = this.valuation.GetValuePilot<ValuePilotResponse>(Read<ValuePilotRequest>(argument, ns), null);
					break;
				case "GetValuePilotForLcv":
					ValuePilotForLcvRequest lcvRequest = Read<ValuePilotForLcvRequest>(argument, ns);
					response = this.valuation.GetValuePilot<ValuePilotForLcvResponse>(lcvRequest, lcvRequest.Bodys);
					break;
				case "GetMarketOverview":
					response = this.valuation.GetMarketOverview(Read<MarketOverviewRequest>(argument, ns));
					break;
				default:
					WriteFault(context, "soap:Client", "Unknown method " + method.LocalName);
					return;
			}

			using (MemoryStream stream = new MemoryStream())
			{
				using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
				{
					writer.WriteStartElement("soap", "Envelope", SoapNamespace);
					writer.WriteStartElement("Body", SoapNamespace);
					writer.WriteStartElement(method.LocalName + "Response", ns);
					GetSerializer(response.GetType(), ns, method.LocalName + "Result").Serialize(writer, response);
					writer.WriteEndElement();
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
				Write(context, 200, "text/xml; charset=utf-8", stream.ToArray());
			}
		}

		private EquipmentItemsResponse GetEquipmentItems(EquipmentItemsRequest request)
		{
			EquipmentItemsResponse response = new EquipmentItemsResponse { EquipmentItems = new List<EquipmentItem>() };
			XmlDocument catalogue = new XmlDocument();
			catalogue.Load(Path.Combine(this.dataFolder, "EquipmentItems.xml"));
			foreach (XmlElement item in catalogue.SelectNodes("/EquipmentItems/Item"))
			{
				EquipmentItem equipmentItem = new EquipmentItem
				{
					Id = item.GetAttribute("id"),
					Section = item.GetAttribute("section"),
					Score = int.Parse(item.GetAttribute("score"))
				};
				foreach (XmlElement text in item.SelectNodes("ItemText"))
				{
					equipmentItem.Texts.Add(new EquipmentItemText
					{
						CultureCode = text.GetAttribute("cultureInfo"),
						Text = text["Text"].InnerText,
						ShortText = text["ShortText"].InnerText,
						PositiveSearchPattern = text["PositiveSearchPattern"].InnerText,
						NegativeSearchPattern = text["NegativeSearchPattern"].InnerText
					});
				}
				response.EquipmentItems.Add(equipmentItem);
			}
			SetHeader(request, response, null);
			return response;
		}

		/// <summary>
		/// Fills the response header from the request; with an error text the status is Error, otherwise OK.
		/// </summary>
		internal static void SetHeader(Request request, Response response, string error)
		{
			response.Header.UserID = request.Header.UserID;
			response.Header.TransactionsID = request.Header.TransactionsID;
			response.Header.LanguageCode = request.Header.LanguageCode;
			response.Header.CreationDate = response.Header.SendDate = DateTime.Now;
			response.Header.Generator = new Generator("AlneTia.ServiceStandIn", Assembly.GetExecutingAssembly().GetName().Version.ToString());
			response.Header.Status = error == null ? new Status(StatusCode.OK, "OK") : new Status(StatusCode.Error, error);
			response.Header.Status.Errors = new List<Error>();
			response.Header.Status.Warnings = new List<Warning>();
			if (error != null)
			{
				response.Header.Status.Errors.Add(new Error(error));
			}
		}

		private static T Read<T>(XmlElement element, string ns)
		{
			using (XmlNodeReader reader = new XmlNodeReader(element))
			{
				return (T)GetSerializer(typeof(T), ns, null).Deserialize(reader);
			}
		}

		private static XmlSerializer GetSerializer(Type type, string ns, string root)
		{
			lock (Serializers)
			{
				string key = type.FullName + "|" + ns + "|" + root;
				XmlSerializer serializer;
				if (!Serializers.TryGetValue(key, out serializer))
				{
					serializer = root == null ? new XmlSerializer(type, ns)
						: new XmlSerializer(type, new XmlAttributeOverrides(), new Type[0], new XmlRootAttribute(root), ns);
					Serializers.Add(key, serializer);
				}
				return serializer;
			}
		}

		private static XmlElement FirstElement(XmlNode node)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child is XmlElement)
				{
					return (XmlElement)child;
				}
			}
			return null;
		}

		private static void WriteFault(HttpListenerContext context, string code, string text)
		{
			Write(context, 500, "text/xml; charset=utf-8", string.Format(
				"<soap:Envelope xmlns:soap=\"{0}\"><soap:Body><soap:Fault><faultcode>{1}</faultcode><faultstring>{2}</faultstring></soap:Fault></soap:Body></soap:Envelope>",
				SoapNamespace, code, System.Security.SecurityElement.Escape(text)));
		}

		#endregion

		#region VIN service

		/// <summary>
		/// A table row stands for every 17-character VIN that begins with its VinPrefix (manufacturer code, vehicle
		/// descriptor and model year).
		/// </summary>
		private byte[] VinReport(string vin)
		{
			vin = vin.Trim().ToUpperInvariant();
			foreach (Dictionary<string, string> row in Valuation.ReadTable(Path.Combine(this.dataFolder, "VinVehicles.csv")))
			{
				if (vin.Length == 17 && vin.StartsWith(row["VinPrefix"].ToUpperInvariant(), StringComparison.Ordinal))
				{
					return WriteXml(writer =>
					{
						writer.WriteStartElement("VinReport");
						writer.WriteElementString("Vin", vin);
						WriteVehicle(writer, row);
						writer.WriteEndElement();
					});
				}
			}
			return null;
		}

		private byte[] HsnTsnReport(string hsn, string tsn)
		{
			List<Dictionary<string, string>> rows = Valuation.ReadTable(Path.Combine(this.dataFolder, "VinVehicles.csv"))
				.FindAll(row => string.Equals(row["Hsn"], hsn.Trim(), StringComparison.OrdinalIgnoreCase)
					&& string.Equals(row["Tsn"], tsn.Trim(), StringComparison.OrdinalIgnoreCase));
			if (rows.Count == 0)
			{
				return null;
			}
			return WriteXml(writer =>
			{
				writer.WriteStartElement("HsnTsnReport");
				writer.WriteElementString("HSN", rows[0]["Hsn"]);
				writer.WriteElementString("TSN", rows[0]["Tsn"]);
				writer.WriteStartElement("Vehicles");
				rows.ForEach(row => WriteVehicle(writer, row));
				writer.WriteEndElement();
				writer.WriteEndElement();
			});
		}

		private static void WriteVehicle(XmlWriter writer, Dictionary<string, string> row)
		{
			writer.WriteStartElement("Vehicle");
			writer.WriteElementString("Type", row["Type"]);
			writer.WriteElementString("CountryCode", row["Country"]);
			writer.WriteElementString("IsValidForGermany", row["ValidForGermany"]);
			writer.WriteStartElement("ModelVersion");
			WriteNamed(writer, "Manufacturer", row["Make"]);
			WriteNamed(writer, "Model", row["Model"]);
			WriteNamed(writer, "SubModel", row["SubModel"]);
			writer.WriteElementString("TrimLevel", row["TrimLevel"]);
			writer.WriteStartElement("Engine");
			writer.WriteElementString("Type", row["EngineType"]);
			WriteValue(writer, "Power", row["PowerKw"], "kW");
			WriteValue(writer, "Capacity", row["CapacityCcm"], "ccm");
			writer.WriteElementString("NumberOfCylinder", row["Cylinders"]);
			writer.WriteEndElement();
			writer.WriteElementString("GearType", row["GearType"]);
			writer.WriteStartElement("Body");
			writer.WriteElementString("Type", row["BodyType"]);
			writer.WriteElementString("Name", row["BodyName"]);
			writer.WriteElementString("WheelDrive", row["WheelDrive"]);
			writer.WriteEndElement();
			writer.WriteElementString("NumberOfDoors", row["Doors"]);
			writer.WriteElementString("BuildingDateFrom", row["BuildFrom"]);
			if (row["BuildTo"].Length > 0)
			{
				writer.WriteElementString("BuildingDateTo", row["BuildTo"]);
			}
			WriteOptions(writer, "VinModelOption", row["StandardEquipment"]);
			WriteOptions(writer, "EquipmentModelOption", row["ExtraEquipment"]);
			writer.WriteEndElement();
			writer.WriteStartElement("Price");
			WriteValue(writer, "GrossAmount", row["PriceGross"], "EUR");
			writer.WriteEndElement();
			writer.WriteStartElement("Equipment");
			writer.WriteElementString("Text", row["StandardEquipment"].Replace("|", ", "));
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		private static void WriteNamed(XmlWriter writer, string element, string name)
		{
			writer.WriteStartElement(element);
			writer.WriteElementString("Name", name);
			writer.WriteEndElement();
		}

		private static void WriteValue(XmlWriter writer, string element, string value, string unit)
		{
			writer.WriteStartElement(element);
			writer.WriteElementString("Value", value);
			writer.WriteElementString("Unit", unit);
			writer.WriteEndElement();
		}

		private static void WriteOptions(XmlWriter writer, string kind, string options)
		{
			foreach (string option in options.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				writer.WriteStartElement("Option");
				writer.WriteStartElement(kind);
				writer.WriteStartElement("ModelOptionDetail");
				writer.WriteElementString("Description", option);
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

		private static byte[] WriteXml(Action<XmlWriter> write)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
				{
					write(writer);
				}
				return stream.ToArray();
			}
		}

		#endregion

		private static void Write(HttpListenerContext context, int status, string contentType, string text)
		{
			Write(context, status, contentType + (contentType.Contains("charset") ? "" : "; charset=utf-8"), Encoding.UTF8.GetBytes(text));
		}

		private static void Write(HttpListenerContext context, int status, string contentType, byte[] content)
		{
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
			context.Response.ContentLength64 = content.Length;
			context.Response.OutputStream.Write(content, 0, content.Length);
		}
	}
}
