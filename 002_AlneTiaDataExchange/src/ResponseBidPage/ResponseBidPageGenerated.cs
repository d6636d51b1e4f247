/*
 * Defines the XML shape of a bid response for a vehicle package: the package itself, an optional
 * cancellation, and a bid summary that holds the bids, a document link and a maximum value.
 * XmlSerializer drives the mapping. Most members keep their mapping attributes on public fields
 * whose names start with two underscores, and expose them through XmlIgnore properties. The later
 * members (whitelist, repair days, auto bid, region limitation) reverse this, with private fields
 * and attributed properties. Optional value-typed members are written only when a companion
 * Specified flag is true, and their property setters raise that flag. Getters of most child
 * objects create an empty child on first read.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage

{

using System.Xml.Serialization;

using System.ComponentModel;



/// <summary>
/// Package-level response record; the XmlType name gives it the XML type name
/// ResponseVehiclePackage instead of the class name.
/// </summary>
[System.SerializableAttribute()]

[System.Xml.Serialization.XmlTypeAttribute(TypeName="ResponseVehiclePackage")]

public class VehiclePackage {
    
    /// <summary>
    /// Written as an XML attribute, not an element; a null string leaves the attribute out.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Index;
    
    /// <summary>
    /// IsNullable=false means a null field is simply left out of the output rather than written
    /// with xsi:nil; the other fields declared this way behave the same.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaPackageID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AlneTiaPackageID;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalPackageID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __LocalPackageID;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="FileNumber", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __FileNumber;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="LanguageCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __LanguageCode;
    
    /// <summary>
    /// A DateTime can't be null, so whether this element is written depends only on
    /// __BidBindingEndDateSpecified; assigning this field directly without the flag leaves the
    /// element out.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="BidBindingEndDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __BidBindingEndDate;
    
    /// <summary>
    /// Has no attributes, but as a public field it is still mapped, as an element named
    /// VehiclePackageType. It has no wrapping property.
    /// </summary>
    public string VehiclePackageType;
    
    /// <summary>
    /// XmlSerializer pairs a bool member named after another member plus "Specified" with that
    /// member: false omits the element on write, and reading the element sets it true. XmlIgnore
    /// keeps the flag itself out of the XML.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __BidBindingEndDateSpecified;
    
    /// <summary>
    /// A null reference here means no Bids element; the Bids property getter makes this field
    /// non-null as a side effect.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Bids), ElementName="Bids", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Bids __Bids;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BillDocument), ElementName="BillDocument", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BillDocument __BillDocument;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(UserData), ElementName="UserData", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public UserData __UserData;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Forecast", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Forecast;
    
    /// <summary>
    /// ElementName fixes the XML name, so the lowercase spelling stays in the XML even if the field
    /// or property is renamed.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="requestBidsBeforeBidBindingEndDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __requestBidsBeforeBidBindingEndDate;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __requestBidsBeforeBidBindingEndDateSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="closeSalvageValueInquiry", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __closeSalvageValueInquiry;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __closeSalvageValueInquirySpecified;
    
    /// <summary>
    /// Output needs both conditions: the flag must be true and the field must be non-null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="ObjectCancel", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ObjectCancel __ObjectCancel;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ObjectCancelSpecified;
    
    /// <summary>
    /// Child objects from here to ForeignBidsPage follow the Bids pattern: a null field omits the
    /// element, and the property getter fills it on first read.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageStatus), ElementName="VehiclePackageStatus", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public VehiclePackageStatus __VehiclePackageStatus;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(OfferValidUntil), ElementName="OfferValidUntil", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public OfferValidUntil __OfferValidUntil;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Format", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Format;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CoverLetter), ElementName="CoverLetter", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public CoverLetter __CoverLetter;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidDocumentsForOwner), ElementName="BidDocumentsForOwner", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidDocumentsForOwner __BidDocumentsForOwner;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AnonymousBidsPage), ElementName="AnonymousBidsPage", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public AnonymousBidsPage __AnonymousBidsPage;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ForeignBidsPage), ElementName="ForeignBidsPage", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ForeignBidsPage __ForeignBidsPage;
    
    /// <summary>
    /// The ObjectCancel field is set directly here, so __ObjectCancelSpecified stays false on a new
    /// instance. No ObjectCancel element is written until the property is set or the element is read.
    /// The list is created here, so AdditionalDocuments is never null on a new instance.
    /// </summary>
    public VehiclePackage() {
        this.__ObjectCancel = new ObjectCancel();
        // Created eagerly, so a new package serializes a ForeignBidsData element unless the
        // property is later set to null.
        foreignBidsData = new ForeignBidsData();
        additionalDocuments = new System.Collections.Generic.List<AdditionalDocument>();
    }
    
    /// <summary>
    /// XmlIgnore on every wrapping property stops the serializer from mapping the value a second
    /// time, for example as an extra Index element next to the Index attribute.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Index {
        get {
            return this.__Index;
        }
        set {
            this.__Index = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AlneTiaPackageID {
        get {
            return this.__AlneTiaPackageID;
        }
        set {
            this.__AlneTiaPackageID = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string LocalPackageID {
        get {
            return this.__LocalPackageID;
        }
        set {
            this.__LocalPackageID = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string FileNumber {
        get {
            return this.__FileNumber;
        }
        set {
            this.__FileNumber = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string LanguageCode {
        get {
            return this.__LanguageCode;
        }
        set {
            this.__LanguageCode = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime BidBindingEndDate {
        get {
            return this.__BidBindingEndDate;
        }
        // The flag is raised for any value, so even DateTime.MinValue makes the element appear
        // once assigned here.
        set {
            this.__BidBindingEndDate = value;
            this.__BidBindingEndDateSpecified = true;
        }
    }
    
    /// <summary>
    /// Reads and writes the same stored value in UTC. With the host at UTC+2, setting 09:00 UTC
    /// stores 11:00 local and reads back 09:00. DateTime.ToLocalTime treats an Unspecified kind as
    /// UTC, while ToUniversalTime treats it as local.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    /// Reading this property creates and keeps an empty Bids, so after any read an empty Bids
    /// element is serialized. To test presence without that side effect, check __Bids.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Lazy like Bids; reading it adds a BillDocument element to the output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Lazy like Bids; reading it adds a UserData element to the output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Plain string element with no Specified flag; null omits it.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Forecast {
        get {
            return this.__Forecast;
        }
        set {
            this.__Forecast = value;
        }
    }
    
    /// <summary>
    /// Setting false still raises the flag, so an explicit false is written, which is distinct from
    /// an absent element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool requestBidsBeforeBidBindingEndDate {
        get {
            return this.__requestBidsBeforeBidBindingEndDate;
        }
        set {
            this.__requestBidsBeforeBidBindingEndDate = value;
            this.__requestBidsBeforeBidBindingEndDateSpecified = true;
        }
    }
    
    /// <summary>
    /// Same rule as requestBidsBeforeBidBindingEndDate: once set, true or false, the element is
    /// written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    /// Not lazy: returns the instance from the constructor. Setting null raises the flag but leaves
    /// a null reference, and with IsNullable=false nothing is written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ObjectCancel ObjectCancel {
        get {
            return this.__ObjectCancel;
        }
        set {
            this.__ObjectCancel = value;
            this.__ObjectCancelSpecified = true;
        }
    }
    
    /// <summary>
    /// Lazy; reading it adds a VehiclePackageStatus element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Lazy; reading it adds an OfferValidUntil element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Plain string element; null omits it.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Format {
        get {
            return this.__Format;
        }
        set {
            this.__Format = value;
        }
    }
    
    /// <summary>
    /// Lazy; the getters below for BidDocumentsForOwner, AnonymousBidsPage and ForeignBidsPage
    /// behave the same way.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Private backing fields are ignored by XmlSerializer; for these members the mapping comes
    /// from the public properties below.
    /// </summary>
    private ForeignBidsData foreignBidsData;
    
    private string damageDescription;
    
    private System.Collections.Generic.List<AdditionalDocument> additionalDocuments;
    
    private bool isOnWhitelist;

    private bool isOnWhitelistSpecified;

    /// <summary>
    /// No lazy creation: after the setter is given null, the getter returns null and the element is
    /// dropped.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public ForeignBidsData ForeignBidsData {
        get {
            return this.foreignBidsData;
        }
        set {
            this.foreignBidsData = value;
        }
    }
    
    /// <summary>
    /// Element named DamageDescription; null omits it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string DamageDescription {
        get {
            return this.damageDescription;
        }
        set {
            this.damageDescription = value;
        }
    }
    /// <summary>
    /// Written as an AdditionalDocuments wrapper element holding one AdditionalDocument element per
    /// item. An empty list gives an empty wrapper, and null drops the wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("AdditionalDocument")]
    public System.Collections.Generic.List<AdditionalDocument> AdditionalDocuments {
        get {
            return this.additionalDocuments;
        }
        set {
            this.additionalDocuments = value;
        }
    }
    
    /// <summary>
    /// The setter goes through IsOnWhitelistSpecified, so assigning a value, even false, makes the
    /// element appear.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public bool IsOnWhitelist {
        get {
            return this.isOnWhitelist;
        }
        set {
            this.isOnWhitelist = value;
            this.IsOnWhitelistSpecified = true;
        }
    }
    
    /// <summary>
    /// Public and settable so a caller can drop the element by clearing it, without changing the
    /// stored bool.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsOnWhitelistSpecified {
        get {
            return this.isOnWhitelistSpecified;
        }
        set {
            this.isOnWhitelistSpecified = value;
        }
    }
}

/// <summary>
/// Serialized as an element with a Reason attribute and boolean text content, for example
/// Reason="x" with Value true gives Reason="x" on the element and true as its text.
/// </summary>
[System.SerializableAttribute()]

[System.Xml.Serialization.XmlTypeAttribute(TypeName="ResponseObjectCancel")]

public class ObjectCancel {
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Reason")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Reason;
    
    /// <summary>
    /// The XML text mapping lives on the Value property, not here, the reverse of the Reason pair.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __Value;
    
    /// <summary>
    /// Named after the Value property and raised by its setter.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool ValueSpecified;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Reason {
        get {
            return this.__Reason;
        }
        set {
            this.__Reason = value;
        }
    }
    
    /// <summary>
    /// Writes true or false as the element's text content.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute(DataType="boolean")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
/// Bid summary: optional count, a document link, a maximum value, and the individual bids.
/// </summary>
[System.SerializableAttribute()]

[System.Xml.Serialization.XmlTypeAttribute(TypeName="Bids")]

public class Bids {
    
    /// <summary>
    /// Written only when __QuantityOfBidsSpecified is true; the QuantityOfBids setter raises it, so
    /// an assigned 0 is still written.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="QuantityOfBids", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __QuantityOfBids;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __QuantityOfBidsSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidsDocument), ElementName="BidsDocument", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidsDocument __BidsDocument;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MaxBidValue), ElementName="MaxBidValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public MaxBidValue __MaxBidValue;
    
    /// <summary>
    /// Mapped with element name Bid and type Bid rather than as an element named BidCollection.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Bid), ElementName="Bid", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidCollection __BidCollection;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int QuantityOfBids {
        get {
            return this.__QuantityOfBids;
        }
        set {
            this.__QuantityOfBids = value;
            this.__QuantityOfBidsSpecified = true;
        }
    }
    
    /// <summary>
    /// Lazy; reading it adds a BidsDocument element, and that new BidsDocument already carries a
    /// CreationDate (see its constructor).
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    /// Lazy like the other children; reading it leaves a non-null collection in place.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
/// Element whose text is a URI string, with a CreationDate attribute and an optional
/// RegionLimitation child element.
/// </summary>
[System.SerializableAttribute()]

[System.Xml.Serialization.XmlTypeAttribute(TypeName="BidsDocument")]

public class BidsDocument {

    /// <summary>
    /// Private backing fields; the serializer maps the RegionLimitation property and its Specified
    /// property instead.
    /// </summary>
    private bool regionLimitation;

    private bool regionLimitationSpecified;

    /// <summary>
    /// Goes through the property, so the Specified flag is true on every new instance.
    /// XmlSerializer also calls this constructor when reading, so input without a CreationDate
    /// attribute yields the construction time with the flag set.
    /// </summary>
    public BidsDocument() {
        this.CreationDate = System.DateTime.Now;
    }

    /// <summary>
    /// Maps to an xs:dateTime attribute; __CreationDateSpecified controls whether it is written.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __CreationDate;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __CreationDateSpecified;
    
    /// <summary>
    /// Text content typed as xs:anyURI; the value is kept as a plain string.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Value;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime CreationDate {
        get {
            return this.__CreationDate;
        }
        set {
            this.__CreationDate = value;
            this.__CreationDateSpecified = true;
        }
    }

    /// <summary>
    /// UTC view of the same stored local value, with the same Kind rules as
    /// VehiclePackage.BidBindingEndDateUtc.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime CreationDateUtc {
        get {
            return this.__CreationDate.ToUniversalTime();
        }
        set {
            this.__CreationDate = value.ToLocalTime();
            this.__CreationDateSpecified = true;
        }
    }
    
    /// <summary>
    /// Written only when RegionLimitationSpecified is true; this setter raises it, so false set
    /// here is still written.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public bool RegionLimitation {
        get {
            return this.regionLimitation;
        }
        set {
            this.regionLimitation = value;
            this.regionLimitationSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RegionLimitationSpecified {
        get {
            return this.regionLimitationSpecified;
        }
        set {
            this.regionLimitationSpecified = value;
        }
    }
    
    /// <summary>
    /// Wraps __Value; XmlIgnore prevents a second mapping of the same text.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Value {
        get {
            return this.__Value;
        }
        set {
            this.__Value = value;
        }
    }
}

/// <summary>
/// Decimal amount as element text, with a Currency attribute.
/// </summary>
[System.SerializableAttribute()]

[System.Xml.Serialization.XmlTypeAttribute(TypeName="MaxBidValue")]

public class MaxBidValue {
    
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Currency;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __Value;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool ValueSpecified;
    
    /// <summary>
    /// Currency starts as a non-null empty string, so the Currency attribute is written even when
    /// no currency is assigned.
    /// </summary>
    public MaxBidValue() {
        this.Currency = string.Empty;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Currency {
        get {
            return this.__Currency;
        }
        set {
            this.__Currency = value;
        }
    }
    
    /// <summary>
    /// Carries the XmlText mapping itself, since __Value is ignored. The setter raises
    /// ValueSpecified.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
    public decimal Value {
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
/// One bid: index attribute, rank, id, bidder, dates, amounts, VAT data, documents and repair or
/// auto-bid details.
/// </summary>
[System.SerializableAttribute()]

[System.Xml.Serialization.XmlTypeAttribute(TypeName="Bid")]

public class Bid {
    
    /// <summary>
    /// Written as the Index attribute; null omits it.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Index;
    
    /// <summary>
    /// Written only when __RankSpecified is true; the Rank setter raises it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Rank", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __Rank;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __RankSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="BidID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __BidID;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Bidder), ElementName="Bidder", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Bidder __Bidder;
    
    [System.Xml.Serialization.XmlElementAttribute(ElementName="DateOfBid", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __DateOfBid;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __DateOfBidSpecified;
    
    /// <summary>
    /// Declares only the element name, so the XmlElement defaults apply for form and nullability.
    /// It is separate from the package-level BidBindingEndDate.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="BidBindingEndDate")]
    public System.DateTime __BidBindingEndDate;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __BidBindingEndDateSpecified;
    
    /// <summary>
    /// BidValue, NetBidValue and GrossBidValue all use the BidValue type but are separate elements
    /// with separate objects.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidValue), ElementName="BidValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidValue __BidValue;
    
    /// <summary>
    /// Public lowercase fields carry the mapping here; NetBidValue and GrossBidValue below are the
    /// XmlIgnore wrappers.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NetBidValue")]
    public BidValue netBidValue;
    
    [System.Xml.Serialization.XmlElementAttribute("GrossBidValue")]
    public BidValue grossBidValue;
    
    /// <summary>
    /// Has no Specified companion or property; null is the no-value state, and the field is set
    /// directly.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("VatRate")]
    public System.Nullable<decimal> vatRate;
    
    /// <summary>
    /// Same as vatRate: a nullable field set directly, with null as the unset state.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("IsForeignBid")]
    public System.Nullable<bool> isForeignBid;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidDocument), ElementName="BidDocument", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidDocument __BidDocument;
    
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidDocumentForOwner), ElementName="BidDocumentForOwner", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidDocumentForOwner __BidDocumentForOwner;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Index {
        get {
            return this.__Index;
        }
        set {
            this.__Index = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int Rank {
        get {
            return this.__Rank;
        }
        set {
            this.__Rank = value;
            this.__RankSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string BidID {
        get {
            return this.__BidID;
        }
        set {
            this.__BidID = value;
        }
    }
    
    /// <summary>
    /// Lazy; reading it adds a Bidder element to this bid.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime DateOfBid {
        get {
            return this.__DateOfBid;
        }
        set {
            this.__DateOfBid = value;
            this.__DateOfBidSpecified = true;
        }
    }

    /// <summary>
    /// UTC view of __DateOfBid. With the host at UTC+1, setting 08:00 UTC stores 09:00 local; the
    /// setter raises __DateOfBidSpecified.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime DateOfBidUtc {
        get {
            return this.__DateOfBid.ToUniversalTime();
        }
        set {
            this.__DateOfBid = value.ToLocalTime();
            this.__DateOfBidSpecified = true;
        }
    }
    
    /// <summary>
    /// No UTC counterpart is defined for this date; callers convert themselves.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime BidBindingEndDate {
        get {
            return this.__BidBindingEndDate;
        }
        set {
            this.__BidBindingEndDate = value;
            this.__BidBindingEndDateSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Lazy; reading it adds a NetBidValue element, and GrossBidValue below works the same way.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public BidValue NetBidValue {
        get {
            if ((this.netBidValue == null)) {
                this.netBidValue = new BidValue();
            }
            return this.netBidValue;
        }
        set {
            this.netBidValue = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public BidValue GrossBidValue {
        get {
            if ((this.grossBidValue == null)) {
                this.grossBidValue = new BidValue();
            }
            return this.grossBidValue;
        }
        set {
            this.grossBidValue = value;
        }
    }
    
    /// <summary>
    /// Lazy; reading it adds a BidDocument element, and BidDocumentForOwner below works the same
    /// way.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Private backing fields for the later bid members; their mapping sits on the properties.
    /// </summary>
    private int numberOfRepairDays;

    private bool numberOfRepairDaysSpecified;

    private bool isAutoBid;

    private bool isAutoBidSpecified;

    /// <summary>
    /// The setter raises NumberOfRepairDaysSpecified through the property, so an assigned 0 is
    /// written while an untouched value is not.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public int NumberOfRepairDays {
        get {
            return this.numberOfRepairDays;
        }
        set {
            this.numberOfRepairDays = value;
            this.NumberOfRepairDaysSpecified = true;
        }
    }
    
    /// <summary>
    /// Public so callers can drop the element again by setting false.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NumberOfRepairDaysSpecified {
        get {
            return this.numberOfRepairDaysSpecified;
        }
        set {
            this.numberOfRepairDaysSpecified = value;
        }
    }
    
    /// <summary>
    /// Written only after a set or after being read from XML; setting false still writes it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public bool IsAutoBid {
        get {
            return this.isAutoBid;
        }
        set {
            this.isAutoBid = value;
            this.isAutoBidSpecified = true;
        }
    }
    
    /// <summary>
    /// Clearing this removes IsAutoBid from the output without changing the stored bool.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsAutoBidSpecified {
        get {
            return this.isAutoBidSpecified;
        }
        set {
            this.isAutoBidSpecified = value;
        }
    }
}
}
