/*
 * Holds statistical details of a calculation: remarks, a salvage value and five damage flags. Each
 * flag is a bool attribute with a matching ...Specified property, which the flag's setter raises.
 * Unlike in Cost and Image, these Specified properties are get-only. Once a flag has been
 * assigned, even to false, it therefore reports as specified for the rest of the object's life.
 * AdjustedSalvageValue is an extra Cost that is kept out of the XML.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlneTia.Data.Exchange.Requests
{

	[Serializable]
    [TypeConverter(typeof(StatisticDataConverter))]
	[XmlTypeAttribute]
	public class StatisticData
	{
		#region Fields
		private string calculationRemarks;
		/// <summary>
		/// Set to a default Cost by the constructor, but a caller can replace it with null.
		/// </summary>
		private Cost salvageValue;
		private bool isRecoveredStolenVehicle;
		private bool isFireDamaged;
		private bool isWaterDamaged;
		private bool isGameDamaged;
		private bool isHailDamaged;
		private bool isRecoveredStolenVehicleSpecified;
		private bool isFireDamagedSpecified;
		private bool isHailDamagedSpecified;
		private bool isWaterDamagedSpecified;
		private bool isGameDamagedSpecified;
		#endregion

		#region Constructors
		public StatisticData()
		{
			// Creates a Cost with currency EUR and no value specified, so SalvageValue is never
			// null right after construction.
			SalvageValue = new Cost();
		}

		#endregion

		#region Properties
        [XmlElement]
        public string CalculationRemarks		{
			get { return this.calculationRemarks; }
			set { this.calculationRemarks = value; }
		}
        [XmlElement]
        public Cost SalvageValue
        {
            get { return this.salvageValue; }
            set { this.salvageValue = value; }
        }
        [XmlAttributeAttribute]
		public bool IsRecoveredStolenVehicle
		{
            get { return this.isRecoveredStolenVehicle; }
            // Any assignment, including false, marks the flag as specified.
            set
            {
                this.isRecoveredStolenVehicle = value;
                this.isRecoveredStolenVehicleSpecified = true;
            }
		}
		[XmlAttributeAttribute]
		public bool IsRecoveredStolenVehicleSpecified
		{
			// Has no setter, so nothing in this class can clear the flag once it is set.
			get
			{
				return isRecoveredStolenVehicleSpecified;
			}
		}

        [XmlAttributeAttribute]
		public bool IsFireDamaged
		{
			get { return isFireDamaged; }
			set
			{
				isFireDamaged = value;
				isFireDamagedSpecified = true;
			}
		}
		[XmlAttributeAttribute]
		public bool IsFireDamagedSpecified
		{
			get
			{
				return isFireDamagedSpecified;
			}
		}

		[XmlAttributeAttribute]
		public bool IsWaterDamaged
		{
			get { return isWaterDamaged; }
			set
			{
				isWaterDamaged = value;
				isWaterDamagedSpecified = true;
			}
		}
		[XmlAttributeAttribute]
		public bool IsWaterDamagedSpecified
		{
			get
			{
				return isWaterDamagedSpecified;
			}
		}

		[XmlAttributeAttribute]
		public bool IsGameDamaged
		{
			get { return isGameDamaged; }
			set
			{
				isGameDamaged = value;
				isGameDamagedSpecified = true;
			}
		}
		[XmlAttributeAttribute]
		public bool IsGameDamagedSpecified
		{
			get
			{
				return isGameDamagedSpecified;
			}
		}

		[XmlAttributeAttribute]
		public bool IsHailDamaged
		{
			get { return isHailDamaged; }
			set
			{
				isHailDamaged = value;
				isHailDamagedSpecified = true;
			}
		}
		[XmlAttributeAttribute]
		public bool IsHailDamagedSpecified
		{
			get
			{
				return isHailDamagedSpecified;
			}
        }

		/// <summary>
		/// An auto-property that is kept out of the XML and not initialized, so it is null until
		/// assigned. This differs from SalvageValue, which the constructor fills in.
		/// </summary>
		[XmlIgnore]
		public Cost AdjustedSalvageValue
		{
			get; set;
		}
		#endregion
	}
}
