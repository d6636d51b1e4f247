using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    /// <summary>
    /// Postal and contact data of a market listing's seller.
    /// </summary>
    public class Address
    {
        public string Name { get; set; }

        public string Street { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }
    }

    /// <summary>
    /// Colour name with a metallic flag, written as &lt;Color
    /// Metallic="true"&gt;name&lt;/Color&gt;.
    /// </summary>
    public class Color
    {
        public Color()
        {
        }

        public Color(string value, bool metallic)
        {
            Value = value;
            Metallic = metallic;
        }
        
        /// <summary>
        /// The name becomes the element text. A null value gives an empty element.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
        
        /// <summary>
        /// A bool attribute is always written, so false is sent explicitly.
        /// </summary>
        [XmlAttribute]
        public bool Metallic { get; set; }
    }

    /// <summary>
    /// Counts and shares of market vehicles relative to the value corridor.
    /// </summary>
    public class CorridorStatistics
    {
        /// <summary>
        /// The counts that are not nullable start at zero. The counts and percentages below and
        /// above the corridor stay null, which keeps them out of the XML.
        /// </summary>
        public CorridorStatistics()
        {
            TotalVehicles = 0;
            NumberOfVehiclesWithinCorridor = 0;
            NumberOfDealerVehicles = 0;
            NumberOfPrivateVehicles = 0;
            PercentageOfDealerVehicles = decimal.Zero;
            PercentageOfPrivateVehicles = decimal.Zero;
        }

        public CorridorStatistics(
            int totalVehicles,
            int numberOfVehiclesWithinCorridor,
            int? numberOfVehiclesBelowCorridor,
            int? numberOfVehiclesAboveCorridor,
            int numberOfDealerVehicles,
            int numberOfPrivateVehicles,
            decimal? percentageOfVehiclesWithinCorridor,
            decimal? percentageOfVehiclesBelowCorridor,
            decimal? percentageOfVehiclesAboveCorridor,
            decimal percentageOfDealerVehicles,
            decimal percentageOfPrivateVehicles)
        {
            TotalVehicles = totalVehicles;
            NumberOfVehiclesWithinCorridor = numberOfVehiclesWithinCorridor;
            NumberOfVehiclesBelowCorridor = numberOfVehiclesBelowCorridor;
            NumberOfVehiclesAboveCorridor = numberOfVehiclesAboveCorridor;
            NumberOfDealerVehicles = numberOfDealerVehicles;
            NumberOfPrivateVehicles = numberOfPrivateVehicles;
            PercentageOfVehiclesWithinCorridor = percentageOfVehiclesWithinCorridor;
            PercentageOfVehiclesBelowCorridor = percentageOfVehiclesBelowCorridor;
            PercentageOfVehiclesAboveCorridor = percentageOfVehiclesAboveCorridor;
            PercentageOfDealerVehicles = percentageOfDealerVehicles;
            PercentageOfPrivateVehicles = percentageOfPrivateVehicles;
        }

        public int TotalVehicles { get; set; }

        public int NumberOfVehiclesWithinCorridor { get; set; }

        /// <summary>
        /// Null means the figure was not provided. It does not mean zero vehicles.
        /// </summary>
        public int? NumberOfVehiclesBelowCorridor { get; set; }

        public int? NumberOfVehiclesAboveCorridor { get; set; }

        public int NumberOfDealerVehicles { get; set; }

        public int NumberOfPrivateVehicles { get; set; }

        public decimal? PercentageOfVehiclesWithinCorridor { get; set; }

        public decimal? PercentageOfVehiclesBelowCorridor { get; set; }

        public decimal? PercentageOfVehiclesAboveCorridor { get; set; }

        public decimal PercentageOfDealerVehicles { get; set; }

        public decimal PercentageOfPrivateVehicles { get; set; }
    }

    /// <summary>
    /// Generated document. It is either referenced by Url or embedded in Content.
    /// </summary>
    public class Document
    {
        [XmlAttribute]
        public string Url { get; set; }

        /// <summary>
        /// XmlSerializer writes a byte array held as element text as base64. A null Content gives
        /// no text.
        /// </summary>
        [XmlText]
        public byte[] Content { get; set; }
    }

    /// <summary>
    /// How the corridor document is produced. Culture, Format and Embed are written as attributes
    /// of the Document element.
    /// </summary>
    public class DocumentSettings
    {
        [XmlAttribute]
        public string Culture { get; set; }

        [XmlAttribute]
        public DocumentFormat Format { get; set; }

        /// <summary>
        /// Embed decides whether the document bytes are returned in Document.Content.
        /// </summary>
        [XmlAttribute]
        public bool Embed { get; set; }

        public string FileName { get; set; }
    }

    public class EmailInfo
    {
        public string EmailAddress { get; set; }

        public string Body { get; set; }

        public bool SendEmail { get; set; }
    }

    /// <summary>
    /// Market listings grouped relative to the corridor, together with the statistics derived from
    /// them.
    /// </summary>
    public class MarketAnalysis
    {
        public string SearchCriteria { get; set; }

        /// <summary>
        /// Lists that are null are not written. An empty list is written as an empty element.
        /// </summary>
        public List<MarketVehicle> MarketVehicles { get; set; }

        public List<MarketVehicle> MarketVehiclesBelowCorridor { get; set; }

        public List<MarketVehicle> MarketVehiclesAboveCorridor { get; set; }

        public MarketVehicleStatistics MarketVehicleStatistics { get; set; }

        public MarketVehicleVatSummary MarketVehicleVatSummary { get; set; }
        
        public MarketVehicleSearchParameters MarketVehicleSearchParameters { get; set; }
    }

    public class MarketPlace
    {
        public string Name { get; set; }

        public string AdvertisementUrl { get; set; }

        public string ImageUrl { get; set; }
    }

    public class MarketVehicle
    {
        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string EngineType { get; set; }

        public int NumberOfDoors { get; set; }

        public DateTime FirstRegistrationDate { get; set; }

        public Measure EnginePower { get; set; }

        public Measure Mileage { get; set; }

        public Measure EngineCapacity { get; set; }

        public Color Color { get; set; }

        public string Equipment { get; set; }

        public MarketPlace MarketPlace { get; set; }

        /// <summary>
        /// DealerType and EnergyEfficiency are enums, so they serialize as their member names. An
        /// unknown name in incoming XML makes deserialization fail.
        /// </summary>
        public DealerType DealerType { get; set; }
        
        public Money Price { get; set; }

        public bool VatShowable { get; set; }

        public Address Address { get; set; }

        public Measure Distance { get; set; }

        /// <summary>
        /// Nullable, so that a listing without an efficiency class is not sent with a default
        /// value.
        /// </summary>
        public EnergyEfficiency? EnergyEfficiency { get; set; }
    }

    /// <summary>
    /// Represents the parameters used to search in the market.
    /// </summary>
    public class MarketVehicleSearchParameters
    {
        /// <summary>
        /// The tolerance of the first registration date.
        /// </summary>
        public Tolerance FirstRegistrationDateTolerance { get; set; }

        /// <summary>
        /// Specifies the absolute minimum first registration date.
        /// </summary>
        public DateTime MinimumFirstRegistrationDate { get; set; }

        /// <summary>
        /// Specifies the absolute maximum first registration date.
        /// </summary>
        public DateTime MaximumFirstRegistrationDate { get; set; }

        /// <summary>
        /// Gets or sets the engine power tolerance.
        /// </summary>
        /// <value>
        /// The engine power tolerance.
        /// </value>
        public Tolerance PowerTolerance { get; set; }

        /// <summary>
        /// Specifies the absolute minimum engine power.
        /// </summary>
        public Measure MinimumPower { get; set; }

        /// <summary>
        /// Specifies the absolute maximum engine power.
        /// </summary>
        public Measure MaximumPower { get; set; }

        /// <summary>
        /// Gets or sets the mileage tolerance.
        /// </summary>
        /// <value>
        /// The mileage tolerance.
        /// </value>
        public Tolerance MileageTolerance { get; set; }

        /// <summary>
        /// Specifies the absolute minimum mileage.
        /// </summary>
        public Measure MinimumMileage { get; set; }

        /// <summary>
        /// Specifies the absolute maximum mileage.
        /// </summary>
        public Measure MaximumMileage { get; set; }

        /// <summary>
        /// Specifies the search radius.
        /// </summary>
        public Measure SearchRadius { get; set; }

        /// <summary>
        /// Gets or sets the variant.
        /// </summary>
        /// <value>
        /// The variant.
        /// </value>
        public string Variant { get; set; }

        /// <summary>
        /// Gets or sets the equipment.
        /// </summary>
        /// <value>
        /// The equipment.
        /// </value>
        public string Equipment { get; set; }
    }

    /// <summary>
    /// Represents a numeric value with an unit.
    /// </summary>
    public class Measure
    {
        /// <summary>
        /// Parameterless constructor required by XmlSerializer.
        /// </summary>
        public Measure()
        {
        }

        /// <summary>
        /// Example: new Measure(120000, "km") is written as &lt;Mileage
        /// Unit="km"&gt;120000&lt;/Mileage&gt;.
        /// </summary>
        public Measure(decimal value, string unit)
        {
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [XmlText]
        public decimal Value { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        [XmlAttribute]
        public string Unit { get; set; }
    }

    /// <summary>
    /// Represents an amount of money.
    /// </summary>
    public class Money
    {
        /// <summary>
        /// Parameterless constructor required by XmlSerializer.
        /// </summary>
        public Money()
        {
        }

        public Money(decimal amount, string currency)
        {
            Amount = amount;
            Currency = currency;
        }

        /// <summary>
        /// Copies amount and currency from the core Money type. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public Money(Exchange.Money money)
            : this(money.Amount, money.Currency)
        {
        }

        /// <summary>
        /// Gets or sets the amount of money.
        /// </summary>
        /// <value>
        /// The amount of money.
        /// </value>
        [XmlText]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the currency of money.
        /// </summary>
        /// <value>
        /// The currency of money.
        /// </value>
        [XmlAttribute]
        public string Currency { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        public override string ToString()
        {
            // A missing currency is shown as "-" even when Amount is not zero.
            if(string.IsNullOrEmpty(Currency))
            {
                return "-";
            }

            // n0 uses the current culture and rounds to whole units. For example, 12345.6 EUR
            // shows as "12,346 EUR" under en-US.
            return string.Format("{0:n0} {1}", Amount, Currency);
        }
    }

    /// <summary>
    /// Result of the corridor calculation: lower and upper price bounds, together with the listings
    /// and statistics behind them.
    /// </summary>
    public class ReplacementValueCorridor
    {
        public Money Minimum { get; set; }

        public Money Maximum { get; set; }

        public Document Document { get; set; }

        public EmailInfo EmailInfo { get; set; }

        public MarketAnalysis MarketAnalysis { get; set; }

        public List<MarketVehicle> MarketVehiclesBelowCorridor { get; set; }

        public List<MarketVehicle> MarketVehiclesAboveCorridor { get; set; }

        public CorridorStatistics CorridorStatistics { get; set; }
    }

    /// <summary>
    /// Request settings for the corridor calculation. Null nullable members mean no limit or no
    /// sorting is requested.
    /// </summary>
    public class ReplacementValueCorridorOptions
    {
        public DocumentSettings Document { get; set; }

        public bool OnlyDealerVehicles { get; set; }

        public Measure MaximumRegionalSearchRadius { get; set; }

        public string EmailAddress { get; set; }

        public bool SendEmail { get; set; }

        /// <summary>
        /// Optional sort criteria on the market vehicles  
        /// </summary>
        public SortCriteria? SortCriteria { get; set; }

        /// <summary>
        /// Optional sort direction on the market vehicles  
        /// </summary>
        public SortDirection? SortDirection { get; set; }

        /// <summary>
        /// The number of vehicles within corridor that are required.
        /// </summary>
        public int? MaximumVehiclesWithinCorridor { get; set; }

        /// <summary>
        /// The number of vehicles outside corridor to include on the low end.
        /// </summary>
        public int? MaximumVehiclesBelowCorridor { get; set; }

        /// <summary>
        /// The number of vehicles outside corridor to include on the high end.
        /// </summary>
        public int? MaximumVehiclesAboveCorridor { get; set; }
    }
    
    /// <summary>
    /// Represents a positive and negative tolerance of a property.
    /// </summary>
    public class Tolerance
    {
        /// <summary>
        /// Parameterless constructor required by XmlSerializer. Both tolerances stay null.
        /// </summary>
        public Tolerance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tolerance" /> class.
        /// </summary>
        /// <param name="negative">The negative tolerance.</param>
        /// <param name="positive">The positive tolerance.</param>
        /// <exception cref="System.ArgumentNullException">
        /// negative
        /// </exception>
        public Tolerance(Measure negative, Measure positive)
        {
            if (negative == null) throw new ArgumentNullException("negative");
            if (negative == null) throw new ArgumentNullException("positive");

            Negative = negative;
            Positive = positive;
        }

        /// <summary>
        /// Gets or sets the negative tolerance.
        /// </summary>
        /// <value>
        /// The negative tolerance.
        /// </value>
        public Measure Negative { get; set; }

        /// <summary>
        /// Gets or sets the positive tolerance.
        /// </summary>
        /// <value>
        /// The positive tolerance.
        /// </value>
        public Measure Positive { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        public override string ToString()
        {
            // A null Negative or Positive adds nothing to the string, so the result can be just "-
            // +".
            return "-" + Negative + " +" + Positive;
        }
    }
}
