/*
 * Groups a CalculationRemarks string element and a SalvageValue child element. The SalvageValue
 * property creates an instance on first read, so callers can set its amount without a null check.
 * Once created, that instance is serialized, with no Currency attribute unless one is set, because
 * SalvageValue has no default currency. A null __SalvageValue or __CalculationRemarks leaves that
 * element out.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;

    [Serializable]
    [XmlType(TypeName="StatisticData")]
	public class StatisticData 
	{
		[XmlElement(ElementName="CalculationRemarks",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __CalculationRemarks;
        [XmlElement(Type=typeof(SalvageValue),ElementName="SalvageValue",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)] [EditorBrowsable(EditorBrowsableState.Advanced)]
		public SalvageValue __SalvageValue;


        [XmlIgnore]
        public string CalculationRemarks 
        { 
            get
            {
                return this.__CalculationRemarks; 
            }

            set
            {
                this.__CalculationRemarks = value;
            }
        }


        [XmlIgnore]
        public SalvageValue SalvageValue 
        { 
            get
            {
                if (this.__SalvageValue == null)
                {
                    this.__SalvageValue = new SalvageValue();
                }
                return this.__SalvageValue; 
            }

            set
            {
                this.__SalvageValue = value;
            }
        }
	}
}
