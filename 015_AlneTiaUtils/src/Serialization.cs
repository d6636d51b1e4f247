/*
 * Converts objects to and from XML with XmlSerializer, and to and from files with BinaryFormatter.
 * Each XML method builds a serializer for the object's runtime type or for the requested type. It
 * then wraps a file, a stream or an in-memory buffer in an XmlTextWriter or XmlTextReader. The
 * string forms use UTF-16 in both directions, so SerializeToXmlString output can be fed back to
 * DeserializeFromXmlString or loaded by SerializeToXmlDocument. Every reader has its XmlResolver
 * cleared before reading, so external DTDs and entities referenced by the input are not fetched.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Utils
{
    public class Serialization
    {
        #region -------------XML SERIALIZATION----------------

        /// <summary>
        /// Serialize an object into an XML file
        /// </summary>
        /// <param name="obj">The object to serialize</param>
        /// <param name="fileName">The XML file name</param>
        public static void SerializeToXmlFile(object obj, string fileName, Encoding encoding)
        {
            // The serializer is keyed to obj.GetType() rather than the declared type, so a derived
            // instance is written with its own members and root element; a null obj throws here
            // before any file is touched.
            XmlSerializer xs = new XmlSerializer(obj.GetType());
            // The writer creates the named file or overwrites an existing one, and writes the
            // declaration with the given encoding; leaving the using block closes the file.
            using (XmlTextWriter tw = new XmlTextWriter(fileName, encoding))
            {
                tw.Formatting = System.Xml.Formatting.Indented;
                xs.Serialize(tw, obj);
            }
        }

        public static void SerializeToXmlFile(object obj, FileStream fileStream, Encoding encoding)
        {
            XmlSerializer xs = new XmlSerializer(obj.GetType());
            // Disposing the writer at the end of the block also closes the caller's fileStream, so
            // that stream cannot be written to afterwards.
            using (XmlTextWriter tw = new XmlTextWriter(fileStream, encoding))
            {
                tw.Formatting = System.Xml.Formatting.Indented;
                xs.Serialize(tw, obj);
            }
        }

        public static string SerializeToXmlString(object obj)
        {
            XmlSerializer xs = new XmlSerializer(obj.GetType());

            // The object is written to a memory buffer as UTF-16 and decoded back with the same
            // encoding, so the returned text carries an encoding="utf-16" declaration that matches
            // how it will be re-read.
            using (System.IO.MemoryStream form1ToString = new System.IO.MemoryStream())
            using (XmlTextWriter xmlStringWriter = new System.Xml.XmlTextWriter(form1ToString, Encoding.Unicode))
            {
                xmlStringWriter.Formatting = System.Xml.Formatting.Indented;
                xs.Serialize(xmlStringWriter, obj);
                // ToArray copies the whole buffer regardless of the stream position; when the
                // decoded text does not begin with '<', such as after a leading byte order mark,
                // its first character is removed.
                byte[] b = form1ToString.ToArray();
                var s = Encoding.Unicode.GetString(b, 0, b.Length);
                // workaround for the first character on OSX mono - \uFEFF \u0000
                // https://bugzilla.xamarin.com/show_bug.cgi?id=36675
                return s[0] == '<' ? s : s.Remove(0, 1);
            }
        }

        public static XmlDocument SerializeToXmlDocument(object obj)
        {
            XmlDocument xml = new XmlDocument();
            // Goes through SerializeToXmlString, so the document gets the same content; LoadXml
            // parses from a string, so the utf-16 declaration does not clash with the input.
            xml.LoadXml(SerializeToXmlString(obj));
            return xml;
        }

        /// <summary>
        /// Serialize the object to the file.
        /// </summary>
        public static void SerializeToBinaryFile(string filename, object obj)
        {
            var binFormatter = new BinaryFormatter();

            // FileMode.Create truncates an existing file or creates a new one; the object graph
            // must be marked serializable for BinaryFormatter to write it.
            using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create))
            {
                binFormatter.Serialize(fs, obj);
            }
        }

        /// <summary>
        /// Deserialize an object from its XML serialization
        /// </summary>
        /// <param name="fileName">The XML name</param>
        /// <param name="objectType">The type of the deserialized object</param>
        /// <returns>The deserialized object or null</returns>
        [Obsolete("Use the generic override of this method")]
        public static object DeserializeFromXmlFile(string fileName, Type objectType, Encoding encoding)
        {
            XmlSerializer xs = new XmlSerializer(objectType);
            // StreamReader decodes with the given encoding unless the file starts with a byte
            // order mark, which it follows by default.
            StreamReader streamReader = new StreamReader(fileName, encoding);
            using (XmlTextReader textReader = new XmlTextReader(streamReader))
            {
                textReader.XmlResolver = null;
                return xs.Deserialize(textReader);
            }
        }

        [Obsolete("Use the generic override of this method")]
        public static object DeserializeFromXmlFile(FileStream fileStream, Type objectType, Encoding encoding)
        {
            XmlSerializer xs = new XmlSerializer(objectType);
            // Nothing in this overload disposes the readers, so the caller's fileStream stays open
            // and the caller remains responsible for closing it.
            StreamReader streamReader = new StreamReader(fileStream, encoding);
            XmlTextReader textReader = new XmlTextReader(streamReader);
            textReader.XmlResolver = null;
            return xs.Deserialize(textReader);
        }

        [Obsolete("Use the generic override of this method")]
        public static object DeserializeFromXmlString(string xmlString, Type objectType)
        {
            XmlSerializer xs = new XmlSerializer(objectType);
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsd", "http://www.w3.org/2001/XMLSchema");
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            // The string is encoded to UTF-16 bytes and read back with the same encoding, so each
            // character reaches the parser unchanged and an encoding="utf-16" declaration agrees
            // with the bytes.
            using (System.IO.MemoryStream xmlStringStream = new System.IO.MemoryStream(Encoding.Unicode.GetBytes(xmlString)))
            {
                StreamReader streamReader = new StreamReader(xmlStringStream, Encoding.Unicode);
                XmlTextReader textReader = new XmlTextReader(streamReader);
                textReader.XmlResolver = null;
                return xs.Deserialize(textReader);
            }
        }

        /// <summary>
        /// The serializer is built for typeof(T), so the root element must match T's XML mapping or
        /// Deserialize throws InvalidOperationException.
        /// </summary>
        public static T DeserializeFromXmlFile<T>(string fileName, Encoding encoding)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            StreamReader streamReader = new StreamReader(fileName, encoding);
            using (XmlTextReader textReader = new XmlTextReader(streamReader))
            {
                textReader.XmlResolver = null;
                return (T)xs.Deserialize(textReader);
            }
        }

        public static T DeserializeFromXmlFile<T>(FileStream fileStream, Encoding encoding)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            StreamReader streamReader = new StreamReader(fileStream, encoding);
            XmlTextReader textReader = new XmlTextReader(streamReader);
            textReader.XmlResolver = null;
            return (T)xs.Deserialize(textReader);
        }

        /// <summary>
        /// Counterpart of SerializeToXmlString: text it produced for an object of type T can be
        /// passed here with the same T to rebuild the object.
        /// </summary>
        public static T DeserializeFromXmlString<T>(string xmlString)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsd", "http://www.w3.org/2001/XMLSchema");
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            using (System.IO.MemoryStream xmlStringStream = new System.IO.MemoryStream(Encoding.Unicode.GetBytes(xmlString)))
            {
                StreamReader streamReader = new StreamReader(xmlStringStream, Encoding.Unicode);
                XmlTextReader textReader = new XmlTextReader(streamReader);
                textReader.XmlResolver = null;
                return (T)xs.Deserialize(textReader);
            }
        }

        #endregion

        #region -------------BINARY SERIALIZATION----------------

        /// <summary>
        /// Deserialize an object from the binary file.
        /// </summary>
        /// <exception cref="System.Runtime.Serialization.SerializationException">
        /// Serialization error while deserializing the stream
        /// </exception>
        /// <exception cref="System.IO.IOException">
        /// Input/output error while deserializing the stream.
        /// </exception>
        /// <exception cref="System.IO.FileNotFoundException">
        /// The system cannot find the file specified.
        /// </exception>
        public static object DeserializeFromBinaryFile(string filename)
        {
            var binFormatter = new BinaryFormatter();

            // FileMode.Open requires the file to exist, otherwise FileNotFoundException is thrown;
            // the result is the root of the stored graph and the caller must cast it.
            using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open))
            {
                return binFormatter.Deserialize(fs);
            }
        }

        #endregion
    }
}
