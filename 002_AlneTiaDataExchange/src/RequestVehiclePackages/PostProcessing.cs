/*
 * Carries a Blocked flag as an attribute and free text as content. Blocked is paired with
 * __BlockedSpecified, so the attribute appears only after Blocked is assigned or read from XML.
 * Until then, an unset flag and false look the same in memory but differ in the output.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="PostProcessing")]
	public class PostProcessing 
	{
		[XmlAttribute(AttributeName="Blocked",DataType="boolean")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __Blocked;
		[XmlIgnore] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BlockedSpecified;
		[XmlText(DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Value;


        [XmlIgnore]
        public bool Blocked 
        { 
            get
            {
                return this.__Blocked; 
            }

            set
            {
                this.__Blocked = value;
                this.__BlockedSpecified = true;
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
