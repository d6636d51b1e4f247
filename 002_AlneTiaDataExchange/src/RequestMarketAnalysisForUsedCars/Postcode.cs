/*
 * Maps a Postcode XML element for XmlSerializer, with Radius, Incremental and Rank attributes and
 * the postcode string as the element text; the serializer works on the public fields, and the
 * XmlIgnore properties pass straight through to them.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{
#pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "Postcode")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Postcode
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "Radius", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public string __Radius;

        /// <summary>
        /// This attribute has no Specified flag, so it is always written, as false unless it is
        /// set.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "Incremental")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Incremental;

        [System.Xml.Serialization.XmlAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public string __Rank;

        [System.Xml.Serialization.XmlText(DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public string __Value;

        [XmlIgnore] public string Radius { get { return __Radius; } set { __Radius = value; } }
        [XmlIgnore] public bool Incremental { get { return __Incremental; } set { __Incremental = value; } }
        [XmlIgnore] public string Rank { get { return __Rank; } set { __Rank = value; } }
        [XmlIgnore] public string Value { get { return __Value; } set { __Value = value; } }
        public Postcode()
        {
            // A new instance carries Radius "10" and Incremental false; Rank and Value stay null,
            // so neither a Rank attribute nor any element text is written until they are set.
            Radius = "10"; Incremental = false;
        }
        #pragma warning restore 1591
    }
}
