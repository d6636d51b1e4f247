/*
 * Plain v02 data types shaped for XmlSerializer: addresses, body counts, colour, corridor
 * statistics, document payload and settings, e-mail info, and equipment items with per-culture
 * texts. XML attributes on the members decide whether a value becomes an attribute, the element's
 * own text or a child element. Nested objects such as the equipment texts become child elements.
 * The only logic is constructors that fill fields. Every type has a public parameterless
 * constructor, explicit or implicit, which XmlSerializer needs to rebuild it when reading.
 */
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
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
    /// Uses public fields instead of properties; XmlSerializer writes public fields as child
    /// elements just as it does properties.
    /// </summary>
    public class BodyStatistic
    {
        public string Body;

        public int VehicleCount;
    }

    public class Color
    {
        public Color()
        {
        }

        /// <summary>
        /// Convenience constructor; XmlSerializer uses the parameterless one above when reading.
        /// </summary>
        public Color(string value, bool metallic)
        {
            Value = value;
            Metallic = metallic;
        }

        /// <summary>
        /// The colour string becomes the element's own text, and Metallic sits on that same element
        /// as an attribute.
        /// </summary>
        [XmlText]
        public string Value { get; set; }

        [XmlAttribute]
        public bool Metallic { get; set; }
    }

    public class CorridorStatistics
    {
        /// <summary>
        /// Only the non-nullable counts and shares are zeroed; the below and above counts and the
        /// three corridor percentages stay null.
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

        /// <summary>
        /// Assigns each field as given; nothing checks that the counts add up to TotalVehicles or
        /// that the percentages match the counts.
        /// </summary>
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

    public class Document
    {
        [XmlAttribute]
        public string Url { get; set; }

        /// <summary>
        /// XmlSerializer writes a byte array marked as XmlText as base64 text inside the element,
        /// next to the Url attribute.
        /// </summary>
        [XmlText]
        public byte[] Content { get; set; }
    }

    public class DocumentSettings
    {
        [XmlAttribute]
        public string Culture { get; set; }

        /// <summary>
        /// The enum is written as an attribute using the member's name.
        /// </summary>
        [XmlAttribute]
        public DocumentFormat Format { get; set; }

        [XmlAttribute]
        public bool Embed { get; set; }

        /// <summary>
        /// Unlike the three settings above, FileName is a child element rather than an attribute.
        /// </summary>
        public string FileName { get; set; }
    }

    public class EmailInfo
    {
        public string EmailAddress { get; set; }

        public string Body { get; set; }

        public bool SendEmail { get; set; }
    }

    public class EquipmentItem
    {
        public string Id { get; set; }

        public int Score { get; set; }

        public string Section { get; set; }

        public List<EquipmentItemText> Texts { get; set; }

        /// <summary>
        /// Starts with an empty list so Texts is never null on a new instance; when reading,
        /// XmlSerializer adds the parsed entries to this list.
        /// </summary>
        public EquipmentItem()
        {
            Texts = new List<EquipmentItemText>();
        }
    }

    /// <summary>
    /// One entry per culture code, with full and short display texts and positive and negative
    /// search patterns.
    /// </summary>
    public class EquipmentItemText
    {
        public string CultureCode { get; set; }

        public string Text { get; set; }

        public string ShortText { get; set; }

        public string PositiveSearchPattern { get; set; }

        public string NegativeSearchPattern { get; set; }
    }
}
