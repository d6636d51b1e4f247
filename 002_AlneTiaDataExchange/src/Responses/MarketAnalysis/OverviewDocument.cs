/*
 * Describes a document as XML text with CreationDate, Embedded and Format attributes. The
 * constructor sets CreationDate to DateTime.MinValue and Embedded to false, both type defaults, so
 * input lacking those attributes reads back as the minimum date and false. Since CreationDate is a
 * value type, XmlSerializer always writes it, emitting the minimum date when it was never set.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "OverviewDocument")]
    public class OverviewDocument
    {
        #region Fields

        private DateTime creationDate;
        private Boolean embedded;
        private String format;
        private String value;

        #endregion Fields

        public OverviewDocument()
        {
            CreationDate = DateTime.MinValue;
            Embedded = false;
        }

        #region Properties

        [XmlAttribute]
        public DateTime CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [XmlAttribute]
        public Boolean Embedded
        {
            get { return embedded; }
            set { embedded = value; }
        }

        [XmlAttribute]
        public String Format
        {
            get { return format; }
            set { format = value; }
        }

        [XmlText]
        public String Value
        {
            get { return value; }
            set { this.value = value; }
        }

        #endregion Properties
    }
}
