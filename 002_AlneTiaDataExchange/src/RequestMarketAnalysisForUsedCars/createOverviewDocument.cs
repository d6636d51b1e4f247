/*
 * Maps a createOverviewDocument XML element for XmlSerializer: an Embedded boolean attribute, a
 * Format string attribute and a boolean text value, each stored in a public field that the
 * serializer uses and exposed through an XmlIgnore property.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{
#pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "createOverviewDocument")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class createOverviewDocument
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "Embedded", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Embedded;

        [System.Xml.Serialization.XmlAttribute(AttributeName = "Format", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public string __Format;

        /// <summary>
        /// The text is read as a boolean, so only true, false, 1 or 0 are accepted when the XML is
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlText(DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Value;

        [XmlIgnore] public bool Embedded
        {
            get { return __Embedded; }
            // Writing Embedded keeps its Specified flag true, so the attribute stays in the
            // output.
            set { __Embedded = value; __EmbeddedSpecified = true; }
        }
        [XmlIgnore] public string Format { get { return __Format; } set { __Format = value; } }
        [XmlIgnore] public bool Value
        {
            get { return __Value; }
            set { __Value = value; __ValueSpecified = true; }
        }
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __EmbeddedSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ValueSpecified = true;
        public createOverviewDocument()
        {
            // Field initializers have already set this flag, so Embedded is emitted as false by
            // default; Format defaults to "PDF", and a caller can replace it.
            __EmbeddedSpecified = true;
            Format = "PDF";
        }
        #pragma warning restore 1591
    }
}
