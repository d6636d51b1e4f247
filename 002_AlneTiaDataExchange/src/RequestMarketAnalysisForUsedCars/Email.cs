/*
 * Maps an Email XML element for XmlSerializer: the Receiver and Format attributes and a boolean
 * text value are held in public double-underscore fields, which the serializer reads and writes,
 * while same-named properties marked XmlIgnore give callers typed access to those fields.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{
#pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "Email")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Email
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "Receiver", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public string __Receiver;

        [System.Xml.Serialization.XmlAttribute(AttributeName = "Format", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public string __Format;

        /// <summary>
        /// The element text is typed as a boolean, so it is written as true or false.
        /// </summary>
        [System.Xml.Serialization.XmlText(DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Value;

        [XmlIgnore] public string Receiver { get { return __Receiver; } set { __Receiver = value; } }
        [XmlIgnore] public string Format { get { return __Format; } set { __Format = value; } }
        [XmlIgnore] public bool Value
        {
            get { return __Value; }
            // Setting Value also marks it as specified, and nothing shown here sets that flag back
            // to false.
            set { __Value = value; __ValueSpecified = true; }
        }
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ValueSpecified = true;
        public Email()
        {
            // Empty strings, unlike null, still produce Receiver and Format attributes, written
            // with empty values.
            Receiver = string.Empty;
            Format = string.Empty;
        }
        #pragma warning restore 1591
    }
}
