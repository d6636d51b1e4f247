/*
 * A named file attached to an import, with its bytes written as base64 text of the element.
 */
using System.Xml.Serialization;

/// ReSharper disable once CheckNamespace
namespace AlneTia.Data.Exchange.Import.Vehicle
{
	[XmlType]
    public class ImportDocument
    {
        [XmlAttribute]
        public string FileName
        {
            get;
            set;
        }

        [XmlText]
        public byte[] Data
        {
            get;
            set;
        }
    }
}
