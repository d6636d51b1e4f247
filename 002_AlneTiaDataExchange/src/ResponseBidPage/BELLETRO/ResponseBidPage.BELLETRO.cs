/*
 * Maps a vehicle-package response, with its bids, bidders and cancellation flag, onto classes that
 * XmlSerializer reads and writes. Most XML-mapped values live in a public double-underscore field
 * that carries the XML attribute, and a public property of the same name, marked XmlIgnore, wraps
 * that field for code. Every value-type member, and ObjectCancel, is paired with a bool ending in
 * Specified. The property setters raise that flag, and the serializer writes the member only when
 * the flag is true and sets it when the member is read. Getters for nested objects, apart from
 * ObjectCancel, create an empty instance on first read, so reading a branch also makes it part of
 * the output.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO 
{
	using System.Xml.Serialization;
	using System;
	using System.ComponentModel;
	
	
	/// <summary>
	/// Root response type. The fields fix the XML layout and the properties below give code access.
	/// The XmlType name differs from the class name, which affects only the schema type name; the
	/// element name comes from wherever this type is used.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="ResponseVehiclePackage")]
	public class VehiclePackage {
		/// <summary>
		/// Written as an Index attribute on the package element; a null value leaves the attribute
		/// out.
		/// </summary>
		[XmlAttribute(AttributeName="Index", DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Index;
		[XmlElement(ElementName="AlneTiaPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __AlneTiaPackageID;
		[XmlElement(ElementName="LocalPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __LocalPackageID;
		[XmlElement(ElementName="FileNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __FileNumber;
		[XmlElement(ElementName="LanguageCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __LanguageCode;
		[XmlElement(ElementName="BidBindingEndDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public DateTime __BidBindingEndDate;
		/// <summary>
		/// Pairs with __BidBindingEndDate through the Specified naming rule. It starts false, so a
		/// package whose date was never assigned writes no BidBindingEndDate element instead of
		/// writing DateTime.MinValue. Assigning the field directly skips this flag, so assign
		/// through the property.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __BidBindingEndDateSpecified;
		/// <summary>
		/// Reference-type members like this one need no Specified flag: a null field is simply not
		/// written, and IsNullable=false keeps the serializer from writing an xsi:nil placeholder
		/// for it.
		/// </summary>
		[XmlElement(Type=typeof(Bids), ElementName="Bids", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Bids __Bids;
		[XmlElement(Type=typeof(BillDocument), ElementName="BillDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BillDocument __BillDocument;
		[XmlElement(Type=typeof(UserData), ElementName="UserData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public UserData __UserData;
		[XmlElement(ElementName="Forecast", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Forecast;
		[XmlElement(ElementName="requestBidsBeforeBidBindingEndDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __requestBidsBeforeBidBindingEndDate;
		/// <summary>
		/// Without this flag, a false requestBidsBeforeBidBindingEndDate could not be told apart
		/// from an element that never came in; the property setter raises it on every assignment.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __requestBidsBeforeBidBindingEndDateSpecified;
		[XmlElement(ElementName="closeSalvageValueInquiry", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __closeSalvageValueInquiry;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __closeSalvageValueInquirySpecified;
		[XmlElement(ElementName="ObjectCancel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public ObjectCancel __ObjectCancel;
		/// <summary>
		/// Unlike the other class-typed members, ObjectCancel has its own Specified flag. A
		/// non-null __ObjectCancel is therefore still left out of the output while this flag is
		/// false.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ObjectCancelSpecified;
		[XmlElement(Type=typeof(VehiclePackageStatus), ElementName="VehiclePackageStatus", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VehiclePackageStatus __VehiclePackageStatus;
		[XmlElement(Type=typeof(OfferValidUntil), ElementName="OfferValidUntil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public OfferValidUntil __OfferValidUntil;
		[XmlElement(ElementName="Format", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Format;
		[XmlElement(Type=typeof(CoverLetter), ElementName="CoverLetter", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public CoverLetter __CoverLetter;
		[XmlElement(Type=typeof(BidDocumentsForOwner), ElementName="BidDocumentsForOwner", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BidDocumentsForOwner __BidDocumentsForOwner;
		[XmlElement(Type=typeof(AnonymousBidsPage), ElementName="AnonymousBidsPage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public AnonymousBidsPage __AnonymousBidsPage;
		[XmlElement(Type=typeof(ForeignBidsPage), ElementName="ForeignBidsPage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public ForeignBidsPage __ForeignBidsPage;
		/// <summary>
		/// Each XmlIgnore property is only the code-facing view of the matching field. The
		/// serializer never sees these properties, so the XML shape is fixed by the fields and
		/// their attributes alone.
		/// </summary>
		[XmlIgnore()]
		public string Index {
			get {
				return this.__Index;
			}
			set {
				this.__Index = value;
			}
		}
		[XmlIgnore()]
		public string AlneTiaPackageID {
			get {
				return this.__AlneTiaPackageID;
			}
			set {
				this.__AlneTiaPackageID = value;
			}
		}
		[XmlIgnore()]
		public string LocalPackageID {
			get {
				return this.__LocalPackageID;
			}
			set {
				this.__LocalPackageID = value;
			}
		}
		[XmlIgnore()]
		public string FileNumber {
			get {
				return this.__FileNumber;
			}
			set {
				this.__FileNumber = value;
			}
		}
		[XmlIgnore()]
		public string LanguageCode {
			get {
				return this.__LanguageCode;
			}
			set {
				this.__LanguageCode = value;
			}
		}
		/// <summary>
		/// The setter also raises __BidBindingEndDateSpecified, so any assignment, even of
		/// DateTime.MinValue, makes the element appear in the output. The getter returns the stored
		/// value unchanged, whatever its Kind.
		/// </summary>
		[XmlIgnore()]
		public DateTime BidBindingEndDate {
			get {
				return this.__BidBindingEndDate;
			}
			set {
				this.__BidBindingEndDate = value;
				this.__BidBindingEndDateSpecified = true;
			}
		}
		/// <summary>
		/// Gives a UTC view without a second field. The getter calls ToUniversalTime on the stored
		/// date, and the setter stores value.ToLocalTime(), so after this setter the field holds
		/// local time. Example: on a machine at UTC+1, setting 12:00 UTC stores 13:00 local, and
		/// reading it back gives 12:00 UTC. A value with Kind Unspecified is treated as UTC by the
		/// setter but as local by the getter.
		/// </summary>
		[XmlIgnore]
		public System.DateTime BidBindingEndDateUtc {
			get {
				return this.__BidBindingEndDate.ToUniversalTime();
			}
			set {
				this.__BidBindingEndDate = value.ToLocalTime();
				this.__BidBindingEndDateSpecified = true;
			}
		}
		/// <summary>
		/// Lazy getter: reading Bids while the field is null stores a new empty Bids. Even a read
		/// such as package.Bids.QuantityOfBids therefore leaves a Bids element in the next
		/// serialized output. To check whether bids came in without creating them, test __Bids for
		/// null.
		/// </summary>
		[XmlIgnore()]
		public Bids Bids {
			get {
				if ((this.__Bids == null)) {
					this.__Bids = new Bids();
				}
				return this.__Bids;
			}
			set {
				this.__Bids = value;
			}
		}
		[XmlIgnore()]
		public BillDocument BillDocument {
			get {
				if ((this.__BillDocument == null)) {
					this.__BillDocument = new BillDocument();
				}
				return this.__BillDocument;
			}
			set {
				this.__BillDocument = value;
			}
		}
		[XmlIgnore()]
		public UserData UserData {
			get {
				if ((this.__UserData == null)) {
					this.__UserData = new UserData();
				}
				return this.__UserData;
			}
			set {
				this.__UserData = value;
			}
		}
		[XmlIgnore()]
		public string Forecast {
			get {
				return this.__Forecast;
			}
			set {
				this.__Forecast = value;
			}
		}
		[XmlIgnore()]
		public bool requestBidsBeforeBidBindingEndDate {
			get {
				return this.__requestBidsBeforeBidBindingEndDate;
			}
			set {
				this.__requestBidsBeforeBidBindingEndDate = value;
				this.__requestBidsBeforeBidBindingEndDateSpecified = true;
			}
		}
		[XmlIgnore()]
		public bool closeSalvageValueInquiry {
			get {
				return this.__closeSalvageValueInquiry;
			}
			set {
				this.__closeSalvageValueInquiry = value;
				this.__closeSalvageValueInquirySpecified = true;
			}
		}
		/// <summary>
		/// No lazy creation here, because the constructor already supplies an instance; this getter
		/// still returns null after null has been assigned. The setter raises
		/// __ObjectCancelSpecified on every assignment, including null.
		/// </summary>
		[XmlIgnore()]
		public ObjectCancel ObjectCancel {
			get {
				return this.__ObjectCancel;
			}
			set {
				this.__ObjectCancel = value;
				this.__ObjectCancelSpecified = true;
			}
		}
		[XmlIgnore()]
		public VehiclePackageStatus VehiclePackageStatus {
			get {
				if ((this.__VehiclePackageStatus == null)) {
					this.__VehiclePackageStatus = new VehiclePackageStatus();
				}
				return this.__VehiclePackageStatus;
			}
			set {
				this.__VehiclePackageStatus = value;
			}
		}
		[XmlIgnore()]
		public OfferValidUntil OfferValidUntil {
			get {
				if ((this.__OfferValidUntil == null)) {
					this.__OfferValidUntil = new OfferValidUntil();
				}
				return this.__OfferValidUntil;
			}
			set {
				this.__OfferValidUntil = value;
			}
		}
		[XmlIgnore()]
		public string Format {
			get {
				return this.__Format;
			}
			set {
				this.__Format = value;
			}
		}
		[XmlIgnore()]
		public CoverLetter CoverLetter {
			get {
				if ((this.__CoverLetter == null)) {
					this.__CoverLetter = new CoverLetter();
				}
				return this.__CoverLetter;
			}
			set {
				this.__CoverLetter = value;
			}
		}
		[XmlIgnore()]
		public BidDocumentsForOwner BidDocumentsForOwner {
			get {
				if ((this.__BidDocumentsForOwner == null)) {
					this.__BidDocumentsForOwner = new BidDocumentsForOwner();
				}
				return this.__BidDocumentsForOwner;
			}
			set {
				this.__BidDocumentsForOwner = value;
			}
		}
		[XmlIgnore()]
		public AnonymousBidsPage AnonymousBidsPage {
			get {
				if ((this.__AnonymousBidsPage == null)) {
					this.__AnonymousBidsPage = new AnonymousBidsPage();
				}
				return this.__AnonymousBidsPage;
			}
			set {
				this.__AnonymousBidsPage = value;
			}
		}
		[XmlIgnore()]
		public ForeignBidsPage ForeignBidsPage {
			get {
				if ((this.__ForeignBidsPage == null)) {
					this.__ForeignBidsPage = new ForeignBidsPage();
				}
				return this.__ForeignBidsPage;
			}
			set {
				this.__ForeignBidsPage = value;
			}
		}
		private string damageDescription;
		
		/// <summary>
		/// Unlike the members above, this one uses a private backing field and a bare XmlElement.
		/// The serializer therefore reads the property itself, and the element takes the property
		/// name. There is no Specified flag, so the element is left out only when the string is
		/// null.
		/// </summary>
		[XmlElement()]
		public string DamageDescription
		{
			get {
				return this.damageDescription;
			}
			set {
				this.damageDescription = value;
			}
		}

        /// <summary>
        /// The constructor sets the ObjectCancel field directly, so __ObjectCancelSpecified stays
        /// false on a new package and no ObjectCancel element is written until the property is set
        /// or the element is read.
        /// </summary>
        public VehiclePackage() {
			this.__ObjectCancel = new ObjectCancel();
		}
	}
	
	/// <summary>
	/// Serializes as one element whose text is the boolean Value, with a Reason attribute that is
	/// written only when Reason is non-null.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="ResponseObjectCancel")]
	public class ObjectCancel {
		[XmlAttribute(AttributeName="Reason")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Reason;
		[XmlIgnore]
		public bool __Value;
		[XmlIgnore()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool ValueSpecified;
		[XmlIgnore()]
		public string Reason {
			get {
				return this.__Reason;
			}
			set {
				this.__Reason = value;
			}
		}
		/// <summary>
		/// Here the property, not __Value, is the XML member, which is why __Value is marked
		/// XmlIgnore. The setter raises ValueSpecified, the flag whose name matches this property,
		/// so assigned text can be told apart from text that was never set.
		/// </summary>
		[XmlText(DataType="boolean")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool Value {
			get {
				return this.__Value;
			}
			set {
				this.__Value = value;
				this.ValueSpecified = true;
			}
		}
	}

	
	/// <summary>
	/// Groups the bid count, the bids document, the highest bid and the bid list. QuantityOfBids is
	/// a separately stored number; nothing here keeps it equal to the number of entries in
	/// BidCollection, so update it whenever the list changes.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Bids")]
	public class Bids {
		[XmlElement(ElementName="QuantityOfBids", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __QuantityOfBids;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __QuantityOfBidsSpecified;
		[XmlElement(Type=typeof(BidsDocument), ElementName="BidsDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BidsDocument __BidsDocument;
		[XmlElement(Type=typeof(MaxBidValue), ElementName="MaxBidValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public MaxBidValue __MaxBidValue;
		/// <summary>
		/// XmlElement on a collection member, with Type=typeof(Bid), writes each entry as its own
		/// Bid element directly inside Bids, with no element wrapping the list.
		/// </summary>
		[XmlElement(Type=typeof(Bid), ElementName="Bid", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BidCollection __BidCollection;
		[XmlIgnore()]
		public int QuantityOfBids {
			get {
				return this.__QuantityOfBids;
			}
			set {
				this.__QuantityOfBids = value;
				this.__QuantityOfBidsSpecified = true;
			}
		}
		[XmlIgnore()]
		public BidsDocument BidsDocument {
			get {
				if ((this.__BidsDocument == null)) {
					this.__BidsDocument = new BidsDocument();
				}
				return this.__BidsDocument;
			}
			set {
				this.__BidsDocument = value;
			}
		}
		[XmlIgnore()]
		public MaxBidValue MaxBidValue {
			get {
				if ((this.__MaxBidValue == null)) {
					this.__MaxBidValue = new MaxBidValue();
				}
				return this.__MaxBidValue;
			}
			set {
				this.__MaxBidValue = value;
			}
		}
		/// <summary>
		/// Also lazy: reading BidCollection where no bids exist creates an empty collection. An
		/// empty collection writes no Bid elements, but the Bids element that holds it is still
		/// written.
		/// </summary>
		[XmlIgnore()]
		public BidCollection BidCollection {
			get {
				if ((this.__BidCollection == null)) {
					this.__BidCollection = new BidCollection();
				}
				return this.__BidCollection;
			}
			set {
				this.__BidCollection = value;
			}
		}
	}

	
	/// <summary>
	/// Describes a bids document by its text content, held as a URI string, plus a CreationDate
	/// attribute and an optional RegionLimitation attribute.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="BidsDocument")]
	public class BidsDocument {
		[XmlAttribute(AttributeName="CreationDate", DataType="dateTime")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public DateTime __CreationDate;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;

        /// <summary>
        /// Unlike the underscore members, this property is itself the XML attribute and is backed
        /// by private fields. The setter raises regionLimitationSpecified, so the attribute is
        /// written only after a value has been assigned or read from input.
        /// </summary>
        [XmlAttribute()]
        public bool RegionLimitation
        {
            get {
                return this.regionLimitation;
            }
            set {
                this.regionLimitation = value;
                this.regionLimitationSpecified = true;
            }
        }

        /// <summary>
        /// A public property, because the serializer pairs RegionLimitation with a public member
        /// named RegionLimitationSpecified. Setting it to false drops the attribute from the output
        /// again and leaves the stored bool unchanged.
        /// </summary>
        [XmlIgnore]
        public bool RegionLimitationSpecified {
        	get {
        		return this.regionLimitationSpecified;
        	}
        	set {
        		this.regionLimitationSpecified = value;
        	}
        }

        private bool regionLimitation;
        
        private bool regionLimitationSpecified;
		/// <summary>
		/// The element's text content. DataType anyURI sets the schema type, while the value is
		/// still held and read as a plain string.
		/// </summary>
		[XmlText(DataType="anyURI")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Value;
		[XmlIgnore()]
		public DateTime CreationDate {
			get {
				return this.__CreationDate;
			}
			set {
				this.__CreationDate = value;
				this.__CreationDateSpecified = true;
			}
		}
		
		/// <summary>
		/// Same conversion as BidBindingEndDateUtc: reads through ToUniversalTime, stores through
		/// ToLocalTime, and marks the date as specified.
		/// </summary>
		[XmlIgnore()]
		public System.DateTime CreationDateUtc {
			get {
				return this.__CreationDate.ToUniversalTime();
			}
			set {
				this.__CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
		}
		[XmlIgnore()]
		public string Value {
			get {
				return this.__Value;
			}
			set {
				this.__Value = value;
			}
		}

        /// <summary>
        /// Assigns through the CreationDate property, so every new document already has
        /// __CreationDateSpecified set and writes a CreationDate attribute holding its construction
        /// time. During deserialization the serializer calls this constructor first. Input without
        /// the attribute therefore keeps the time at which it was read, not DateTime.MinValue.
        /// </summary>
        public BidsDocument() {
			this.CreationDate = System.DateTime.Now;
		}
	}
	
	/// <summary>
	/// Holds the highest bid as decimal element text with a Currency attribute.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="MaxBidValue")]
	public class MaxBidValue {
		[XmlAttribute(AttributeName="Currency", DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Currency;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __Value;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool ValueSpecified;
		[XmlIgnore()]
		public string Currency {
			get {
				return this.__Currency;
			}
			set {
				this.__Currency = value;
			}
		}
		/// <summary>
		/// The property is the XML text member. Its setter raises ValueSpecified, so an assigned
		/// value of 0 stays distinguishable from a value that was never set.
		/// </summary>
		[XmlText(DataType="decimal")]
		public decimal Value {
			get {
				return this.__Value;
			}
			set {
				this.__Value = value;
				this.ValueSpecified = true;
			}
		}

        /// <summary>
        /// Currency starts as an empty string instead of null, so the Currency attribute is written
        /// even when no currency was assigned; a null would leave it out.
        /// </summary>
        public MaxBidValue() {
			this.Currency = string.Empty;
		}
	}
	
	/// <summary>
	/// One bid entry: an Index attribute, Rank, BidID, the bidder, the bid date, the amount and two
	/// documents. It uses the same field, property and Specified layout as the package.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Bid")]
	public class Bid {
		[XmlAttribute(AttributeName="Index", DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Index;
		/// <summary>
		/// Rank has a Specified partner, so a rank of 0 is written only if it was assigned through
		/// Rank or read from input.
		/// </summary>
		[XmlElement(ElementName="Rank", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __Rank;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __RankSpecified;
		[XmlElement(ElementName="BidID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __BidID;
		[XmlElement(Type=typeof(Bidder), ElementName="Bidder", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Bidder __Bidder;
		[XmlElement(ElementName="DateOfBid", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public DateTime __DateOfBid;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __DateOfBidSpecified;
		[XmlElement(Type=typeof(BidValue), ElementName="BidValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BidValue __BidValue;
		[XmlElement(Type=typeof(BidDocument), ElementName="BidDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BidDocument __BidDocument;
		[XmlElement(Type=typeof(BidDocumentForOwner), ElementName="BidDocumentForOwner", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BidDocumentForOwner __BidDocumentForOwner;
		[XmlIgnore()]
		public string Index {
			get {
				return this.__Index;
			}
			set {
				this.__Index = value;
			}
		}
		[XmlIgnore()]
		public int Rank {
			get {
				return this.__Rank;
			}
			set {
				this.__Rank = value;
				this.__RankSpecified = true;
			}
		}
		[XmlIgnore()]
		public string BidID {
			get {
				return this.__BidID;
			}
			set {
				this.__BidID = value;
			}
		}
		/// <summary>
		/// Lazy like the package getters: reading Bidder on a bid that has none creates an empty
		/// Bidder, which is then serialized.
		/// </summary>
		[XmlIgnore()]
		public Bidder Bidder {
			get {
				if ((this.__Bidder == null)) {
					this.__Bidder = new Bidder();
				}
				return this.__Bidder;
			}
			set {
				this.__Bidder = value;
			}
		}
		[XmlIgnore()]
		public DateTime DateOfBid {
			get {
				return this.__DateOfBid;
			}
			set {
				this.__DateOfBid = value;
				this.__DateOfBidSpecified = true;
			}
		}
		/// <summary>
		/// Same local and UTC conversion as BidBindingEndDateUtc. For example, at UTC+2 a stored
		/// DateOfBid of 10:00 local reads back here as 08:00 UTC.
		/// </summary>
		[XmlIgnore]
		public System.DateTime DateOfBidUtc {
			get {
				return this.__DateOfBid.ToUniversalTime();
			}
			set {
				this.__DateOfBid = value.ToLocalTime();
				this.__DateOfBidSpecified = true;
			}
		}
		[XmlIgnore()]
		public BidValue BidValue {
			get {
				if ((this.__BidValue == null)) {
					this.__BidValue = new BidValue();
				}
				return this.__BidValue;
			}
			set {
				this.__BidValue = value;
			}
		}
		[XmlIgnore()]
		public BidDocument BidDocument {
			get {
				if ((this.__BidDocument == null)) {
					this.__BidDocument = new BidDocument();
				}
				return this.__BidDocument;
			}
			set {
				this.__BidDocument = value;
			}
		}
		[XmlIgnore()]
		public BidDocumentForOwner BidDocumentForOwner {
			get {
				if ((this.__BidDocumentForOwner == null)) {
					this.__BidDocumentForOwner = new BidDocumentForOwner();
				}
				return this.__BidDocumentForOwner;
			}
			set {
				this.__BidDocumentForOwner = value;
			}
		}
	}
	
	/// <summary>
	/// Identifies the bidder by BidderID, an isBVUHMember flag with its Specified partner, an
	/// Adress block and three registration strings.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Bidder")]
	public class Bidder {
		[XmlElement(ElementName="BidderID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __BidderID;
		[XmlElement(ElementName="isBVUHMember", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __isBVUHMember;
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __isBVUHMemberSpecified;
		[XmlElement(Type=typeof(Adress), ElementName="Adress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Adress __Adress;
		[XmlIgnore()]
		public string BidderID {
			get {
				return this.__BidderID;
			}
			set {
				this.__BidderID = value;
			}
		}
		[XmlIgnore()]
		public bool isBVUHMember {
			get {
				return this.__isBVUHMember;
			}
			set {
				this.__isBVUHMember = value;
				this.__isBVUHMemberSpecified = true;
			}
		}
		[XmlIgnore()]
		public Adress Adress {
			get {
				if ((this.__Adress == null)) {
					this.__Adress = new Adress();
				}
				return this.__Adress;
			}
			set {
				this.__Adress = value;
			}
		}
		
		/// <summary>
		/// These private fields back the three XmlElement properties below. Those properties
		/// serialize under their own names, and a null string leaves its element out.
		/// </summary>
		private string districtCourt;

		private string taxNumber;

		private string tradeRegisterNumber;

		[XmlElement()]
		public string DistrictCourt {
			get {
				return this.districtCourt;
			}
			set {
				this.districtCourt = value;
			}
		}

		[XmlElement()]
		public string TaxNumber {
			get {
				return this.taxNumber;
			}
			set {
				this.taxNumber = value;
			}
		}

		[XmlElement()]
		public string TradeRegisterNumber {
			get {
				return this.tradeRegisterNumber;
			}
			set {
				this.tradeRegisterNumber = value;
			}
		}
	}
}
