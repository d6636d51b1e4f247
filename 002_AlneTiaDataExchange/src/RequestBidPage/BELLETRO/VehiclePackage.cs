/*
 * Maps a vehicle package request and its optional sub-elements onto XML for XmlSerializer. Most of
 * the mapping sits on public double-underscore fields, while the same-named properties are
 * XmlIgnore, so the serializer reads and writes fields and callers use properties; the boolean
 * text content of the option classes is the exception, mapped on their Value property. Value-type
 * members have a companion Specified flag that decides whether they are written, and every such
 * setter raises it. Getters for child objects create and keep an empty instance on first read.
 * Constructor defaults also apply to deserialized instances, because the serializer runs the
 * constructor first.
 */
namespace AlneTia.Data.Exchange.RequestBidPage.BELLETRO
{
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute",
        Justification = "Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule",
        Justification = "Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [XmlType(TypeName = "VehiclePackage")]
    public class VehiclePackage
    {
    /// <remarks/>
    [XmlAttribute(AttributeName = "Index", DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __Index;

    /// <remarks/>
    [XmlElement(ElementName = "AlneTiaPackageID", IsNullable = true, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __AlneTiaPackageID;

    /// <remarks/>
    [XmlElement(ElementName = "LocalPackageID", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __LocalPackageID;

    /// <remarks/>
    [XmlElement(ElementName = "FileNumber", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __FileNumber;

    /// <remarks/>
    [XmlElement(ElementName = "LanguageCode", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __LanguageCode;

    /// <remarks/>
    [XmlElement(ElementName = "QuantityOfIndicatedBids", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "int")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public int __QuantityOfIndicatedBids;

    /// <remarks/>
    [XmlIgnore]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __QuantityOfIndicatedBidsSpecified;

    /// <remarks/>
    [XmlElement(ElementName = "Format", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __Format;

    /// <remarks/>
    [XmlElement(ElementName = "MultiPageDocument", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "boolean")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __MultiPageDocument;

    /// <remarks/>
    [XmlIgnore]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __MultiPageDocumentSpecified;

    /// <remarks/>
    [XmlElement(ElementName = "ForceRefresh", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "boolean")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __ForceRefresh;

    /// <remarks/>
    [XmlIgnore]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __ForceRefreshSpecified;

    /// <remarks/>
    [XmlElement(ElementName = "KindOfReport", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "int")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public int __KindOfReport;

    /// <remarks/>
    [XmlIgnore]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __KindOfReportSpecified;

    /// <remarks/>
    [XmlElement(Type = typeof(SingleBids), ElementName = "SingleBids", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public SingleBids __SingleBids;

    /// <remarks/>
    [XmlElement(ElementName = "Region", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __Region;

    /// <remarks/>
    [XmlElement(ElementName = "TargetFile", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public string __TargetFile;

    /// <remarks/>
    [XmlElement(Type = typeof(createBidsDocument), ElementName = "createBidsDocument", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public createBidsDocument __createBidsDocument;

    /// <remarks/>
    [XmlElement(Type = typeof(createBidDocuments), ElementName = "createBidDocuments", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public createBidDocuments __createBidDocuments;

    /// <remarks/>
    [XmlElement(Type = typeof(createBillDocument), ElementName = "createBillDocument", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public createBillDocument __createBillDocument;

    /// <remarks/>
    [XmlElement(ElementName = "requestBidsBeforeBidBindingEndDate", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "boolean")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __requestBidsBeforeBidBindingEndDate;

    /// <remarks/>
    [XmlIgnore]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __requestBidsBeforeBidBindingEndDateSpecified;

    /// <remarks/>
    [XmlElement(ElementName = "closeSalvageValueInquiry", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "boolean")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __closeSalvageValueInquiry;

    /// <remarks/>
    [XmlIgnore]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public bool __closeSalvageValueInquirySpecified;

    /// <remarks/>
    [XmlElement(Type = typeof(ObjectCancel), ElementName = "ObjectCancel", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public ObjectCancel __ObjectCancel;

    /// <remarks/>
    [XmlElement(Type = typeof(requestCoverLetter), ElementName = "requestCoverLetter", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public requestCoverLetter __requestCoverLetter;

    /// <remarks/>
    [XmlElement(Type = typeof(createBidDocumentsForOwner), ElementName = "createBidDocumentsForOwner", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public createBidDocumentsForOwner __createBidDocumentsForOwner;

    /// <remarks/>
    [XmlElement(Type = typeof(requestAnonymousBidsDocumentPage), ElementName = "requestAnonymousBidsDocumentPage", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public requestAnonymousBidsDocumentPage __requestAnonymousBidsDocumentPage;

    /// <remarks/>
    [XmlElement(Type = typeof(requestForeignBidPage), ElementName = "requestForeignBidPage", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public requestForeignBidPage __requestForeignBidPage;

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string Index {
      // Index is written as an attribute of the VehiclePackage element rather than as a child
      // element. The serializer reaches it through __Index, because this property is XmlIgnore.
      get {
        return this.__Index;
      }
      set {
        // There is no Specified flag for Index. A null string is what keeps the attribute out of
        // the output, and any non-null value writes it.
        this.__Index = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string AlneTiaPackageID {
      get {
        // This is the only element of VehiclePackage mapped with IsNullable true. A null value is
        // therefore written as an AlneTiaPackageID element marked xsi:nil instead of being left
        // out.
        return this.__AlneTiaPackageID;
      }
      set {
        // Setting null here still produces the element in the XML. Code reading that XML must
        // expect a nil entry rather than a missing one.
        this.__AlneTiaPackageID = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string LocalPackageID {
      get {
        // LocalPackageID is mapped with IsNullable false, so a null value drops the element
        // entirely. This differs from AlneTiaPackageID above.
        return this.__LocalPackageID;
      }
      set {
        // The value is stored without trimming or checking; whatever string is held at
        // serialization time is what gets written.
        this.__LocalPackageID = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string FileNumber {
      get {
        // Neither the getter nor the setter checks the value. A null FileNumber leaves its element
        // out of the serialized package.
        return this.__FileNumber;
      }
      set {
        // Writes the backing field directly; reference-typed members like this one need no
        // Specified flag, because null already means absent.
        this.__FileNumber = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string LanguageCode {
      get {
        // Returns "DE" on a new package, because the constructor assigns it. A deserialized
        // package keeps that value when its XML has no LanguageCode element.
        return this.__LanguageCode;
      }
      set {
        // Since the constructor always fills LanguageCode, assigning null is the only way to keep
        // the element out of the output.
        this.__LanguageCode = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public int QuantityOfIndicatedBids {
      get {
        // Returns 0 when never set. That cannot be told apart from an explicit 0 without checking
        // __QuantityOfIndicatedBidsSpecified.
        return this.__QuantityOfIndicatedBids;
      }
      set {
        this.__QuantityOfIndicatedBids = value;
        // Raising the flag is what makes the serializer emit the element. A fresh package has no
        // QuantityOfIndicatedBids element, while setting the property to 0 writes
        // <QuantityOfIndicatedBids>0</QuantityOfIndicatedBids>. Writing __QuantityOfIndicatedBids
        // directly skips this step, so the value stays out of the XML.
        this.__QuantityOfIndicatedBidsSpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string Format {
      get {
        // Preset to "PDF" by the constructor, so a Format element appears unless a caller assigns
        // null.
        return this.__Format;
      }
      set {
        // No list of accepted formats is enforced; any string is stored and serialized as is.
        this.__Format = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public bool MultiPageDocument {
      get {
        // Reads true on a new package, because the constructor assigns it through the setter
        // below.
        return this.__MultiPageDocument;
      }
      set {
        this.__MultiPageDocument = value;
        // The constructor goes through this setter, so the flag is already true on every new
        // package. As a result, <MultiPageDocument>true</MultiPageDocument> is written unless
        // __MultiPageDocumentSpecified is cleared afterwards.
        this.__MultiPageDocumentSpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public bool ForceRefresh {
      get {
        // A false result can come from the constructor default or from a false read out of the
        // XML; in both cases the flag is raised.
        return this.__ForceRefresh;
      }
      set {
        this.__ForceRefresh = value;
        // Even the constructor's false assignment raises this flag, so a fresh package serializes
        // <ForceRefresh>false</ForceRefresh> rather than omitting the element. To leave it out, a
        // caller has to set __ForceRefreshSpecified back to false after construction.
        this.__ForceRefreshSpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public int KindOfReport {
      get {
        // Nothing presets this value, so KindOfReport reads 0 and stays out of the XML until
        // something is assigned.
        return this.__KindOfReport;
      }
      set {
        this.__KindOfReport = value;
        // Once raised, this flag cannot be lowered through any property. Only writing
        // __KindOfReportSpecified = false removes the element again.
        this.__KindOfReportSpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public SingleBids SingleBids {
      get {
        // Lazy creation: the first read stores a new, empty SingleBids instance in the serialized
        // field.
        if ((this.__SingleBids == null)) {
          this.__SingleBids = new SingleBids();
        }
        // __SingleBids is now non-null, so merely reading this property makes a SingleBids element
        // appear in the output. Code that only wants to test for bids should check __SingleBids
        // for null instead.
        return this.__SingleBids;
      }
      set {
        // Assigning null removes the element again, because a null under IsNullable false is left
        // out. The next read recreates an empty instance.
        this.__SingleBids = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string Region {
      get {
        // Plain pass-through to the field. A null Region leaves its element out.
        return this.__Region;
      }
      set {
        // No check is made on the value before it is stored.
        this.__Region = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public string TargetFile {
      get {
        // Plain pass-through. Like Region, a null TargetFile omits the element, and a non-null
        // value is written unchanged.
        return this.__TargetFile;
      }
      set {
        // Stores the reference directly; there is no flag to maintain for strings.
        this.__TargetFile = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public createBidsDocument createBidsDocument {
      get {
        // Created on first read. The new instance already has secure set to true by its own
        // constructor.
        if ((this.__createBidsDocument == null)) {
          this.__createBidsDocument = new createBidsDocument();
        }
        // Reading this property alone therefore adds a createBidsDocument element carrying
        // secure="true" to the serialized package.
        return this.__createBidsDocument;
      }
      set {
        // Null removes the element. A replacement instance is used as given, keeping whatever
        // secure state it carries.
        this.__createBidsDocument = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public createBidDocuments createBidDocuments {
      get {
        // Same lazy pattern as createBidsDocument: the first read stores a new instance whose
        // constructor has already raised secure.
        if ((this.__createBidDocuments == null)) {
          this.__createBidDocuments = new createBidDocuments();
        }
        // The stored instance itself is returned, so changes made through the returned reference
        // land in the serialized package.
        return this.__createBidDocuments;
      }
      set {
        // Assigning null here drops the createBidDocuments element until the next read recreates
        // it.
        this.__createBidDocuments = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public createBillDocument createBillDocument {
      get {
        // Lazily created with secure preset to true, so merely reading the property puts a
        // createBillDocument element with secure="true" into the XML.
        if ((this.__createBillDocument == null)) {
          this.__createBillDocument = new createBillDocument();
        }
        // Later reads return the same instance; no second object is ever created while the field
        // is non-null.
        return this.__createBillDocument;
      }
      set {
        // A caller-supplied instance replaces the cached one without any merging of flags.
        this.__createBillDocument = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public bool requestBidsBeforeBidBindingEndDate {
      get {
        // Reads false until assigned. Even then, the false value is only written to XML once the
        // Specified flag has been raised.
        return this.__requestBidsBeforeBidBindingEndDate;
      }
      set {
        this.__requestBidsBeforeBidBindingEndDate = value;
        // Any assignment, true or false, raises the flag and so writes the element. A new package
        // has no such element, because the constructor leaves this member alone.
        this.__requestBidsBeforeBidBindingEndDateSpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public bool closeSalvageValueInquiry {
      get {
        // Same default of false; no element is written until the setter runs.
        return this.__closeSalvageValueInquiry;
      }
      set {
        this.__closeSalvageValueInquiry = value;
        // Unlike ForceRefresh, this flag starts lowered, so <closeSalvageValueInquiry> appears
        // only after an explicit assignment.
        this.__closeSalvageValueInquirySpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public ObjectCancel ObjectCancel {
      get {
        // ObjectCancel has no constructor, so the instance created here carries no preset values:
        // Reason is null, and this type has no secure attribute at all.
        if ((this.__ObjectCancel == null)) {
          this.__ObjectCancel = new ObjectCancel();
        }
        // Reading still attaches the empty ObjectCancel to the package, so it is serialized as an
        // element even when neither a reason nor a value was set.
        return this.__ObjectCancel;
      }
      set {
        // Setting null detaches the cancel element from the output.
        this.__ObjectCancel = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public requestCoverLetter requestCoverLetter {
      get {
        // The new requestCoverLetter has no constructor defaults, so both secure and
        // __secureSpecified are false. Unlike the three create options above, it is written
        // without a secure attribute until secure is assigned.
        if ((this.__requestCoverLetter == null)) {
          this.__requestCoverLetter = new requestCoverLetter();
        }
        // Returns the cached instance so attribute changes persist across reads.
        return this.__requestCoverLetter;
      }
      set {
        // A null assignment drops the element, and the next read creates a fresh, empty instance.
        this.__requestCoverLetter = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public createBidDocumentsForOwner createBidDocumentsForOwner {
      get {
        // Created with secure and forRank both unflagged, so a read adds only the bare element.
        // Its attributes come only from later assignments.
        if ((this.__createBidDocumentsForOwner == null)) {
          this.__createBidDocumentsForOwner = new createBidDocumentsForOwner();
        }
        // The same object is returned on every read while the field is non-null.
        return this.__createBidDocumentsForOwner;
      }
      set {
        // Null removes the element; a supplied instance is serialized with whatever flags it
        // already has.
        this.__createBidDocumentsForOwner = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public requestAnonymousBidsDocumentPage requestAnonymousBidsDocumentPage {
      get {
        // As with the other option getters, the first read creates and keeps an instance. Owner,
        // Buyer and secure all start false with their flags lowered.
        if ((this.__requestAnonymousBidsDocumentPage == null)) {
          this.__requestAnonymousBidsDocumentPage = new requestAnonymousBidsDocumentPage();
        }
        // Merely reading therefore emits an element with no attributes.
        return this.__requestAnonymousBidsDocumentPage;
      }
      set {
        // Assigning null removes the element from the output.
        this.__requestAnonymousBidsDocumentPage = value;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
    public requestForeignBidPage requestForeignBidPage {
      get {
        // Lazy creation again. A new requestForeignBidPage carries no secure attribute until
        // secure is assigned, unlike the three create options with constructor defaults.
        if ((this.__requestForeignBidPage == null)) {
          this.__requestForeignBidPage = new requestForeignBidPage();
        }
        // Returns the stored instance, so its state is shared with the serialized package.
        return this.__requestForeignBidPage;
      }
      set {
        // Null here leaves the requestForeignBidPage element out.
        this.__requestForeignBidPage = value;
      }
    }

    /// <summary>
    /// The serializer also runs this constructor before reading, so each default below survives in
    /// a deserialized package whose XML lacks the matching element.
    /// </summary>
    public VehiclePackage()
      : base() {
        // This and Format go through plain setters, so only their values change and no Specified
        // flag is involved.
        this.LanguageCode = "DE";
        // A caller wanting a different format must overwrite this after construction.
        this.Format = "PDF";
        // Going through the setter raises __MultiPageDocumentSpecified as well as the value, so
        // the element is written by default.
        this.MultiPageDocument = true;
        // Assigning false here is not a no-op: it raises __ForceRefreshSpecified, so ForceRefresh
        // is written as false by default.
        this.ForceRefresh = false;
    }
  }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SingleBids")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class SingleBids
    {
        /// <remarks/>
        [XmlElement(ElementName="tillRank", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __tillRank;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __tillRankSpecified;
        
        /// <remarks/>
        [XmlElement(Type=typeof(SingleBid), ElementName="SingleBid", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SingleBidCollection __SingleBidCollection;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public int tillRank {
            // Returns 0 until assigned. tillRank is a child element of SingleBids, not an
            // attribute.
            get {
                return this.__tillRank;
            }
            set {
                this.__tillRank = value;
                // Raising the flag lets tillRank reach the XML. A lazily created SingleBids has it
                // lowered, so an empty <SingleBids> element is written without tillRank.
                this.__tillRankSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public SingleBidCollection SingleBidCollection {
            get {
                // Creates the collection on first read, so callers can add bids without a null
                // check.
                if ((this.__SingleBidCollection == null)) {
                    this.__SingleBidCollection = new SingleBidCollection();
                }
                // Each item of the collection is written as its own SingleBid element directly
                // inside SingleBids, with no wrapping list element, because the field is mapped
                // with XmlElement rather than XmlArray.
                return this.__SingleBidCollection;
            }
            set {
                // Null removes every SingleBid element, and an empty collection also produces
                // none.
                this.__SingleBidCollection = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SingleBid")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    public class SingleBid
    {
        /// <remarks/>
        [XmlElement(ElementName="BidderID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __BidderID;
        
        /// <remarks/>
        [XmlElement(ElementName="BidID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __BidID;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public string BidderID {
            get {
                // BidderID is a child element of SingleBid. A null value leaves it out, because
                // IsNullable is false.
                return this.__BidderID;
            }
            set {
                // Stored without checks; nothing ties this to BidID.
                this.__BidderID = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public string BidID {
            get {
                // Also a child element mapped with IsNullable false, so null means absent.
                return this.__BidID;
            }
            set {
                // The two identifiers are stored and serialized independently of each other.
                this.__BidID = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidsDocument")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class createBidsDocument
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="secure", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secure;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        public createBidsDocument() {
            // Assigned through the property so that __secureSpecified is raised too. This puts
            // secure="true" on every new createBidsDocument, including those the serializer builds
            // while reading XML that lacks the attribute.
            this.secure = true;
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool secure {
            // Returns true on a new instance because of the constructor.
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                // The flag decides whether the secure attribute is written. Any assignment, true
                // or false, raises it, so secure="false" is written explicitly rather than
                // omitted.
                this.__secureSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool Value {
            // Unlike the other members, the XML mapping sits on this property, not on __Value. The
            // element's boolean text content is written from and read into Value.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // The serializer assigns through this setter while reading, so ValueSpecified is
                // also raised by deserialized text, not only by code that assigns Value.
                this.ValueSpecified = true;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidDocuments")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class createBidDocuments
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="secure", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secure;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        public createBidDocuments() {
            // Same default as createBidsDocument: secure starts true with its flag raised, for new
            // and deserialized instances alike.
            this.secure = true;
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool secure {
            // Reads true unless something assigned false.
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                // Removing the attribute from the output needs __secureSpecified set back to
                // false; assigning false still writes secure="false".
                this.__secureSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public bool Value {
            // Boolean text content of the createBidDocuments element, mapped on the property
            // rather than on __Value.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // Setting Value, whether by code or by the serializer, records it in
                // ValueSpecified. Writing __Value directly leaves the flag unchanged.
                this.ValueSpecified = true;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBillDocument")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class createBillDocument
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="secure", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secure;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        public createBillDocument() {
            // A third constructor with the same preset: secure is true and flagged, so a
            // createBillDocument read lazily from VehiclePackage already carries secure="true".
            this.secure = true;
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool secure {
            // Getter mirrors the other create options; true after construction.
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                // Raises the flag on every assignment, so the attribute stays in the output from
                // construction onward unless the field flag is cleared.
                this.__secureSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public bool Value {
            // Text content of the createBillDocument element, mapped here with DataType boolean.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // ValueSpecified records the assignment; direct writes to __Value bypass it.
                this.ValueSpecified = true;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectCancel")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ObjectCancel
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="Reason")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Reason;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public string Reason {
            // Reason is an attribute with neither a Specified flag nor a DataType; a null Reason
            // leaves the attribute out.
            get {
                return this.__Reason;
            }
            set {
                // The value is stored as given, with no allowed set of reasons checked here.
                this.__Reason = value;
            }
        }
        
        /// <remarks/>
        [XmlText()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public bool Value {
            // The text content is mapped with XmlText but no DataType, so the serializer takes the
            // boolean mapping from the property type. This matches the DataType the sibling
            // classes state explicitly.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // ObjectCancel has no secure attribute, so Reason and the flagged text value are
                // its only state.
                this.ValueSpecified = true;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="requestCoverLetter")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    public class requestCoverLetter
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="insurance", DataType="string")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __insurance;
        
        /// <remarks/>
        [XmlAttribute(AttributeName="secure", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secure;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public string insurance {
            // insurance is a string attribute with no Specified flag; it appears in the XML
            // exactly when it is non-null.
            get {
                return this.__insurance;
            }
            set {
                // Stored unchanged; no check is made on the content.
                this.__insurance = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool secure {
            // Starts false with __secureSpecified lowered, because requestCoverLetter has no
            // constructor. No secure attribute is written until this setter runs.
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                // After the first assignment, the attribute is always written, even as
                // secure="false".
                this.__secureSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public bool Value {
            // Boolean text content of requestCoverLetter, read and written through this property.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // Raised by both code assignments and deserialization, as in the other option
                // classes.
                this.ValueSpecified = true;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidDocumentsForOwner")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    public class createBidDocumentsForOwner
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="secure", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secure;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <remarks/>
        [XmlAttribute(AttributeName="forRank", DataType="int")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __forRank;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __forRankSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool secure {
            // No constructor presets secure here, so reads return false with the flag lowered
            // until assigned.
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                // The first assignment makes secure a written attribute from then on.
                this.__secureSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public int forRank {
            // forRank is an int attribute. Its unassigned value is 0, and it is only written once
            // the setter raises __forRankSpecified.
            get {
                return this.__forRank;
            }
            set {
                this.__forRank = value;
                // Example: forRank = 2 writes forRank="2", and forRank = 0 writes forRank="0".
                // Never assigning it leaves the attribute out entirely, and no range check rejects
                // negative ranks.
                this.__forRankSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public bool Value {
            // Boolean text content of createBidDocumentsForOwner, mapped on this property.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // Marks the text as set; __Value written directly does not.
                this.ValueSpecified = true;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="requestAnonymousBidsDocumentPage")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    public class requestAnonymousBidsDocumentPage
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="secure", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secure;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <remarks/>
        [XmlAttribute(AttributeName="Owner", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __Owner;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __OwnerSpecified;
        
        /// <remarks/>
        [XmlAttribute(AttributeName="Buyer", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __Buyer;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __BuyerSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool secure {
            // secure, Owner and Buyer are three independent attributes, each with its own flag,
            // and none of them is preset.
            get {
                return this.__secure;
            }
            set {
                // Assigning any value raises __secureSpecified, so secure is written from then on.
                this.__secure = value;
                this.__secureSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool Owner {
            // Returns false until assigned or read from an Owner attribute.
            get {
                return this.__Owner;
            }
            set {
                this.__Owner = value;
                // Owner and Buyer can both be raised at once; nothing here makes them exclusive.
                this.__OwnerSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool Buyer {
            // Same default as Owner: false, with no attribute written.
            get {
                return this.__Buyer;
            }
            set {
                this.__Buyer = value;
                // Assigning Buyer = false still writes Buyer="false", because the flag is raised
                // regardless of the value.
                this.__BuyerSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public bool Value {
            // Boolean text content of requestAnonymousBidsDocumentPage, mapped on this property.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // Text read during deserialization passes through this setter too, so
                // ValueSpecified reflects what was read.
                this.ValueSpecified = true;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="requestForeignBidPage")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Xml", "ProhibitDtdAttribute", Justification="Intension: external DTD are fully controlled.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Practices.ObjectBuilder", "MethodCanBeMadeStaticRule", Justification="Intension: partial class method")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    public class requestForeignBidPage
    {
        /// <remarks/>
        [XmlAttribute(AttributeName="secure", DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secure;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool __Value;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1050:DeclareTypesInNamespaces")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        /// <remarks/>
        [XmlIgnore()]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public bool secure {
            // Reads false on a new instance, because no constructor sets it.
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                // requestForeignBidPage has no constructor, so its secure attribute only appears
                // after this setter runs, unlike the create options.
                this.__secureSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="boolean")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:AvoidTypeNamesInParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public bool Value {
            // Like the other option types, its boolean text content is mapped on Value.
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                // As elsewhere, assigning Value raises ValueSpecified; writing __Value directly
                // leaves the flag as it was.
                this.ValueSpecified = true;
            }
        }
    }
}
