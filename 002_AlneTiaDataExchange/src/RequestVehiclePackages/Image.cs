/*
 * Describes one picture through the attributes Index, href, Description and ImageTyp, plus text
 * content; Images writes each of these as a repeated Image element. The int Index is paired with
 * __IndexSpecified, so it is left out until a value is assigned through the property or read from
 * XML. An index of 0 set through the property is still written. String attributes are omitted when
 * null.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="Image")]
	public class Image 
	{
		[XmlAttribute(AttributeName="Index",DataType="int")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Index;
		/// <summary>
		/// The flag is set by the setter instead of being inferred from the number, because an
		/// unset index and an index of 0 hold the same int.
		/// </summary>
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IndexSpecified;
		[XmlAttribute(AttributeName="href",DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __href;
		[XmlAttribute(AttributeName="Description",DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Description;
		[XmlAttribute(AttributeName="ImageTyp",DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __ImageTyp;
		[XmlText(DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Value;


        [XmlIgnore]
        public int Index 
        { 
            get
            {
                return this.__Index; 
            }

            set
            {
                this.__Index = value;
                this.__IndexSpecified = true;
            }
        }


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
        public string Description 
        { 
            get
            {
                return this.__Description; 
            }

            set
            {
                this.__Description = value;
            }
        }


        [XmlIgnore]
        public string ImageTyp 
        { 
            get
            {
                return this.__ImageTyp; 
            }

            set
            {
                this.__ImageTyp = value;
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
