/*
 * Represents a repair amount as decimal text content with a Currency attribute; for example,
 * 1200.00m is written as 1200.00 with Currency="EUR". The serializer uses the Value property, not
 * the ignored __Value field, for both directions. Every assignment, including one made while
 * reading XML, raises __ValueSpecified.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="CostOfRepairs")]
	public class CostOfRepairs 
	{
        /// <summary>
        /// EUR is the starting currency; a caller must assign Currency to send another code.
        /// </summary>
        public CostOfRepairs()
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
