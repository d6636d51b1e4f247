/*
 * Represents a painting amount as decimal text content with a Currency attribute, such as 80.50
 * with Currency="EUR". XML reads and writes go through the Value property, which carries XmlText;
 * __Value only stores the number. Because the setter also runs during deserialization,
 * __ValueSpecified is true for any amount read from XML.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="CostOfPainting")]
	public class CostOfPainting 
	{
        /// <summary>
        /// The property setter presets EUR, so a new instance always starts with that attribute
        /// value.
        /// </summary>
        public CostOfPainting()
        {
            this.Currency = "EUR";
        }

        [XmlAttribute(AttributeName="Currency",DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Currency;
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __Value;
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ValueSpecified;

        [XmlIgnore]
        public string Currency 
        { 
            get
            {
                return this.__Currency; 
            }

            set
            {
                this.__Currency = value;
            }
        }


        [XmlText(DataType="decimal")]
        public decimal Value 
        { 
            get
            {
                return this.__Value; 
            }

            set
            {
                this.__Value = value;
                this.__ValueSpecified = true;
            }
        }
	}
}
