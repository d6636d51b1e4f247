/*
 * Holds the request data for an entry information document. It adds contact and address fields for
 * a participant, and offer and vehicle details, to the common DocumentInfo fields. Dates and money
 * values may be left unset.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;

    public class EntryInformationDocumentInfo : DocumentInfo
    {
        #region Public Properties

        public string Title { get; set; }
        public string InfoMessage { get; set; }
        public string ParticipantId { get; set; }
        public string ContactName { get; set; }
        public string AddressName1 { get; set; }
        public string AddressName2 { get; set; }
        public string AddressStreet { get; set; }
        public string AddressCountry { get; set; }
        public string AddressPostcode { get; set; }
        public string AddressCity { get; set; }

        /// <summary>
        /// From here on the fields describe the offer and its vehicle rather than the recipient.
        /// </summary>
        public string OfferId { get; set; }
        public string FileNumber { get; set; }
        public DateTime? EntryDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Variant { get; set; }
        public DateTime? FirstRegistrationDate { get; set; }
        public string Vin { get; set; }
        public string LocationCountry { get; set; }
        public string LocationPostcode { get; set; }
        /// <summary>
        /// These use Money, not the Cost type that the converters in this namespace build.
        /// </summary>
        public Money RepairCosts { get; set; }
        public Money ReplacementValue { get; set; }

        #endregion Public Properties
    }
}
