/*
 * Answers lookups for manufacturers, types, variants, engine, gear, body and drive types, and
 * per-culture country, settings, VAT, currency and a subtype flag, all from an XML document
 * embedded in the assembly. Each public method builds an XPath expression scoped to one Culture
 * element and passes it to ReadLookupItems, which loads the document through GetXmlDocument and
 * returns the text of every match. Manufacturer and type values are quoted with EncaseXpathString,
 * while culture and setting names go directly between double quotes. No match, or no document,
 * yields an empty array, which the single-value getters turn into an empty string or 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public static class LookupHelper
    {
        /// <summary>
        /// Maps the vehicle type to the attribute name that flags entries for it: PKW to IsCar,
        /// KRAD to IsMotorbike and LKW to IsTruck; any other value yields an empty name.
        /// </summary>
        private static string GetVehicleType(VehicleType type)
        {
            switch (type)
            {
                case VehicleType.PKW:
                    return "IsCar";
                case VehicleType.KRAD:
                    return "IsMotorbike";
                case VehicleType.LKW:
                    return "IsTruck";
                default:
                    return string.Empty;
            }
        }

        public static string[] GetManufacturer(string cultureName, VehicleType vehicleType)
        {
            return ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/Models/Manufacturer[@{1}=\"true\"]/@Id", cultureName, GetVehicleType(vehicleType)));
        }

        /// <summary>
        /// The same flag attribute filters both levels, so a type is returned only if both its
        /// manufacturer and the type itself carry it.
        /// </summary>
        public static string[] GetTypes(string cultureName, string manufacturer, VehicleType vehicleType)
        {
            return ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/Models/Manufacturer[@Id={1} and @{2}=\"true\"]/Types/Type[@{2}=\"true\"]/@Id", cultureName, EncaseXpathString(manufacturer), GetVehicleType(vehicleType)));
        }

        /// <summary>
        /// Variants carry no vehicle-type filter of their own; only their manufacturer and type are
        /// filtered.
        /// </summary>
        public static string[] GetVariants(string cultureName, string manufacturer, string type, VehicleType vehicleType)
        {
            return ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/Models/Manufacturer[@Id={1} and @{2}=\"true\"]/Types/Type[@{2}=\"true\" and @Id={3}]/Variants/Variant/@Id", cultureName, EncaseXpathString(manufacturer), GetVehicleType(vehicleType), EncaseXpathString(type)));
        }

        /// <summary>
        /// Engine, gear and drive type lists depend only on the culture, not on the vehicle type.
        /// </summary>
        public static string[] GetEngineTypes(string cultureName)
        {
            return ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/EngineTypes/EngineType/@Id", cultureName));
        }

        public static string[] GetGearTypes(string cultureName)
        {
            return ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/GearTypes/GearType/@Id", cultureName));
        }

        public static string[] GetBodyTypes(string cultureName, VehicleType vehicleType)
        {
            return ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/BodyTypes/BodyType[@{1}=\"true\"]/@Id", cultureName, GetVehicleType(vehicleType)));
        }

        public static string[] GetDriveTypes(string cultureName)
        {
            return ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/DriveTypes/DriveType/@Id", cultureName));
        }

        /// <summary>
        /// Reads and parses the embedded resource anew on each call, so every lookup pays for a
        /// full parse. Returns null when the resource is absent or empty. Clearing XmlResolver
        /// stops the parser from fetching external DTDs or entities.
        /// </summary>
        private static XmlDocument GetXmlDocument()
        {
            XmlDocument document = null;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AlneTia.VALUEpilot.Pro.Model.Data.Loockup.xml"))
            {
                if (stream != null)
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string xmlString = reader.ReadToEnd();
                        if (!string.IsNullOrEmpty(xmlString))
                        {
                            document = new XmlDocument();
                            document.XmlResolver = null;
                            document.LoadXml(xmlString);
                        }
                    }
                }
            }
            return document; 
        }

        /// <summary>
        /// Returns the InnerText of each match in document order; for an attribute node this is its
        /// value. The result is never null, only possibly empty.
        /// </summary>
        private static string[] ReadLookupItems(string xPathExpression)
        {
            List<string> loockupItems = new List<string>();
            
            XmlDocument document = GetXmlDocument();
            if (document != null)
            {
                XmlNodeList nodes = document.SelectNodes(xPathExpression);
                if (nodes != null)
                {
                    loockupItems = new List<string>();
                    foreach (XmlNode node in nodes)
                    {
                        loockupItems.Add(node.InnerText);
                    }
                }
            }
            return loockupItems.ToArray();
        }

        /// <summary>
        /// Uses the first match only; a missing culture or attribute gives an empty string.
        /// </summary>
        public static string GetCountry(string cultureName)
        {
            string[] country = ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/@Country", cultureName)); 
            if (country.Length == 0)
            {
                return String.Empty;
            }
            else
            {
                return country[0];
            }
        }

        /// <summary>
        /// If several settings share the name, the first one in document order wins.
        /// </summary>
        public static string GetSetting(string cultureName, string settingName)
        {
            string[] setting = ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/Settings/Setting[@Name=\"{1}\"]/@Value", cultureName, settingName));
            if (setting.Length == 0)
            {
                return String.Empty;
            }
            else
            {
                return setting[0];
            }
        }

        /// <summary>
        /// Produces an XPath 1.0 string literal for any input, since XPath has no escape inside
        /// quotes: null gives "", abc gives "abc", and a"b gives 'a"b'. When both quote kinds
        /// occur, the value is split at each double quote and rejoined with concat, so a"b'c
        /// becomes concat("a",'"',"b'c").
        /// </summary>
        public static string EncaseXpathString(string input)
        {
            if (input == null)
            {
                return "\"\"";
            }

            if (!input.Contains("\""))
            {
                return String.Format("\"{0}\"", input);
            }

            if (!input.Contains("'"))
            {
                return String.Format("'{0}'", input);
            }

            StringBuilder sb = new StringBuilder("concat(");
            int lastIndex = 0;
            int index = input.IndexOf("\"");
            while (index != -1)
            {
                if (lastIndex != 0)
                {
                    sb.Append(",");
                }
                // Appends the text before the quote, then the quote itself as '"'. For a'b" the
                // loop writes "a'b",'"'; lastIndex then equals the length, so no tail follows and
                // the result is concat("a'b",'"').
                sb.AppendFormat("\"{0}\",'\"'", input.Substring(lastIndex, index - lastIndex));
                lastIndex = index = index + 1;

                index = input.IndexOf("\"", lastIndex);
            }
            if (lastIndex < input.Length)
            {
                sb.AppendFormat(",\"{0}\"", input.Substring(lastIndex));
            }
            sb.Append(")");

            return sb.ToString();
        }

        public static bool IsSubtypeMandatory(string cultureName, string manufacturer, string type, VehicleType vehicleType)
        {
            if (type != null)
            {
                type = type.Trim();
            }

            if (manufacturer != null)
            {
                manufacturer = manufacturer.Trim();
            }

            // Unlike the other queries, this one matches Manufacturer and Type on their Name
            // attribute rather than on Id, with both values trimmed first.
            string[] subtypeMandatory = ReadLookupItems(string.Format("LookupItems/Culture[@Name=\"{0}\"]/Models/Manufacturer[@Name={1} and @{3}=\"true\"]/Types/Type[@Name={2} and @{3}=\"true\"]/@SubtypeMandatory", cultureName, EncaseXpathString(manufacturer), EncaseXpathString(type), GetVehicleType(vehicleType))); 
            // No matching type gives false. The comparison uses the lower-cased first match, so
            // "True" counts as well.
            if(subtypeMandatory.Length == 0)
            {
                return false;
            }			

            // Both "true" and "1" count as mandatory; any other value, or no entry, means not
            // mandatory.
            return subtypeMandatory[0].ToLower() == "true" || subtypeMandatory[0].ToLower() == "1"?true:false; 
        }

        /// <summary>
        /// Parses the culture's Vat attribute with the invariant culture, so "19.0" gives 19.0
        /// while "19,0" fails. A failed parse and a missing attribute both yield 0 and cannot be
        /// told apart.
        /// </summary>
        public static decimal GetVat(string cultureName)
        {
            string[] vatShowable = ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/@Vat", cultureName));
            decimal vat = 0m;
            if (vatShowable.Length != 0)
            {
                decimal.TryParse(vatShowable[0], System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out vat);
            }
            return vat;
        }

        public static string GetCurrency(string cultureName)
        {
            string[] currency = ReadLookupItems(String.Format("LookupItems/Culture[@Name=\"{0}\"]/@Currency", cultureName));
            if (currency.Length == 0)
            {
                return string.Empty;
            }

            return currency[0];
        }
    }
}
