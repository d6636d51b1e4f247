/*
 * Holds equipment text as element content, with an optional href attribute. The serializer works
 * on the double-underscore fields, and the properties only forward to them. A null href drops the
 * attribute, and a null __Value leaves the element without text.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="Equipment")]
	public class Equipment 
	{
		[XmlAttribute(AttributeName="href",DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __href;
		[XmlText(DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Value;


        [XmlIgnore]
        public string href 
        { 
            get
            {
                return this.__href; 
            }

            set
            {
                this.__href = value;
            }
        }


        [XmlIgnore]
        public string Value 
        { 
            get
            {
                return this.__Value; 
            }

            set
            {
                this.__Value = value;
            }
        }
	}
}
