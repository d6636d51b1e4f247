/*
 * Holds a place as three optional string child elements: LocationCountry, LocationPostCode and
 * LocationRegion, each qualified with the element namespace. The properties only pass values to
 * the double-underscore fields, which carry the XML mapping. A null value omits its element, so a
 * Location with nothing set serializes as an empty element.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="Location")]
	public class Location 
	{
		/// <summary>
		/// With IsNullable=false, a null field is written as no element at all rather than as an
		/// element marked nil.
		/// </summary>
		[XmlElement(ElementName="LocationCountry",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __LocationCountry;
		[XmlElement(ElementName="LocationPostCode",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __LocationPostCode;
		[XmlElement(ElementName="LocationRegion",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __LocationRegion;


        [XmlIgnore]
        public string LocationCountry 
        { 
            get
            {
                return this.__LocationCountry; 
            }

            set
            {
                this.__LocationCountry = value;
            }
        }


        [XmlIgnore]
        public string LocationPostCode 
        { 
            get
            {
                return this.__LocationPostCode; 
            }

            set
            {
                this.__LocationPostCode = value;
            }
        }


        [XmlIgnore]
        public string LocationRegion 
        { 
            get
            {
                return this.__LocationRegion; 
            }

            set
            {
                this.__LocationRegion = value;
            }
        }
	}
}
