using System;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange
{
    ///<summary>Klasa ve statics metode sa ciljem potrebe za manipulacijom XML stringova pri EXCHANGE aktivnostima.
    /// Uglavnom metode za vrsenje serijalizacije i deserijalizacije iz objekta u XML string</summary>
    public class Utils
    {
        private Utils()
        {
        }

        /// <summary>
        /// Metoda koju je obebedjuje serijalizaciju predefinisanog objekta u vidu .NET klase u xml string,
        /// i to pomocu klase XmlSerializer, koja dolazi u okviru .NET paketa, a koja implementira metode za serijalizaciju i 
        /// deserijalizaciju. Za detalje potraziti na MSDN: System.Xml.Serialization.XmlSerializer
        /// </summary>
        /// <param name="obj">Objekat koji se serijalizuje u .NET-u.</param>
        /// <returns>Objekat serijalizovan u vidu XML stringa.</returns>
        public static string SerializeToXml(object obj)
        {
            using (StringWriter stw = new StringWriter())
            {
                XmlSerializer xml = new XmlSerializer(obj.GetType());
                xml.Serialize(stw, obj);
                return stw.ToString();
            }
        }

        /// <summary>Serializes the specified object to XML, using the specified XML writer settings.</summary>
        /// <param name="obj">Objekat</param>
        /// <param name="settings">XML settings</param>
        /// <returns>XML string</returns>
        public static string SerializeToXml(object obj, XmlWriterSettings settings)
        {
            using (StringWriter stw = new StringWriter())
            using (XmlWriter xw = XmlWriter.Create(stw, settings))
            {
                XmlSerializer xml = new XmlSerializer(obj.GetType());
                xml.Serialize(xw, obj);
                xw.Flush();
                return stw.ToString();
            }
        }


        /// <summary>Serializes the specified object to XML, using the specified XML default namespace.</summary>
        /// <param name="obj">Object</param>
        /// <param name="defaultNamespace">Default namespace</param>
        /// <returns>XML string</returns>
        public static string SerializeToXml(object obj, string defaultNamespace)
        {
            using (StringWriter stw = new StringWriter())
            {
                XmlSerializer xml = new XmlSerializer(obj.GetType(), defaultNamespace);
                xml.Serialize(stw, obj);
                return stw.ToString();
            }
        }

        /// <summary>Serializes the specified object to the specified file.</summary>
        /// <param name="obj">Object</param>
        /// <param name="filePath">Path to the file</param>
        public static void SerializeToFile(object obj, string filePath)
        {
            using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                XmlSerializer xml = new XmlSerializer(obj.GetType());
                xml.Serialize(sw, obj);
            }
        }

        /// <summary>Serializes the specified object to the stream.</summary>
        /// <param name="obj">Object</param>
        /// <param name="stream">Stream</param>
        public static void SerializeToStream(object obj, Stream stream)
        {
            using (StreamWriter sw = new StreamWriter(stream, Encoding.UTF8, 1024, true))
            {
                XmlSerializer xml = new XmlSerializer(obj.GetType());
                xml.Serialize(sw, obj);
            }
        }

        /// <summary>
        /// Deserializes the specified XML string into an object of the specified type
        /// </summary>
        /// <param name="xmlString">XML String</param>
        /// <param name="targetType">Type of target</param>
        /// <param name="defaultNamespace">Default namespace</param>
        /// <returns>Processed Object</returns>
        public static object DeserializeFromXml(string xmlString, Type targetType, string defaultNamespace)
        {
            xmlString = RemoveInvalidXmlCharacters(xmlString);
            xmlString = Regex.Replace(xmlString, "<\\w+\\s?/>", String.Empty);
            xmlString = Regex.Replace(xmlString, @"<(\w+)></\1>", String.Empty);

            XmlSerializer xs;
            if (defaultNamespace != null)
                xs = new XmlSerializer(targetType, defaultNamespace);
            else
                xs = new XmlSerializer(targetType);
            using (StringReader reader = new StringReader(xmlString))
            {
                return xs.Deserialize(reader);
            }
        }

        /// <summary>Deserializes the specified XML string into an object of type T</summary>
        /// <param name="xmlString">XML string</param>
        /// <param name="defaultNamespace">Default namespace</param>
        /// <returns>Object of type T</returns>
        public static T DeserializeFromXml<T>(string xmlString, string defaultNamespace)
        {
            return (T) DeserializeFromXml(xmlString, typeof (T), defaultNamespace);
        }

        /// <summary>
        /// Deserializes the specified XML string into an object of the specified type
        /// </summary>
        /// <param name="xmlString">XML String</param>
        /// <param name="targetType">Type of target</param>
        /// <returns>Processed Object</returns>
        public static object DeserializeFromXml(string xmlString, Type targetType)
        {
            return DeserializeFromXml(xmlString, targetType, null);
        }

        /// <summary>Deserializes the specified XML file into an object of the specified type.</summary>
        /// <param name="filePath">IPath to the file</param>
        /// <param name="targetType">Type of traget</param>
        /// <returns>Processed object</returns>
        public static object DeserializeFromFile(string filePath, Type targetType)
        {
            string xmlString;
            using (StreamReader sr = new StreamReader(filePath, true))
            {
                xmlString = sr.ReadToEnd();
            }
            return DeserializeFromXml(xmlString, targetType);
        }

        /// <summary>Deserializes the specified file into an object of type T</summary>
        /// <param name="filePath">File path</param>
        /// <returns>Object of type T</returns>
        public static T DeserializeFromFile<T>(string filePath)
        {
            return (T) DeserializeFromFile(filePath, typeof (T));
        }

        /// <summary>Deserializes the specified file into an object of type T</summary>
        /// <param name="filePath">File path</param>
        /// <param name="defaultNamespace">Default namespace</param>
        /// <returns>Object of type T</returns>
        public static T DeserializeFromFile<T>(string filePath, string defaultNamespace)
        {
            string xmlString = File.ReadAllText(filePath);
            return DeserializeFromXml<T>(xmlString, defaultNamespace);
        }

        /// <summary>Encodes the header user id using the creation date value as a reference</summary>
        /// <param name="userID">User id</param>
        /// <returns>Encoded user ID</returns>
        public static string EncodeUserID(string userID)
        {
            int decUserID = Convert.ToInt32(userID);
            decUserID += GetDelta(DateTime.Now);
            return decUserID.ToString();
        }

        /// <summary>Encodes the header user id using the creation date value as a reference</summary>
        /// <param name="userID">User id</param>
        /// <param name="refDate">Reference date</param>
        /// <returns>Encoded user ID</returns>
        public static string EncodeUserID(string userID, DateTime refDate)
        {
            int decUserID = Convert.ToInt32(userID);
            decUserID += GetDelta(refDate);
            return decUserID.ToString();
        }

        /// <summary>Encodes the header user id using the creation date value as a reference</summary>
        /// <param name="header">header</param>
        public static void EncodeUserID(RequestHeader header)
        {
            header.UID = EncodeUserID(header.UserID, header.CreationDate);
        }

        /// <summary>Checks user id using the current datetime as a reference</summary>
        /// <param name="encodedUserID">Encoded user ID</param>
        /// <param name="userID">User ID</param>
        /// <returns>True/False value</returns>
        public static bool CheckEncodedUserID(string encodedUserID, string userID)
        {
            int encoded = Convert.ToInt32(encodedUserID);
            int plain = Convert.ToInt32(userID);
            return (encoded - GetDelta(DateTime.Now)) == plain;
        }

        /// <summary>Checks user id using the reference date as a reference</summary>
        /// <param name="encodedUserID">Encoded user ID</param>
        /// <param name="userID">User ID</param>
        /// <param name="refDate">Reference date</param>
        /// <returns>True/False value</returns>
        public static bool CheckEncodedUserID(string encodedUserID, string userID, DateTime refDate)
        {
            int encoded = Convert.ToInt32(encodedUserID);
            int plain = Convert.ToInt32(userID);
            return (encoded - GetDelta(refDate)) == plain;
        }

        /// <summary>Checks user id using the creation date as a reference</summary>
        /// <param name="header">Request header</param>
        /// <returns>True/False value</returns>
        public static bool CheckEncodedUserID(RequestHeader header)
        {
            return CheckEncodedUserID(header.UID, header.UserID, header.CreationDate);
        }

        /// <summary>
        /// Delta value is calculated on the date basis. The calicualtion in done by simply subtraction of date fields
        /// </summary>
        /// <param name="refDate">Reference date</param>
        /// <returns>Calculated delta value</returns>
        private static int GetDelta(DateTime refDate)
        {
            return refDate.Year - refDate.Month - refDate.Day;
        }

        /// <summary>
        /// Trims xml nodes recursively
        /// </summary>
        /// <param name="node">Xml node to trim</param>
        /// <param name="maxLength">Max trim length</param>
        public static void TrimXmlNodes(XmlNode node, int maxLength)
        {
            if (node == null)
                return;
            foreach (XmlNode child in node.ChildNodes)
            {
                TrimXmlNodes(child, maxLength);
            }
            if (node.Value != null)
            {
                if (node.Value.Length > maxLength)
                    node.Value = node.Value.Substring(0, maxLength) + "...";
            }
        }

        /// <summary>
        /// Formats Xml for better readability
        /// </summary>
        /// <param name="xmlDoc">Xml document to format</param>
        /// <returns>Formated Xml string</returns>
        public static string FormatXml(XmlDocument xmlDoc)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);
            xmlWriter.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(xmlWriter);
            return sw.ToString();
        }

        /// <summary>
        /// Formats Xml for better readability
        /// </summary>
        /// <param name="xmlString">Xml string to format</param>
        /// <returns>Formated Xml string</returns>
        public static string FormatXml(string xmlString)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlString);
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);
            xmlWriter.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(xmlWriter);
            return sw.ToString();
        }

        /// <summary>
        /// Formats xml so the long node values are trimmed
        /// </summary>
        /// <param name="xmlString">Xml string</param>
        /// <param name="maxNodeLength">Max length of the xml node to be trimmed</param>
        /// <returns>Formated Xml string</returns>
        public static string FormatXml(string xmlString, int maxNodeLength)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlString);
            TrimXmlNodes(xmlDoc.DocumentElement, maxNodeLength);
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);
            xmlWriter.Formatting = Formatting.Indented;
            xmlDoc.WriteTo(xmlWriter);
            return sw.ToString();
        }

        /// <summary>
        /// Corrects the year so it is always in the rest of 100
        /// </summary>
        /// <param name="date">Date to correct</param>
        /// <returns>Correctod date.</returns>
        public static DateTime CorrectYear(DateTime date)
        {
            if (date == new DateTime(0))
                return date;
            // Provera 0110-02-06
            if (date.Year < 1000 && date.Year % 100 == 0)
            {
                date = date.AddYears(date.Year / 100 - date.Year);
            }
                // Ispravka u slučaju 06-02-06
            if (date.Year < 100)
            {
                if (date.Year < (DateTime.Now.Year + 50) % 100)
                    date = date.AddYears(DateTime.Now.Year - DateTime.Now.Year % 100);
                else
                    date = date.AddYears(DateTime.Now.Year - DateTime.Now.Year % 100 - 100);
            }
            return date;
        }


        private static string KillCommentsAndEmptyNodes(string xmlString)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlString);
            KillCommentsAndEmptyNodesRec(doc.DocumentElement);
            return doc.DocumentElement.OuterXml;
        }

        // Izbaccuje komentare i prazne elemente
        // <el/>
        private static void KillCommentsAndEmptyNodesRec(XmlNode node)
        {
            if (node is XmlComment)
            {
                node.ParentNode.RemoveChild(node);
                return;
            }
            if (Regex.IsMatch(node.OuterXml, "\\A<\\w+\\s*/>\\Z"))
            {
                node.ParentNode.RemoveChild(node);
                return;
            }
            if (node.HasChildNodes)
            {
                XmlNode child = node.FirstChild;
                do
                {
                    XmlNode nextChild = child.NextSibling;
                    KillCommentsAndEmptyNodesRec(child);
                    child = nextChild;
                } while (child != null);
            }
        }

        #region Invalid XML characters

        /// <summary>
        /// Removes all invalid xml characters from the string.
        /// Works for both ASCII and UTF-8 strings.
        /// </summary>
        /// <param name="text">The string to clean up.</param>
        /// <returns>The string without any invalid xml characters.</returns>
        public static string RemoveInvalidXmlCharacters(string text)
        {
            if (text == null)
                return null;
            //brise &#x...; kao sto je &#x19; u opisu auta 
            text = Regex.Replace(text, @"&#x\w\w?;", string.Empty);
            StringBuilder validXml = new StringBuilder();
            int startIndex = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] < 0x20 && (text[i] != 0x9 && text[i] != 0xA && text[i] != 0xD))
                {
                    validXml.Append(text.Substring(startIndex, i - startIndex));
                    startIndex = i + 1;
                }
            }
            validXml.Append(text.Substring(startIndex, text.Length - startIndex));
            return validXml.ToString();
        }

        #endregion
    }

    /// <summary>Class representing the version of the Exchange service</summary>
    [Serializable, XmlType(TypeName = "SchemaVersion")]
    public class Version
    {
        #region Properties

        int versionMajor;
        int versionMinor;
        int versionRevision;
        bool versionMajorSpecified;
        bool versionMinorSpecified;
        bool versionRevisionSpecified;

        [XmlAttribute(AttributeName = "VersionMajor", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int")]
        public int VersionMajor { get { return versionMajor; } set { versionMajor = value; VersionMajorSpecified = true; } }
        [XmlAttribute(AttributeName = "VersionMinor", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int")]
        public int VersionMinor { get { return versionMinor; } set { versionMinor = value; VersionMinorSpecified = true; } }
        [XmlAttribute(AttributeName = "VersionRevision", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int")]
        public int VersionRevision { get { return versionRevision; } set { versionRevision = value; VersionRevisionSpecified = true; } }
        [XmlIgnore]
        public bool VersionMajorSpecified { get { return this.versionMajorSpecified; } set { versionMajorSpecified = value; } }
        [XmlIgnore]
        public bool VersionMinorSpecified { get { return this.versionMinorSpecified; } set { versionMinorSpecified = value; } }
        [XmlIgnore]
        public bool VersionRevisionSpecified { get { return this.versionRevisionSpecified; } set { versionRevisionSpecified = value; } }

        #endregion

        /// <summary>Prazan konstruktor da bi serijalizacija mogla lepo da funkcioniše.</summary>
        public Version() { }

        /// <summary>Creates an instance of Version with the specified version and revison numbers.</summary>
        public Version(int versionMajor, int versionMinor, int versionRevision)
        {
            VersionMajor = versionMajor;
            VersionMinor = versionMinor;
            VersionRevision = versionRevision;
        }

        /// <summary>Default string value</summary>
        /// <returns>Version as string</returns>
        public override string ToString()
        {
            return versionMajor.ToString() + "." + versionMinor.ToString() + "." + versionRevision.ToString();
        }

        /// <summary>Custom writing into XML doc</summary>
        /// <param name="writer">XML Writer</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Version");

            writer.WriteAttributeString("VersionMajor", versionMajor.ToString());
            writer.WriteAttributeString("VersionMinor", versionMinor.ToString());
            writer.WriteAttributeString("VersionRevision", versionRevision.ToString());

            writer.WriteEndElement();
        }
    }

}
