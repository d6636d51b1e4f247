using System;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class MarketVehicle
    {
        #region Public Properties

        /// <summary>
        ///     Vehicle manufacturer
        /// </summary>
        public string Manufacturer
        {
            get;
            set;
        }

        /// <summary>
        ///     Vehicle model
        /// </summary>
        public string Model
        {
            get;
            set;
        }

        /// <summary>
        ///     Engine type (using external ID)
        /// </summary>
        public string EngineType
        {
            get;
            set;
        }

        /// <summary>
        ///     Number of doors
        /// </summary>
        public int NumberOfDoors
        {
            get;
            set;
        }

        /// <summary>
        ///     Vehicle first registration date
        /// </summary>
        public DateTime FirstRegistrationDate
        {
            get;
            set;
        }

        /// <summary>
        ///     Vehicle engine power
        /// </summary>
        public Measure EnginePower
        {
            get;
            set;
        }

        /// <summary>
        ///     Vehicle mileage
        /// </summary>
        public Measure Mileage
        {
            get;
            set;
        }

        /// <summary>
        ///     Vehicle engine capacity
        /// </summary>
        public Measure EngineCapacity
        {
            get;
            set;
        }

        /// <summary>
        ///     Vehicle color
        /// </summary>
        public Color Color
        {
            get;
            set;
        }

        /// <summary>
        ///     Vehicle equipment (using full list of external IDs with separator ',').
        /// </summary>
        public string Equipment
        {
            get;
            set;
        }

        public MarketPlace MarketPlace
        {
            get;
            set;
        }

        public DealerType DealerType
        {
            get;
            set;
        }

        public Money Price
        {
            get;
            set;
        }

        /// <summary>
        /// Tells whether VAT can be shown for the price, as counted in the VAT summary.
        /// </summary>
        public bool VatShowable
        {
            get;
            set;
        }

        public Address Address
        {
            get;
            set;
        }

        /// <summary>
        /// Distance from the search location, with its unit.
        /// </summary>
        public Measure Distance
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable because not every listing gives an energy class.
        /// </summary>
        public EnergyEfficiency? EnergyEfficiency
        {
            get;
            set;
        }

        #endregion
    }
}
