/*
 * Maps one VehiclePackage element for XmlSerializer. It has an Index attribute, a run of scalar
 * child elements describing the package and its output, a SingleBids child, and a set of optional
 * child objects that carry boolean bodies and attributes. The double-underscore public fields hold
 * both the mapping and the data. Each public property is marked XmlIgnore and forwards to its
 * field; value-type setters also raise a Specified flag, and object getters create the child on
 * first read. XmlSerializer builds instances through the constructor, so the Format default it
 * assigns also applies to deserialized packages.
 */
namespace AlneTia.Data.Exchange.RequestBidPage
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackage")]
    public class VehiclePackage {
        
        /// <summary>
        /// Written as an attribute of the VehiclePackage element rather than as a child element,
        /// and omitted while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;
        
        /// <summary>
        /// This is the only string element in the class with IsNullable true. A null value is still
        /// written, as an empty AlneTiaPackageID element carrying xsi:nil, so the receiver always
        /// sees it. The other string elements are simply left out when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaPackageID", IsNullable=true, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AlneTiaPackageID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalPackageID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FileNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FileNumber;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LanguageCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LanguageCode;
        
        /// <summary>
        /// An int field cannot be null, so whether it appears in the XML depends only on the paired
        /// flag that follows, not on its value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="QuantityOfIndicatedBids", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __QuantityOfIndicatedBids;

        /// <summary>
        /// XmlSerializer finds this flag by appending Specified to the field name. It writes
        /// QuantityOfIndicatedBids only while the flag is true, and sets the flag to true when the
        /// element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QuantityOfIndicatedBidsSpecified;

        /// <summary>
        /// Starts as PDF because the constructor assigns it, so it is written unless a caller sets
        /// it to null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Format", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Format;
        
        /// <summary>
        /// While __MultiPageDocumentSpecified is false the element is skipped whatever this field
        /// holds. Assigning the field directly to true therefore writes nothing; the property
        /// setter raises the flag as well.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MultiPageDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MultiPageDocument;

        /// <summary>
        /// Flag for MultiPageDocument, found by name; it is also set to true on read when the
        /// element was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MultiPageDocumentSpecified;

        /// <summary>
        /// Follows the same field-plus-flag pattern; the ForceRefresh property setter keeps the two
        /// in step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ForceRefresh", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ForceRefresh;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ForceRefreshSpecified;

        /// <summary>
        /// Integer report kind, written only while __KindOfReportSpecified is true; the code puts
        /// no range on it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="KindOfReport", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __KindOfReport;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __KindOfReportSpecified;

        /// <summary>
        /// Holds the SingleBids child. A null field means no SingleBids element is written, but
        /// reading the SingleBids property replaces null with an empty instance.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SingleBids), ElementName="SingleBids", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SingleBids __SingleBids;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Region", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Region;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TargetFile", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TargetFile;
        
        /// <summary>
        /// Each object-valued element from here on is written only when its field is non-null.
        /// Their property getters store a new instance on first read, so merely reading one adds
        /// that element to the output. For createBidsDocument, createBidDocuments and
        /// createBillDocument the new instance already has secure set, so it is written with secure
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(createBidsDocument), ElementName="createBidsDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public createBidsDocument __createBidsDocument;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(createBidDocuments), ElementName="createBidDocuments", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public createBidDocuments __createBidDocuments;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(createBillDocument), ElementName="createBillDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public createBillDocument __createBillDocument;
        
        /// <summary>
        /// Boolean flag element; like the other value-type elements, it is written only while its
        /// Specified companion is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="requestBidsBeforeBidBindingEndDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __requestBidsBeforeBidBindingEndDate;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __requestBidsBeforeBidBindingEndDateSpecified;

        /// <summary>
        /// Same pattern as the preceding flag, controlled by __closeSalvageValueInquirySpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="closeSalvageValueInquiry", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __closeSalvageValueInquiry;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __closeSalvageValueInquirySpecified;

        /// <summary>
        /// An ObjectCancel created by its getter has neither Reason nor Value specified, so it is
        /// written as an empty ObjectCancel element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ObjectCancel), ElementName="ObjectCancel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ObjectCancel __ObjectCancel;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(requestCoverLetter), ElementName="requestCoverLetter", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public requestCoverLetter __requestCoverLetter;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(createBidDocumentsForOwner), ElementName="createBidDocumentsForOwner", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public createBidDocumentsForOwner __createBidDocumentsForOwner;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(requestAnonymousBidsDocumentPage), ElementName="requestAnonymousBidsDocumentPage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public requestAnonymousBidsDocumentPage __requestAnonymousBidsDocumentPage;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(requestForeignBidPage), ElementName="requestForeignBidPage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public requestForeignBidPage __requestForeignBidPage;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(requestFleetOfferPage), ElementName="requestFleetOfferPage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public requestFleetOfferPage __requestFleetOfferPage;

        /// <summary>
        /// Each property below is XmlIgnore, so values reach the XML only through the fields above.
        /// Reading or writing through a property or its field touches the same storage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Index
        {
            get
            {
                return this.__Index;
            }
            set
            {
                this.__Index = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AlneTiaPackageID
        {
            get
            {
                return this.__AlneTiaPackageID;
            }
            set
            {
                this.__AlneTiaPackageID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocalPackageID
        {
            get
            {
                return this.__LocalPackageID;
            }
            set
            {
                this.__LocalPackageID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FileNumber
        {
            get
            {
                return this.__FileNumber;
            }
            set
            {
                this.__FileNumber = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LanguageCode
        {
            get
            {
                return this.__LanguageCode;
            }
            set
            {
                this.__LanguageCode = value;
            }
        }

        /// <summary>
        /// Assigning through the property, even 0, raises the Specified flag so the element is
        /// written. To remove it again, __QuantityOfIndicatedBidsSpecified must be cleared
        /// directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int QuantityOfIndicatedBids {
            get {
                return this.__QuantityOfIndicatedBids;
            }
            set {
                this.__QuantityOfIndicatedBids = value;
                this.__QuantityOfIndicatedBidsSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Format
        {
            get
            {
                return this.__Format;
            }
            set
            {
                this.__Format = value;
            }
        }

        /// <summary>
        /// Setting false here still produces a MultiPageDocument element containing false, because
        /// the setter raises the flag regardless of the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultiPageDocument {
            get {
                return this.__MultiPageDocument;
            }
            set {
                this.__MultiPageDocument = value;
                this.__MultiPageDocumentSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForceRefresh {
            get {
                return this.__ForceRefresh;
            }
            set {
                this.__ForceRefresh = value;
                this.__ForceRefreshSpecified = true;
            }
        }

        /// <summary>
        /// For example, assigning KindOfReport = 0 writes a KindOfReport element containing 0. A
        /// fresh package holding the same 0 in the field writes none.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int KindOfReport {
            get {
                return this.__KindOfReport;
            }
            set {
                this.__KindOfReport = value;
                this.__KindOfReportSpecified = true;
            }
        }

        /// <summary>
        /// The first read stores an empty SingleBids, so callers can go straight to its tillRank or
        /// collection. The stored object then appears as a SingleBids element even if left empty.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SingleBids SingleBids
        {
            get
            {
                if (this.__SingleBids == null)
                {
                    this.__SingleBids = new SingleBids();
                }
                return this.__SingleBids;
            }
            set
            {
                this.__SingleBids = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Region
        {
            get
            {
                return this.__Region;
            }
            set
            {
                this.__Region = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TargetFile
        {
            get
            {
                return this.__TargetFile;
            }
            set
            {
                this.__TargetFile = value;
            }
        }

        /// <summary>
        /// A new createBidsDocument has secure already set by its constructor. After only a read,
        /// this yields a createBidsDocument element with secure true and no text; assign null to
        /// drop it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public createBidsDocument createBidsDocument
        {
            get
            {
                if (this.__createBidsDocument == null)
                {
                    this.__createBidsDocument = new createBidsDocument();
                }
                return this.__createBidsDocument;
            }
            set
            {
                this.__createBidsDocument = value;
            }
        }

        /// <summary>
        /// Same lazy creation as createBidsDocument; the new createBidDocuments also comes with
        /// secure true from its constructor.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public createBidDocuments createBidDocuments
        {
            get
            {
                if (this.__createBidDocuments == null)
                {
                    this.__createBidDocuments = new createBidDocuments();
                }
                return this.__createBidDocuments;
            }
            set
            {
                this.__createBidDocuments = value;
            }
        }

        /// <summary>
        /// Lazily creates the createBillDocument; because of its constructor, a read alone is
        /// enough to emit the element with secure true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public createBillDocument createBillDocument
        {
            get
            {
                if (this.__createBillDocument == null)
                {
                    this.__createBillDocument = new createBillDocument();
                }
                return this.__createBillDocument;
            }
            set
            {
                this.__createBillDocument = value;
            }
        }

        /// <summary>
        /// The setter raises the Specified flag for any value, so setting false writes the element
        /// explicitly rather than omitting it.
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
        /// Creates an ObjectCancel on first read; fill in Reason or Value afterwards, or the
        /// element goes out empty.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ObjectCancel ObjectCancel
        {
            get
            {
                if (this.__ObjectCancel == null)
                {
                    this.__ObjectCancel = new ObjectCancel();
                }
                return this.__ObjectCancel;
            }
            set
            {
                this.__ObjectCancel = value;
            }
        }

        /// <summary>
        /// A new requestCoverLetter has no insurance and secure unspecified, so after a read alone
        /// it is written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public requestCoverLetter requestCoverLetter
        {
            get
            {
                if (this.__requestCoverLetter == null)
                {
                    this.__requestCoverLetter = new requestCoverLetter();
                }
                return this.__requestCoverLetter;
            }
            set
            {
                this.__requestCoverLetter = value;
            }
        }

        /// <summary>
        /// The created createBidDocumentsForOwner has neither secure nor forRank specified, unlike
        /// the three create types whose constructors set secure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public createBidDocumentsForOwner createBidDocumentsForOwner
        {
            get
            {
                if (this.__createBidDocumentsForOwner == null)
                {
                    this.__createBidDocumentsForOwner = new createBidDocumentsForOwner();
                }
                return this.__createBidDocumentsForOwner;
            }
            set
            {
                this.__createBidDocumentsForOwner = value;
            }
        }

        /// <summary>
        /// On first read an empty requestAnonymousBidsDocumentPage is stored, with secure, Owner,
        /// Buyer and Value all unspecified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public requestAnonymousBidsDocumentPage requestAnonymousBidsDocumentPage
        {
            get
            {
                if (this.__requestAnonymousBidsDocumentPage == null)
                {
                    this.__requestAnonymousBidsDocumentPage = new requestAnonymousBidsDocumentPage();
                }
                return this.__requestAnonymousBidsDocumentPage;
            }
            set
            {
                this.__requestAnonymousBidsDocumentPage = value;
            }
        }

        /// <summary>
        /// Lazily created like the others; a new requestForeignBidPage has no constructor defaults.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public requestForeignBidPage requestForeignBidPage
        {
            get
            {
                if (this.__requestForeignBidPage == null)
                {
                    this.__requestForeignBidPage = new requestForeignBidPage();
                }
                return this.__requestForeignBidPage;
            }
            set
            {
                this.__requestForeignBidPage = value;
            }
        }

        /// <summary>
        /// Same lazy pattern: reading creates and keeps a requestFleetOfferPage, which then takes
        /// part in serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public requestFleetOfferPage requestFleetOfferPage
        {
            get
            {
                if (this.__requestFleetOfferPage == null)
                {
                    this.__requestFleetOfferPage = new requestFleetOfferPage();
                }
                return this.__requestFleetOfferPage;
            }
            set
            {
                this.__requestFleetOfferPage = value;
            }
        }

        /// <summary>
        /// XmlSerializer requires and calls this parameterless constructor when reading. Format is
        /// therefore PDF before the XML is applied, and stays PDF if the message has no Format
        /// element. Format has no Specified flag, so the assignment has no other effect.
        /// </summary>
        public VehiclePackage() {
            this.Format = "PDF";
        }
    }
}
