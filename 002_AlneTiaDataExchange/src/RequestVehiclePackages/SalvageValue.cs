/*
 * Represents an amount with a Currency attribute in the same way as the other money types, but it
 * has no constructor. Currency therefore starts as null, and the attribute is omitted unless a
 * caller sets it. The amount is read and written through the Value property, which carries
 * XmlText, and its setter raises __ValueSpecified.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="SalvageValue")]
	public class SalvageValue 
	{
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
