/*
 * Looks up vehicles through a remote identification service over HTTP and turns its XML answers
 * into vehicle data. A VIN lookup yields one VehicleInfo read from a VinReport, and an HSN/TSN
 * lookup yields a table with one row per Vehicle node in an HsnTsnReport, each row also holding
 * its own VehicleInfo. Both build a URL from the base address, fetch it through
 * GetXmlResponseFromUrl with Basic credentials and proxy settings from the configuration, then
 * read fields with small XPath helpers that map missing or unparsable nodes to null, 0 or false.
 * Instances keep only the base URL and configuration set in the constructor, so calls share no
 * other state.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

using AlneTia.Data;
using AlneTia.VALUEpilot.Pro;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class VinServiceHelper
    {
        /// <summary>
        /// Base address of the service; every request URL is built by appending "/Identify/..." to
        /// it, and it is also what the proxy settings are configured against.
        /// </summary>
        private readonly string _vinServiceUrl;
        /// <summary>
        /// Supplies the proxy settings and the user credentials read on every request.
        /// </summary>
        private readonly ConfigurationInfo _configurationInfo;

        /// <summary>
        /// Stores both values without checks; a null configuration only fails at the first request,
        /// when its proxy and user info are read.
        /// </summary>
        public VinServiceHelper(ConfigurationInfo configurationInfo, string vinServiceUrl)
        {
            _configurationInfo = configurationInfo;
            _vinServiceUrl = vinServiceUrl;
        }

        /// <summary>
        /// Requests base + "/Identify/" + vin. Returns null when the service answers 404, when the
        /// status is not OK, or when the report has neither a make nor a model.
        /// </summary>
        public VehicleInfo GetVehicleDataFromVinService(string vin)
        {
            return GetVehicleDataForUrl(_vinServiceUrl + "/Identify/" + vin);
        }

        /// <summary>
        /// Returns the parsed XML body, or null for a 404 or a non-OK status that raised no
        /// exception; every other failure reaches the caller.
        /// </summary>
        private XmlDocument GetXmlResponseFromUrl(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            WebserviceHelper.SetProxyConfiguration(_configurationInfo.ProxyInfo, new Uri(_vinServiceUrl));
            // Basic authentication: "UserID:UserPassword" is encoded as UTF-8, then Base64, and
            // sent with each request.
            request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_configurationInfo.UserInfo.UserID + ":" + _configurationInfo.UserInfo.UserPassword));
            request.Accept = "application/xml";

            try
            {
                // Disposing the response releases the connection even when parsing below throws.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only a 200 answer is parsed; another success status with no exception falls
                    // through to the null return at the end.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        XmlDocument doc = new XmlDocument();

                        // Malformed XML makes Load throw an XmlException, which the catch below
                        // does not handle, so it propagates.
                        using (Stream receiveStream = response.GetResponseStream())
                        using (XmlReader reader = XmlReader.Create(receiveStream))
                        {
                            doc.Load(reader);
                        }

                        return doc;
                    }
                }
            }
            catch (WebException e)
            {
                // Response is null when no HTTP answer arrived (for example a connection failure),
                // so such errors are rethrown along with every status other than 404.
                HttpWebResponse errorResponse = e.Response as HttpWebResponse;
                if (errorResponse != null && errorResponse.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                throw;
            }
            return null;
        }

        private AODataTable GetVehicleListFromUrl(string url)
        {
            return ReadVehicles(GetXmlResponseFromUrl(url));
        }

        /// <summary>
        /// Builds the empty result schema that ReadVehicles fills. Columns given only a name are
        /// string columns; Id is long, the production dates are DateTime, and VehicleInfo holds the
        /// object itself.
        /// </summary>
        private AODataTable GetSearchResultDataTable()
        {
            return new AODataTable
                   {
                       Columns =
                       {
                           {"Id", typeof (long)},
                           {"Type"},
                           {"Make"},
                           {"Model"},
                           {"Trim"},
                           {"Variant"},
                           {"ProductionStart", typeof (DateTime)},
                           {"ProductionEnd", typeof (DateTime)},
                           {"EngineDescription"},
                           {"EnginePower"},
                           {"EngineVolume"},
                           {"NumberOfCylinders"},
                           {"DriveType"},
                           {"GearboxType"},
                           {"FuelType"},
                           {"Platform"},
                           {"NumberOfDoors"},
                           {"ManufacturerKeyNumber"},
                           {"TypeKeyNumber"},
                           {"OriginalGrossPrice"},
                           {"Currency"},
                           {"StandardEquipment"},
                           {"VehicleInfo", typeof (VehicleInfo)}
                       }
                   };
        }

        /// <summary>
        /// A null document (404 or non-OK status) yields the empty schema table rather than null;
        /// null is returned only by the make and model check inside the loop.
        /// </summary>
        private AODataTable ReadVehicles(XmlDocument doc)
        {
            AODataTable table = GetSearchResultDataTable();

            if (doc != null)
            {
                // HSN and TSN are read once at report level and copied onto every row.
                string manufacturerKeyNumber = ReadString(doc, "//HsnTsnReport/HSN");
                string typeKeyNumber = ReadString(doc, "//HsnTsnReport/TSN");
                XmlNodeList vehicleNodes = doc.SelectNodes("//HsnTsnReport/Vehicles/Vehicle");
                // Row Id is a running index from 0 in document order, so the first vehicle gets 0,
                // the second 1.
                int i = 0;
                if (vehicleNodes != null)
                    foreach (XmlNode node in vehicleNodes)
                    {
                        string make = ReadString(node, "ModelVersion/Manufacturer/Name");
                        string trim = ReadString(node, "ModelVersion/SubModel/Name");
                        // Surrounding whitespace is removed so that a whitespace-only SubModel
                        // such as "  " becomes empty and the model falls back to Model/Name.
                        if (trim != null) trim = trim.Trim();
                        string model = string.IsNullOrEmpty(trim) ? ReadString(node, "ModelVersion/Model/Name") : trim;
                        // One vehicle lacking both make and model ends the method with null,
                        // discarding any rows already added.
                        if (string.IsNullOrEmpty(make) && string.IsNullOrEmpty(model)) return null;
                        string variant = ReadString(node, "ModelVersion/TrimLevel");
                        string engineDescription = ReadString(node, "ModelVersion/Engine/Type");
                        string gearboxType = ReadString(node, "ModelVersion/GearType");
                        string platform = ReadString(node, "ModelVersion/Body/Name");
                        string driveType = ReadString(node, "ModelVersion/Body/WheelDrive");
                        int numberOfDoors = ReadInt(node, "ModelVersion/NumberOfDoors");
                        int enginePower = ReadInt(node, "ModelVersion/Engine/Power/Value");
                        string enginePowerUnit = ReadString(node, "ModelVersion/Engine/Power/Unit");
                        int engineVolume = ReadInt(node, "ModelVersion/Engine/Capacity/Value");
                        string engineVolumeUnit = ReadString(node, "ModelVersion/Engine/Capacity/Unit");
                        string countryCode = ReadString(node, "CountryCode");
                        DateTime? buildingDateFrom = ReadDate(node, "ModelVersion/BuildingDateFrom");
                        DateTime? buildingDateTo = ReadDate(node, "ModelVersion/BuildingDateTo");
                        string originalPrice = ReadString(node, "Price/GrossAmount/Value");
                        string originalPriceCurrency = ReadString(node, "Price/GrossAmount/Unit");
                        string searchType = ReadString(node, "Type");
                        string numberOfCylinders = ReadString(node, "ModelVersion/Engine/NumberOfCylinder");
                        string standardEquipmentDesc = ReadString(node, "Equipment/Text");
                        bool isValidForGermany = ReadBool(node, "IsValidForGermany");
                        // The object gets fixed placeholders: default date, mileage 0 in "KM",
                        // zero costs in "EUR"; the building dates read above go only into the
                        // table row.
                        VehicleInfo vehicleInfo = new VehicleInfo(searchType, make, model, variant, engineDescription, gearboxType, platform, default(DateTime), 0, "KM", numberOfDoors, enginePower, enginePowerUnit, engineVolume, engineVolumeUnit, null, countryCode, null, null, standardEquipmentDesc, string.Empty, driveType, new CostInfo(decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, "EUR"), isValidForGermany, null);

                        DataRow row = table.NewRow();
                        row["Id"] = i++;
                        row["Type"] = searchType;
                        row["Make"] = make;
                        row["Model"] = model;
                        row["Trim"] = trim;
                        row["Variant"] = variant;
                        // Unparsed or missing dates are left unset, so those cells stay DBNull
                        // instead of holding DateTime.MinValue.
                        if (buildingDateFrom.HasValue) row["ProductionStart"] = buildingDateFrom;
                        if (buildingDateTo.HasValue) row["ProductionEnd"] = buildingDateTo;
                        row["EngineDescription"] = engineDescription;
                        // Number and unit are joined as text, for example 110 and "kW" give
                        // "110kW"; a missing node gives 0 and a null unit, so the cell reads "0".
                        row["EnginePower"] = enginePower + enginePowerUnit;
                        row["EngineVolume"] = engineVolume + engineVolumeUnit;
                        row["NumberOfCylinders"] = numberOfCylinders;
                        row["DriveType"] = driveType;
                        row["GearboxType"] = gearboxType;
                        // FuelType gets the same engine description text as EngineDescription.
                        row["FuelType"] = engineDescription;
                        row["Platform"] = platform;
                        row["NumberOfDoors"] = numberOfDoors;
                        row["ManufacturerKeyNumber"] = manufacturerKeyNumber;
                        row["TypeKeyNumber"] = typeKeyNumber;
                        row["OriginalGrossPrice"] = originalPrice;
                        row["Currency"] = originalPriceCurrency;
                        row["StandardEquipment"] = standardEquipmentDesc;
                        row["VehicleInfo"] = vehicleInfo;
                        table.Rows.Add(row);
                    }
            }
            return table;
        }

        /// <summary>
        /// Returns null for a missing or unusable document, as described for ReadVehicleData.
        /// </summary>
        private VehicleInfo GetVehicleDataForUrl(string url)
        {
            return ReadVehicleData(GetXmlResponseFromUrl(url));
        }

        /// <summary>
        /// Requests base + "/Identify/" + hsn + "/" + tsn. The result is an empty table on 404, or
        /// null if any listed vehicle has neither make nor model.
        /// </summary>
        public AODataTable GetVehicleDataFromVinService(string hsn, string tsn)
        {
            return GetVehicleListFromUrl(_vinServiceUrl + "/Identify/" + hsn + "/" + tsn);
        }

        /// <summary>
        /// InnerText joins the text of all descendants of the first match; a missing node gives
        /// null rather than an empty string.
        /// </summary>
        private string ReadString(XmlDocument document, string xPath)
        {
            XmlNode node = document.SelectSingleNode(xPath);
            if (node == null)
            {
                return null;
            }
            return node.InnerText;
        }

        /// <summary>
        /// Same lookup for an element, used with relative paths such as "ModelVersion/TrimLevel"
        /// inside a Vehicle node.
        /// </summary>
        private string ReadString(XmlNode document, string xPath)
        {
            XmlNode node = document.SelectSingleNode(xPath);
            if (node == null)
            {
                return null;
            }
            return node.InnerText;
        }

        /// <summary>
        /// Joins the text of every match with "; ", so two matches "A" and "B" give "A; B", and no
        /// match gives an empty string.
        /// </summary>
        private string ReadStrings(XmlDocument document, string xPath)
        {
            XmlNodeList list = document.SelectNodes(xPath);

            var items = new System.Collections.Generic.List<string>();

            foreach (XmlNode xmlNode in list)
            {
                items.Add(xmlNode.InnerText);
            }

            return string.Join("; ", items.ToArray());
        }

        /// <summary>
        /// NumberStyles.Any with the invariant culture accepts signs, surrounding spaces and
        /// thousands separators, so "1,598" parses to 1598; unparsable text and missing nodes both
        /// give 0.
        /// </summary>
        private int ReadInt(XmlDocument document, string xPath)
        {
            XmlNode node = document.SelectSingleNode(xPath);
            int result;
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                {
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Parses with the invariant culture; a missing node or unparsable text gives null, which
        /// callers treat as "leave the cell empty".
        /// </summary>
        private DateTime? ReadDate(XmlNode document, string xPath)
        {
            XmlNode node = document.SelectSingleNode(xPath);
            DateTime result;
            if (node != null)
            {
                if (DateTime.TryParse(node.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Element version of the integer reader, same parsing rules and 0 fallback.
        /// </summary>
        private int ReadInt(XmlNode document, string xPath)
        {
            XmlNode node = document.SelectSingleNode(xPath);
            int result;
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                {
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Boolean.TryParse ignores case and surrounding whitespace, so "True" and " false " are
        /// accepted; anything else or a missing node gives false.
        /// </summary>
        private bool ReadBool(XmlNode document, string xPath)
        {
            XmlNode node = document.SelectSingleNode(xPath);
            bool result;
            if (node != null)
            {
                if (Boolean.TryParse(node.InnerText, out result))
                {
                    return result;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads one vehicle from absolute VinReport paths. A null document, or a report with
        /// neither make nor model, gives null.
        /// </summary>
        private VehicleInfo ReadVehicleData(XmlDocument doc)
        {
            if (doc == null)
                return null;

            string make = ReadString(doc, "//VinReport/Vehicle/ModelVersion/Manufacturer/Name");
            string trim = ReadString(doc, "//VinReport/Vehicle/ModelVersion/SubModel/Name");
            if (trim != null) trim = trim.Trim();
            // Model prefers the trimmed SubModel name and uses Model/Name only when that is empty
            // or absent, matching the rule used for each row in ReadVehicles.
            string model = string.IsNullOrEmpty(trim) ? ReadString(doc, "//VinReport/Vehicle/ModelVersion/Model/Name") : trim;
            if (string.IsNullOrEmpty(make) && string.IsNullOrEmpty(model)) return null;

            string platform = ReadString(doc, "//VinReport/Vehicle/ModelVersion/Body/Type");
            // Exact, case-sensitive match; for that body type the body name replaces the type as
            // platform, otherwise the type text (possibly null) is kept.
            if (string.Equals(platform, "GESCHLOSSEN"))
            {
                platform = ReadString(doc, "//VinReport/Vehicle/ModelVersion/Body/Name");
            }

            // Standard and extra equipment collect every matching option description joined by ";
            // ". The Germany flag here is true only for the exact text "true", unlike ReadBool,
            // which would also accept "True".
            return new VehicleInfo(ReadString(doc, "//VinReport/Vehicle/Type"), //SearchType

                                   make, //Make

                                   model, //Model

                                   ReadString(doc, "//VinReport/Vehicle/ModelVersion/TrimLevel"), //Variant

                                   ReadString(doc, "//VinReport/Vehicle/ModelVersion/Engine/Type"), // EngineDescription

                                   ReadString(doc, "//VinReport/Vehicle/ModelVersion/GearType"), //GearboxType

                                   platform, //Platform

                                   default(DateTime), //ProductionStart

                                   0, //Mileage

                                   "KM", //MileageUnit

                                   ReadInt(doc, "//VinReport/Vehicle/ModelVersion/NumberOfDoors"), //NumberOfDoors

                                   ReadInt(doc, "//VinReport/Vehicle/ModelVersion/Engine/Power/Value"), //EnginePower

                                   ReadString(doc, "//VinReport/Vehicle/ModelVersion/Engine/Power/Unit"), // EnginePowerUnit

                                   ReadInt(doc, "//VinReport/Vehicle/ModelVersion/Engine/Capacity/Value"), //EngineVolume

                                   ReadString(doc, "//VinReport/Vehicle/ModelVersion/Engine/Capacity/Unit"), // EngineVolumeUnit

                                   null, // Infotainment

                                   ReadString(doc, "//VinReport/Vehicle/CountryCode"), //CountryVersion

                                   null, //ExtraOption

                                   ReadStrings(doc, "//VinReport/Vehicle/ModelVersion/Option/VinModelOption/ModelOptionDetail/Description"), //StandardEquipment

                                   ReadStrings(doc, "//VinReport/Vehicle/ModelVersion/Option/EquipmentModelOption/ModelOptionDetail/Description"), //Equipment

                                   string.Empty, //SpecialEquipment

                                   ReadString(doc, "//VinReport/Vehicle/ModelVersion/Body/WheelDrive"), // DriveTyp

                                   new CostInfo(decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, "EUR"),

                                   ReadString(doc, "//VinReport/Vehicle/IsValidForGermany") == "true",

                                   null);
        }
    }
}
