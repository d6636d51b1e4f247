/*
 * Carries a damage description as element text, plus an optional href attribute, both held as
 * strings in the public fields that the serializer maps. The properties just pass values through.
 * When a field is null, the serializer writes nothing for it, so an instance with nothing set
 * becomes an empty element.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="DamageDescription")]
	public class DamageDescription 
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
