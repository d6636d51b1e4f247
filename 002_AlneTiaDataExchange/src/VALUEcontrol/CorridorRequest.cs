/*
 * Represents a corridor request that holds a list of document descriptions and can produce an
 * independent copy of itself. Clone builds a new request and rebuilds the header with its
 * generator and user, the version and each document description member by member. It hands nested
 * objects to private static helpers, each of which returns null for null input and a new instance
 * otherwise. The vehicle helper is the one exception, returning an empty vehicle instead of null.
 * The XML writing hook is overridden with an empty body, so this override writes nothing.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data.Exchange.VALUEcontrol;
using AlneTia.Data.Exchange.Requests;
using System.Xml.Serialization;
using System.Xml;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    /// <summary>
    /// XmlSerializer writes and expects CorridorRequest as the root element name for this type.
    /// </summary>
    [XmlRoot(ElementName = "CorridorRequest")]
    public class CorridorRequest : Request, ICloneable
    {
        /// <summary>
        /// Backing list of document descriptions; the parameterless constructor makes it empty,
        /// while the list constructor stores the caller's list itself, which may be null.
        /// </summary>
        private List<CorridorDocumentInfo> documentInfos;

        public CorridorRequest()
        {
            this.documentInfos = new List<CorridorDocumentInfo>();
        }

        /// <summary>
        /// Keeps a reference to the given list rather than copying it, so later changes the caller
        /// makes to that list show up in this request.
        /// </summary>
        public CorridorRequest(List<CorridorDocumentInfo> documentInfos)
        {
            this.documentInfos = documentInfos;
        }

        public List<CorridorDocumentInfo> DocumentInfos
        {
            get { return this.documentInfos; }
            set { this.documentInfos = value; }
        }

        /// <summary>
        /// Left empty, so this override adds no elements or attributes to the writer.
        /// </summary>
        protected override void WriteRequestXml(XmlWriter writer)
        {
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new request and fills it section by section. Each nested object the code copies
        /// gets a new instance, while members assigned directly keep the source's values and, for
        /// reference types, the same instances. Changing the copy's header, version or document
        /// descriptions therefore leaves the source unchanged for those copied parts.
        /// </summary>
        public object Clone()
        {
            CorridorRequest clonedRequest = new CorridorRequest();

            // A null source header leaves the copy's header at the new request's default;
            // otherwise a new RequestHeader is attached first and then filled.
            if (this.Header != null)
            {
                RequestHeader header = new RequestHeader();
                clonedRequest.Header = header;

                #region Cloning Header
                // Each Specified flag is copied next to its value, so the copy keeps the same
                // choice about whether each date counts as present.
                header.CreationDate = this.Header.CreationDate;
                header.CreationDateSpecified = this.Header.CreationDateSpecified;
                header.CreationDateUtc = this.Header.CreationDateUtc;
                // The generator is rebuilt only when present; a missing source generator leaves
                // the new header's Generator at its default.
                if (this.Header.Generator != null)
                {
                    Generator generator = new Generator();
                    header.Generator = generator;
                    generator.GeneratorProgram = this.Header.Generator.GeneratorProgram;
                    generator.GeneratorVersion = this.Header.Generator.GeneratorVersion;
                    generator.ID = this.Header.Generator.ID;
                    generator.MachineName = this.Header.Generator.MachineName;
                    generator.Program = this.Header.Generator.Program;
                    generator.Version = this.Header.Generator.Version;
                }
                header.LanguageCode = this.Header.LanguageCode;
                header.SendDate = this.Header.SendDate;
                header.SendDateSpecified = this.Header.SendDateSpecified;
                header.SendDateUtc = this.Header.SendDateUtc;
                header.TransactionsID = this.Header.TransactionsID;
                header.UID = this.Header.UID;
                // The user gets a new RequestHeaderUser with its context, the context's Specified
                // flag and the user ID, so edits to the copy's user don't reach the source.
                if (this.Header.User != null)
                {
                    RequestHeaderUser rheaderUser = new RequestHeaderUser();
                    header.User = rheaderUser;
                    rheaderUser.Context = this.Header.User.Context;
                    rheaderUser.ContextSpecified = this.Header.User.ContextSpecified;
                    rheaderUser.UserID = this.Header.User.UserID;
                }
                else
                {
                    // Without a source User, the copy's User stays null as well.
                    header.User = this.Header.User;
                }
                header.UserID = this.Header.UserID;
                header.UserPassword = this.Header.UserPassword;

                #endregion
            }

            // The version is recreated with each part and its Specified flag; a null source
            // version leaves the copy's version at the new request's default.
            if (this.Version != null)
            {
                Version version = new Version();
                clonedRequest.Version = version;
                version.VersionMajor = this.Version.VersionMajor;
                version.VersionMajorSpecified = this.Version.VersionMajorSpecified;
                version.VersionMinor = this.Version.VersionMinor;
                version.VersionMinorSpecified = this.Version.VersionMinorSpecified;
                version.VersionRevision = this.Version.VersionRevision;
                version.VersionRevisionSpecified = this.Version.VersionRevisionSpecified;
            }

            // A null source list skips this block, and the copy keeps the empty list from its
            // parameterless constructor, so Clone never yields null DocumentInfos. A non-null
            // list, even an empty one, is replaced by a new list with one new description for each
            // source entry, in the same order.
            if (this.documentInfos != null)
            {
                List<CorridorDocumentInfo> cdis = new List<CorridorDocumentInfo>();
                clonedRequest.DocumentInfos = cdis;

                // The count check only avoids an empty loop; an empty source produces an empty,
                // non-null list either way.
                if (this.documentInfos.Count > 0)
                {
                    foreach (CorridorDocumentInfo documentInfo in this.documentInfos)
                    {
                        // Each copy starts from the parameterless constructor, so its default
                        // EmailInfo is replaced just below and its counter list starts empty.
                        CorridorDocumentInfo cdi = new CorridorDocumentInfo();
                        cdis.Add(cdi);

                        // Nested objects go through the helpers so the copy holds new instances;
                        // the remaining members are assigned directly.
                        cdi.EmailInfo = CloneEmailInfo(documentInfo.EmailInfo);
                        cdi.FileName = documentInfo.FileName;
                        cdi.Format = documentInfo.Format;
                        cdi.LanguageCode = documentInfo.LanguageCode;
                        // The parameter helper returns null for a null source, while the vehicle
                        // helper on the next line returns an empty MarketVehicle, so a description
                        // without a vehicle gains one in the copy.
                        cdi.MarketanalysisParameter = CloneMarketanalysisParameter(documentInfo.MarketanalysisParameter);
                        cdi.MarketVehicle = CloneMarketVehicle(documentInfo.MarketVehicle);
                        cdi.MaximumRegionalSearchRadius = documentInfo.MaximumRegionalSearchRadius;
                        cdi.MaximumVehicles = documentInfo.MaximumVehicles;
                        cdi.MinimumVehicles = documentInfo.MinimumVehicles;
                        cdi.OnlyDealerCars = documentInfo.OnlyDealerCars;
                        cdi.ParseRentadorCalculation = documentInfo.ParseRentadorCalculation;
                        cdi.ParseAldavelCalculation = documentInfo.ParseAldavelCalculation;
                        cdi.ReturnAsUrl = documentInfo.ReturnAsUrl;
                        cdi.Secure = documentInfo.Secure;
                        cdi.VehiclePackage = CloneVehiclePackageIdentification(documentInfo.VehiclePackage);
                    }
                }
            }

            return clonedRequest;
        }

        /// <summary>
        /// Copies the body, address and send flag into a new EmailInfo; null in gives null out, so
        /// a description with no e-mail info has none in the copy either.
        /// </summary>
        private static EmailInfo CloneEmailInfo(EmailInfo emailInfo)
        {
            EmailInfo cloned = null;

            if (emailInfo != null)
            {
                cloned = new EmailInfo()
                {
                    Body = emailInfo.Body,
                    Email = emailInfo.Email,
                    Send = emailInfo.Send
                };
            }

            return cloned;
        }

        /// <summary>
        /// Copies the five identifying members into a new VehiclePackageIdentification, or returns
        /// null when there is none.
        /// </summary>
        private static VehiclePackageIdentification CloneVehiclePackageIdentification(VehiclePackageIdentification vehiclePackageIdentification)
        {
            VehiclePackageIdentification cloned = null;

            if (vehiclePackageIdentification != null)
            {
                cloned = new VehiclePackageIdentification()
                {
                    AlneTiaPackageID = vehiclePackageIdentification.AlneTiaPackageID,
                    AlneTiaVehicleID = vehiclePackageIdentification.AlneTiaVehicleID,
                    FileNumber = vehiclePackageIdentification.FileNumber,
                    LocalPackageID = vehiclePackageIdentification.LocalPackageID,
                    OffererUserID = vehiclePackageIdentification.OffererUserID
                };
            }
            
            return cloned;
        }

        /// <summary>
        /// Reads every value into a local and passes them positionally to the constructor. The
        /// argument order must match that constructor's parameter list exactly. With many Int32 and
        /// Boolean parameters side by side, a swap still compiles but quietly moves values, for
        /// example exchanging minimum and maximum power or two search switches.
        /// </summary>
        private static MarketanalysisParameter CloneMarketanalysisParameter(MarketanalysisParameter marketanalysisParameter)
        {
            MarketanalysisParameter cloned = null;

            if (marketanalysisParameter != null)
            {
                Int32 priority_ = marketanalysisParameter.Priority;
                Boolean isMaster_ = marketanalysisParameter.IsMaster;
                Int32 minimumVehicles_ = marketanalysisParameter.MinimumVehicles;
                Int32 minimumPower_ = marketanalysisParameter.MinimumPower;
                Int32 maximumPower_ = marketanalysisParameter.MaximumPower;
                Int32 minimumMileage_ = marketanalysisParameter.MinimumMileage;
                Int32 maximumMileage_ = marketanalysisParameter.MaximumMileage;
                DateTime minimumFirstRegistrationDate_ = marketanalysisParameter.MinimumFirstRegistrationDate;
                DateTime maximumFirstRegistrationDate_ = marketanalysisParameter.MaximumFirstRegistrationDate;
                Int32 regionalSearchRadius_ = marketanalysisParameter.RegionalSearchRadius;
                Int32 regionalSearchMaximumRadius_ = marketanalysisParameter.RegionalSearchMaximumRadius;
                String regionalSearchPostCode_ = marketanalysisParameter.RegionalSearchPostCode;
                Boolean useVariantSearch_ = marketanalysisParameter.UseVariantSearch;
                Boolean useRegionalSearch_ = marketanalysisParameter.UseRegionalSearch;
                Boolean useNationwideSearch_ = marketanalysisParameter.UseNationwideSearch;
                Boolean useMileageSearch_ = marketanalysisParameter.UseMileageSearch;
                Boolean usePlatformSearch_ = marketanalysisParameter.UsePlatformSearch;
                Boolean useDoorSearch_ = marketanalysisParameter.UseDoorSearch;
                Boolean useEngineSearch_ = marketanalysisParameter.UseEngineSearch;
                Boolean useGearSearch_ = marketanalysisParameter.UseGearSearch;
                Boolean usePowerSearch_ = marketanalysisParameter.UsePowerSearch;
                Boolean useVatSearch_ = marketanalysisParameter.UseVatSearch;
                Boolean useDamageSearch_ = marketanalysisParameter.UseDamageSearch;
                Boolean useDealerSearch_ = marketanalysisParameter.UseDealerSearch;
                Boolean useBestMatchModelVersion_ = marketanalysisParameter.UseBestMatchModelVersion;
                Boolean useDriveSearch_ = marketanalysisParameter.UseDriveSearch;
                Boolean parseInputForModelIdentification_ = marketanalysisParameter.ParseInputForModelIdentification;

                // The bounds get their own copy through the copy constructor, so the two parameter
                // objects don't share one bounds instance; null stays null.
                MarketanalysisParameterBounds marketanalysisParameterBounds_ = null;
                if (marketanalysisParameter.MarketanalysisParameterBounds != null)
                {
                    marketanalysisParameterBounds_ = new MarketanalysisParameterBounds(marketanalysisParameter.MarketanalysisParameterBounds);
                }


                cloned = new MarketanalysisParameter(priority_, isMaster_, minimumVehicles_, minimumPower_, maximumPower_,
                minimumMileage_, maximumMileage_, minimumFirstRegistrationDate_, maximumFirstRegistrationDate_,
                regionalSearchRadius_, regionalSearchMaximumRadius_, regionalSearchPostCode_, useVariantSearch_, useRegionalSearch_,
                useNationwideSearch_, useMileageSearch_, usePlatformSearch_, useDoorSearch_, useEngineSearch_, useGearSearch_,
                usePowerSearch_, useVatSearch_, useDamageSearch_, useDealerSearch_, marketanalysisParameterBounds_,
                useBestMatchModelVersion_, useDriveSearch_, parseInputForModelIdentification_);
                }

            return cloned;
        }

        /// <summary>
        /// Unlike the other helpers, this one always returns an object: null input yields a new,
        /// empty MarketVehicle, never null.
        /// </summary>
        private static MarketVehicle CloneMarketVehicle(MarketVehicle marketVehicle)
        {
            MarketVehicle cloned = new MarketVehicle();

            if (marketVehicle != null)
            {
                // Cost, measure, address, location, text-with-URL, text-with-ID, type and
                // statistic members go through the matching helpers and so get new instances. The
                // remaining members are assigned directly, each value together with its Specified
                // flag or String form where one exists.
                cloned.AdditionalCost = CloneCost(marketVehicle.AdditionalCost);
                cloned.AdditionalEquipmentPrice = CloneCost(marketVehicle.AdditionalEquipmentPrice);
                cloned.AdvertisementUrl = CloneStringWithUrl(marketVehicle.AdvertisementUrl);
                cloned.AU = marketVehicle.AU;
                cloned.AUSpecified = marketVehicle.AUSpecified;
                cloned.AlneTiaVehicleID = marketVehicle.AlneTiaVehicleID;
                cloned.Calculation = CloneStringWithUrl(marketVehicle.Calculation);
                cloned.CalculationCurrency = marketVehicle.CalculationCurrency;
                cloned.ChassisNumber = marketVehicle.ChassisNumber;
                cloned.ClaimType = marketVehicle.ClaimType;
                cloned.ClaimTypeSpecified = marketVehicle.ClaimTypeSpecified;
                cloned.Color = marketVehicle.Color;
                cloned.CostOfPainting = CloneCost(marketVehicle.CostOfPainting);
                cloned.CostOfRepairs = CloneCost(marketVehicle.CostOfRepairs);
                cloned.CostOfSpareParts = CloneCost(marketVehicle.CostOfSpareParts);
                cloned.CylinderCapacity = CloneMeasure(marketVehicle.CylinderCapacity);
                cloned.DamageDescription = CloneStringWithUrl(marketVehicle.DamageDescription);
                cloned.DateOfClaim = marketVehicle.DateOfClaim;
                cloned.DateOfClaimSpecified = marketVehicle.DateOfClaimSpecified;
                cloned.DateOfClaimString = marketVehicle.DateOfClaimString;
                cloned.DealerType = marketVehicle.DealerType;
                cloned.DistanceFromSearchRadius = marketVehicle.DistanceFromSearchRadius;
                cloned.DocumentPosition = marketVehicle.DocumentPosition;
                cloned.EmptyWeight = CloneMeasure(marketVehicle.EmptyWeight);
                cloned.EngineType = marketVehicle.EngineType;
                cloned.Equipment = CloneStringWithUrl(marketVehicle.Equipment);
                cloned.ExpertAddress = CloneAddress(marketVehicle.ExpertAddress);
                cloned.FileNumber = marketVehicle.FileNumber;
                cloned.FirstRegistrationDate = marketVehicle.FirstRegistrationDate;
                cloned.FirstRegistrationDateSpecified = marketVehicle.FirstRegistrationDateSpecified;
                cloned.GearCategory = marketVehicle.GearCategory;
                cloned.GearType = marketVehicle.GearType;
                cloned.HasMetallicColor = marketVehicle.HasMetallicColor;
                cloned.HU = marketVehicle.HU;
                cloned.HUSpecified = marketVehicle.HUSpecified;
                cloned.Index = marketVehicle.Index;
                cloned.IndexSpecified = marketVehicle.IndexSpecified;
                cloned.InternalRemarks = marketVehicle.InternalRemarks;
                cloned.Location = CloneLocation(marketVehicle.Location);
                cloned.LocationAddress = CloneAddress(marketVehicle.LocationAddress);
                cloned.Manufacturer = CloneStringWithID(marketVehicle.Manufacturer);
                cloned.MarketType = marketVehicle.MarketType;
                cloned.MaximumWeight = CloneMeasure(marketVehicle.MaximumWeight);
                cloned.Mileage = CloneMeasure(marketVehicle.Mileage);
                cloned.Model = marketVehicle.Model;
                cloned.NextSafetyInspection = marketVehicle.NextSafetyInspection;
                cloned.NumberOfDoors = marketVehicle.NumberOfDoors;
                cloned.NumberOfDoorsSpecified = marketVehicle.NumberOfDoorsSpecified;
                cloned.NumberOfDoorsString = marketVehicle.NumberOfDoorsString;
                cloned.NumberOfPreviousOwners = marketVehicle.NumberOfPreviousOwners;
                cloned.NumberOfPreviousOwnersSpecified = marketVehicle.NumberOfPreviousOwnersSpecified;
                cloned.NumberOfPreviousOwnersString = marketVehicle.NumberOfPreviousOwnersString;
                cloned.OriginalPrice = CloneCost(marketVehicle.OriginalPrice);
                cloned.OwnerAddress = CloneAddress(marketVehicle.OwnerAddress);
                cloned.Payload = CloneMeasure(marketVehicle.Payload);
                cloned.Platform = CloneStringWithID(marketVehicle.Platform);
                cloned.PollutantCategory = marketVehicle.PollutantCategory;
                cloned.Power = CloneMeasure(marketVehicle.Power);
                cloned.PreDamageDescription = marketVehicle.PreDamageDescription;
                // Price is Money rather than Cost, so it goes through CloneMoney instead of
                // CloneCost.
                cloned.Price = CloneMoney(marketVehicle.Price);
                cloned.ProductionYear = marketVehicle.ProductionYear;
                cloned.ProductionYearSpecified = marketVehicle.ProductionYearSpecified;
                cloned.ProductionYearString = marketVehicle.ProductionYearString;
                cloned.PushAreaMatrix = marketVehicle.PushAreaMatrix;
                cloned.Rating = marketVehicle.Rating;
                cloned.Recycling = marketVehicle.Recycling;
                cloned.RecyclingSpecified = marketVehicle.RecyclingSpecified;
                cloned.RecyclingString = marketVehicle.RecyclingString;
                cloned.RegistrationDocumentsAvailable = marketVehicle.RegistrationDocumentsAvailable;
                cloned.RegistrationDocumentsAvailableSpecified = marketVehicle.RegistrationDocumentsAvailableSpecified;
                cloned.RegistrationDocumentsAvailableString = marketVehicle.RegistrationDocumentsAvailableString;
                cloned.ReplacementValue = CloneCost(marketVehicle.ReplacementValue);
                cloned.SaleCategory = marketVehicle.SaleCategory;
                cloned.SaleCategorySpecified = marketVehicle.SaleCategorySpecified;
                cloned.SaleCategoryString = marketVehicle.SaleCategoryString;
                cloned.StatisticData = CloneStatisticData(marketVehicle.StatisticData);
                cloned.Taxation = marketVehicle.Taxation;
                cloned.Type = CloneStringWithID(marketVehicle.Type);
                cloned.Upholstery = CloneStringWithID(marketVehicle.Upholstery);
                cloned.UsageType = marketVehicle.UsageType;
                cloned.UsageTypeSpecified = marketVehicle.UsageTypeSpecified;
                cloned.UserRemarks = marketVehicle.UserRemarks;
                cloned.VatRate = marketVehicle.VatRate;
                cloned.VatRateSpecified = marketVehicle.VatRateSpecified;
                cloned.VATshowable = marketVehicle.VATshowable;
                cloned.VATshowableSpecified = marketVehicle.VATshowableSpecified;
                cloned.VATshowableString = marketVehicle.VATshowableString;
                cloned.VehicleRemarks = CloneStringWithUrl(marketVehicle.VehicleRemarks);
                cloned.VehicleType = CloneVehicleType(marketVehicle.VehicleType);
                cloned.Wage = CloneCost(marketVehicle.Wage);
                cloned.WheelBase = CloneMeasure(marketVehicle.WheelBase);
                cloned.DriveType = marketVehicle.DriveType;
            }

            return cloned;
        }

      
        /// <summary>
        /// Copies amount and currency into a new Money; null stays null.
        /// </summary>
        private static Money CloneMoney(Money money)
        {
            Money cloned = null;

            if (money != null)
            {
                cloned = new Money()
                {
                    Amount = money.Amount,
                    Currency = money.Currency
                };
            }

            return cloned;
        }

        /// <summary>
        /// Copies both identifiers, the first-registration flag and the value into a new
        /// VehicleType; null stays null.
        /// </summary>
        private static VehicleType CloneVehicleType(VehicleType vehicleType)
        {
            VehicleType cloned = null;

            if (vehicleType != null)
            {
                cloned = new VehicleType()
                {
                    ExtendedId = vehicleType.ExtendedId,
                    ID = vehicleType.ID,
                    IsFirstRegistrationDateRequired = vehicleType.IsFirstRegistrationDateRequired,
                    Value = vehicleType.Value
                };
            }


            return cloned;
        }

        /// <summary>
        /// The salvage value is copied through CloneCost, so the copy doesn't share that Cost with
        /// the source; null stays null.
        /// </summary>
        private static StatisticData CloneStatisticData(StatisticData statisticData)
        {
            StatisticData cloned = null;

            if (statisticData != null)
            {
                cloned = new StatisticData()
                {
                    CalculationRemarks = statisticData.CalculationRemarks,
                    SalvageValue = CloneCost(statisticData.SalvageValue)
                };
            }

            return cloned;
        }

        /// <summary>
        /// Returns a new StringWithID with the same ID and Value, or null for null.
        /// </summary>
        private static StringWithID CloneStringWithID(StringWithID stringWithID)
        {
            StringWithID cloned = null;

            if (stringWithID != null)
            {
                cloned = new StringWithID()
                {
                    ID = stringWithID.ID,
                    Value = stringWithID.Value
                };
            }

            return cloned;
        }

        /// <summary>
        /// Copies country, post code, region and state into a new Location; null stays null.
        /// </summary>
        private static Location CloneLocation(Location location)
        {
            Location cloned = null;

            if (location != null)
            {
                cloned = new Location()
                {
                    Country = location.Country,
                    PostCode = location.PostCode,
                    Region = location.Region,
                    State = location.State
                };
            }

            return cloned;
        }

        /// <summary>
        /// Copies every address member listed below, including the contact and remarks fields, into
        /// a new Address; null stays null.
        /// </summary>
        private static Address CloneAddress(Address address)
        {
            Address cloned = null;

            if (address != null)
            {
                cloned = new Address()
                {
                    City = address.City,
                    Company = address.Company,
                    Country = address.Country,
                    CultureCode = address.CultureCode,
                    Email = address.Email,
                    Fax = address.Fax,
                    ForeName = address.ForeName,
                    LastName = address.LastName,
                    LicensePlate = address.LicensePlate,
                    PostCode = address.PostCode,
                    Province = address.Province,
                    Remarks = address.Remarks,
                    Street = address.Street,
                    TelephoneHome = address.TelephoneHome,
                    TelephoneMobile = address.TelephoneMobile,
                    TelephoneWork = address.TelephoneWork,
                    Type = address.Type,
                    UserID = address.UserID
                };
            }

            return cloned;
        }

        /// <summary>
        /// Copies all five measure members into a new Measure; null stays null.
        /// </summary>
        private static Measure CloneMeasure(Measure measure)
        {
            Measure cloned = null;

            if (measure != null)
            {
                cloned = new Measure()
                {
                    AlternativeValue = measure.AlternativeValue,
                    DecimalValue = measure.DecimalValue,
                    Remarks = measure.Remarks,
                    Unit = measure.Unit,
                    Value = measure.Value
                };
            }

            return cloned;
        }

        /// <summary>
        /// Copies the URL and the text into a new StringWithUrl; null stays null.
        /// </summary>
        private static StringWithUrl CloneStringWithUrl(StringWithUrl stringWithUrl)
        {
            StringWithUrl cloned = null;

            if (stringWithUrl != null)
            {
                cloned = new StringWithUrl()
                {
                    Url = stringWithUrl.Url,
                    Value = stringWithUrl.Value
                };
            }

            return cloned;
        }

        /// <summary>
        /// Copies the value, tax and currency members together with their String forms and
        /// Specified flags, so the copy reports the same presence state; null stays null.
        /// </summary>
        private static Cost CloneCost(Cost cost)
        {
            Cost cloned = null;

            if (cost != null)
            {
                cloned = new Cost()
                {
                    Currency = cost.Currency,
                    EuroValueString = cost.EuroValueString,
                    TaxIncluded = cost.TaxIncluded,
                    TaxIncludedNullable = cost.TaxIncludedNullable,
                    TaxIncludedSpecified = cost.TaxIncludedSpecified,
                    Value = cost.Value,
                    ValueSpecified = cost.ValueSpecified,
                    ValueString = cost.ValueString
                };
            }

            return cloned;
        }

        #endregion
    }
}
