/*
 * Records a foreign registration's country and, optionally, its date as XML attributes.
 */
using System;
using System.Xml.Serialization;

/// ReSharper disable once CheckNamespace

namespace AlneTia.Data.Exchange.Import.Vehicle
{
    public class ForeignRegistration
    {
        private DateTime date;

        [XmlAttribute]
        public string Country
        {
            get;
            set;
        }

        [XmlAttribute]
        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                // Setting Date marks it as present; XmlSerializer reads DateSpecified to decide
                // whether to write the Date attribute, so a never-set date is left out.
                DateSpecified = true;
            }
        }

        [XmlIgnore]
        public bool DateSpecified
        {
            get;
            set;
        }
    }
}
