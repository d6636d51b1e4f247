/*
 * Holds two strings that the XML serializer writes as the GeneratorProgram and GeneratorVersion
 * child elements. The public double-underscore fields carry the XML mapping, and the same-named
 * properties, marked XmlIgnore, only read and write those fields. A null string leaves its element
 * out of the output. Header embeds one instance as its Generator element.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackageDataList
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="Generator")]
    [XmlRoot]
	public class Generator 
	{
		[XmlElement(ElementName="GeneratorProgram",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __GeneratorProgram;
		[XmlElement(ElementName="GeneratorVersion",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __GeneratorVersion;


        [XmlIgnore]
        public string GeneratorProgram 
        { 
            get
            {
                return this.__GeneratorProgram; 
            }

            set
            {
                this.__GeneratorProgram = value;
            }
        }


        [XmlIgnore]
        public string GeneratorVersion 
        { 
            get
            {
                return this.__GeneratorVersion; 
            }

            set
            {
                this.__GeneratorVersion = value;
            }
        }
	}
}
