/*
 * Defines data classes that XmlSerializer maps to and from XML for a vehicle package request: a
 * version, a header with sender and timing data, the generator, a list of packages, and each
 * package's address. Each class keeps its XML data in public double-underscore fields, which carry
 * the serialization attributes. Callers use the XmlIgnore properties layered over those fields.
 * Every value-type field is paired with a bool field ending in Specified, which the serializer
 * checks before writing that member, and the property setters switch it on. Most getters of child
 * objects and lists create them on first read, so a chain such as package.Adress.Street does not
 * run into null.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages {
    /// <summary>
    /// Carries three version numbers that are written as XML attributes (VersionMajor,
    /// VersionMinor, VersionRevision) rather than as child elements. The public fields hold the
    /// serialized values, and the properties below are the intended way to change them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
    public class Version {
        /// <summary>
        /// XmlSerializer writes this as the VersionMajor attribute only while
        /// __VersionMajorSpecified is true. It pairs the two by name, because the flag is the
        /// member name followed by Specified. When reading XML, the serializer sets that flag
        /// itself when the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("VersionMajor", DataType="int")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMajor;
        
        /// <summary>
        /// Write gate for __VersionMajor. It is never serialized itself because of XmlIgnore.
        /// Assigning __VersionMajor directly leaves this flag untouched, so a value set through the
        /// field alone is not written unless the flag is already true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMajorSpecified;
        
        /// <summary>
        /// Follows the same field-and-flag pairing as __VersionMajor, here for the VersionMinor
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("VersionMinor", DataType="int")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMinor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMinorSpecified;
        
        /// <summary>
        /// Follows the same field-and-flag pairing as __VersionMajor, here for the VersionRevision
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("VersionRevision", DataType="int")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionRevision;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionRevisionSpecified;

        /// <summary>
        /// Setting this property stores the value and switches __VersionMajorSpecified on in one
        /// step, so any value assigned here, including 0, is written to XML. The getter only reads
        /// the field and does not say whether the value was ever specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMajor {
            get {
                return this.__VersionMajor;
            }
            set {
                this.__VersionMajor = value;
                this.__VersionMajorSpecified = true;
            }
        }
        
        /// <summary>
        /// Works the same way as VersionMajor: each assignment also marks the VersionMinor
        /// attribute for output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMinor {
            get {
                return this.__VersionMinor;
            }
            set {
                this.__VersionMinor = value;
                this.__VersionMinorSpecified = true;
            }
        }
        
        /// <summary>
        /// Works the same way as VersionMajor: each assignment also marks the VersionRevision
        /// attribute for output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionRevision {
            get {
                return this.__VersionRevision;
            }
            set {
                this.__VersionRevision = value;
                this.__VersionRevisionSpecified = true;
            }
        }

        /// <summary>
        /// Goes through the properties rather than the fields, so all three Specified flags are
        /// already true after construction. A new instance serializes as VersionMajor="2"
        /// VersionMinor="1" VersionRevision="1". XmlSerializer also runs this constructor before it
        /// reads an input document. If the input carries only VersionMajor="3", the result is 3, 1,
        /// 1, with all three flags true.
        /// </summary>
        public Version() {
            this.VersionMajor = 2;
            this.VersionMinor = 1;
            this.VersionRevision = 1;
        }
    }
    
    /// <summary>
    /// Carries the request header: user and transaction identifiers, the generator description, two
    /// timestamps and a language code. Each is written as a namespace-qualified child element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Header")]
    public class Header {
        /// <summary>
        /// String elements like this one have no Specified flag. XmlSerializer omits a null string
        /// element on output, but writes an empty string as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UserID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserID;
        
        [System.Xml.Serialization.XmlElementAttribute("UID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UID;
        
        /// <summary>
        /// Carried as a plain string element like the other identifiers. The class applies no
        /// checks or transformation to it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UserPassword", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserPassword;
        
        [System.Xml.Serialization.XmlElementAttribute("TransactionsID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TransactionsID;
        
        /// <summary>
        /// Nested element whose content comes from the Generator class. If the field is null,
        /// nothing is written. Once the Generator property getter has run, the field holds an
        /// instance and at least an empty Generator element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Generator", Type=typeof(Generator), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Generator __Generator;
        
        /// <summary>
        /// Serialized with the xs:dateTime type, so the text form follows that XML schema type. It
        /// is written only while __CreationDateSpecified is true. Otherwise a DateTime that was
        /// never set would come out as its default value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CreationDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <summary>
        /// Switched on by either the CreationDate or the CreationDateUtc setter. Leaving it false
        /// keeps the CreationDate element out of the XML entirely.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <summary>
        /// Same dateTime element and Specified pairing as __CreationDate, for the send timestamp.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SendDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __SendDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SendDateSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("LanguageCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LanguageCode;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UserID {
            get {
                return this.__UserID;
            }
            set {
                this.__UserID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UID {
            get {
                return this.__UID;
            }
            set {
                this.__UID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UserPassword {
            get {
                return this.__UserPassword;
            }
            set {
                this.__UserPassword = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TransactionsID {
            get {
                return this.__TransactionsID;
            }
            set {
                this.__TransactionsID = value;
            }
        }
        
        /// <summary>
        /// Lazy getter: the first read creates an empty Generator and stores it in __Generator.
        /// That means merely reading Header.Generator changes what gets serialized. Assigning null
        /// through the setter clears the field, and the next read creates a fresh instance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Generator Generator {
            get {
                if ((this.__Generator == null)) {
                    this.__Generator = new Generator();
                }
                return this.__Generator;
            }
            set {
                this.__Generator = value;
            }
        }
        
        /// <summary>
        /// Stores the DateTime as given, whatever its Kind, and marks the element for output. The
        /// UTC property below shares the same field.
        /// </summary>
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
        /// Converts at the boundary. Getting returns the stored value converted to UTC, and setting
        /// converts the incoming value to local time before storing it. For example, with the
        /// machine at UTC+1, setting 10:00 UTC stores 11:00 local, and the getter returns 10:00 UTC
        /// again. Both paths also set __CreationDateSpecified.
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
        /// Same pattern as CreationDate: it stores the value unchanged and marks the SendDate
        /// element for output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SendDate {
            get {
                return this.__SendDate;
            }
            set {
                this.__SendDate = value;
                this.__SendDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Same local/UTC conversion as CreationDateUtc, applied to __SendDate. Setting it also
        /// marks SendDate for output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SendDateUtc {
            get {
                return this.__SendDate.ToUniversalTime();
            }
            set {
                this.__SendDate = value.ToLocalTime();
                this.__SendDateSpecified = true;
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
    }
    
    /// <summary>
    /// Holds two string elements, GeneratorProgram and GeneratorVersion. Neither has a Specified
    /// flag, so each is written only while it is non-null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator")]
    public class Generator {
        [System.Xml.Serialization.XmlElementAttribute("GeneratorProgram", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorProgram;
        
        [System.Xml.Serialization.XmlElementAttribute("GeneratorVersion", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorVersion;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GeneratorProgram {
            get {
                return this.__GeneratorProgram;
            }
            set {
                this.__GeneratorProgram = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GeneratorVersion {
            get {
                return this.__GeneratorVersion;
            }
            set {
                this.__GeneratorVersion = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps a VehiclePackageCollection and forwards enumeration, indexing, counting, adding and
    /// removing to it. All of these go through the lazy VehiclePackageCollection property, so none
    /// of them needs a prior null check.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackages")]
    public class VehiclePackages {
        /// <summary>
        /// The XmlElement attribute sits on a collection field and names no wrapper element.
        /// XmlSerializer therefore writes each item as its own VehiclePackage element directly
        /// inside this type's element. When reading, it gathers repeated VehiclePackage elements
        /// back into this collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VehiclePackage", Type=typeof(VehiclePackage), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageCollection __VehiclePackageCollection;

        /// <summary>
        /// Public GetEnumerator lets foreach work over VehiclePackages directly. DispId -4 is the
        /// COM dispatch ID for a member that returns an enumerator, so COM clients can enumerate it
        /// too.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VehiclePackageCollection.GetEnumerator();
        }
        /// <summary>
        /// An added item will be inserted at the end of list.
        /// </summary>
        /// <param name="obj"> the VehiclePackage object to add </param>
        /// <returns> the inserted object </returns>
        public VehiclePackage Add(VehiclePackage obj) {
            // Reaches the collection through the lazy property, so the first Add on a fresh object
            // creates the collection before adding to it.
            return VehiclePackageCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only indexer that forwards to the collection's own indexer, so the range rules and
        /// errors are the collection's. XmlIgnore keeps the serializer from treating it as data.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackage this[int index] {
            get {
                return this.VehiclePackageCollection[index];
            }
        }

        /// <summary>
        /// Reading Count on a fresh object creates an empty collection through the lazy property
        /// before it is asked for its count.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return VehiclePackageCollection.Count;
            }
        }
        /// <summary>
        /// Remove all elements
        /// </summary>
        public void Clear()
        {
            // Empties the existing collection instance rather than replacing it, so other
            // references to the same collection see the change.
            this.VehiclePackageCollection.Clear();
        }
        /// <summary> 
        /// Remove the value with the given index.
        /// </summary>
        public VehiclePackage Remove(int index) {
            // Reads the item at the index first so it can be returned. It then removes it by value
            // rather than by position, so what gets removed is whatever the collection's
            // Remove(object) matches for that reference.
            VehiclePackage dummy = this.VehiclePackageCollection[index];
            this.VehiclePackageCollection.Remove(dummy);
            return dummy;
        }
        /// <summary> 
        /// Remove the value with the given object
        /// </summary>
        public void Remove(object obj) {
            // Accepts any object and passes it straight to the collection. This overload returns
            // nothing, unlike Remove(int).
            this.VehiclePackageCollection.Remove(obj);
        }
        
        /// <summary>
        /// Lazy accessor used by every member above. Assigning null is allowed, and the next read
        /// replaces it with a new, empty collection, which is then what gets serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageCollection VehiclePackageCollection {
            get {
                if ((this.__VehiclePackageCollection == null)) {
                    this.__VehiclePackageCollection = new VehiclePackageCollection();
                }
                return this.__VehiclePackageCollection;
            }
            set {
                this.__VehiclePackageCollection = value;
            }
        }
    }
    
    /// <summary>
    /// One package entry. Index, Cancel and FleetPackage are written as attributes. Everything else
    /// is a namespace-qualified child element: identifiers, an address, type and payment data,
    /// remarks, vehicles, post-processing, sale and VAT strings, a trade type and owner
    /// information.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackage")]
    public class VehiclePackage {
        /// <summary>
        /// Serialized as an XML attribute typed as a string. It has no Specified flag, so it is
        /// left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("Index", DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;
        
        /// <summary>
        /// Boolean attribute gated by __CancelSpecified. The constructor sets Cancel through its
        /// property, so a new package always starts with Cancel="false" marked for output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("Cancel", DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Cancel;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CancelSpecified;
        
        /// <summary>
        /// Attribute-valued string. Like Index, it is left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("FleetPackage", DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FleetPackage;
        
        [System.Xml.Serialization.XmlElementAttribute("LocalPackageID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalPackageID;
        
        [System.Xml.Serialization.XmlElementAttribute("FileNumber", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FileNumber;
        
        /// <summary>
        /// Nested element built from the Adress class. The Adress property getter creates one on
        /// first read, after which at least an empty Adress element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Adress", Type=typeof(Adress), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Adress __Adress;
        
        /// <summary>
        /// Nested child objects are written as elements only while non-null. Their property getters
        /// create them on first read, which makes them appear in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VehiclePackageType", Type=typeof(VehiclePackageType), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageType __VehiclePackageType;
        
        [System.Xml.Serialization.XmlElementAttribute("PaymentInstructions", Type=typeof(PaymentInstructions), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PaymentInstructions __PaymentInstructions;
        
        /// <summary>
        /// Serialized with the xs:dateTime type and gated by __OfferValidUntilSpecified. This is
        /// unlike StartDate and ReleaseDate below, which are plain strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OfferValidUntil", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __OfferValidUntil;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __OfferValidUntilSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("VehiclePackageRemarks", Type=typeof(VehiclePackageRemarks), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageRemarks __VehiclePackageRemarks;
        
        [System.Xml.Serialization.XmlElementAttribute("Vehicles", Type=typeof(Vehicles), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Vehicles __Vehicles;
        
        [System.Xml.Serialization.XmlElementAttribute("PostProcessing", Type=typeof(PostProcessing), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PostProcessing __PostProcessing;
        
        [System.Xml.Serialization.XmlElementAttribute("MarketID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MarketID;
        
        [System.Xml.Serialization.XmlElementAttribute("LanguageCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LanguageCode;
        
        [System.Xml.Serialization.XmlElementAttribute("OfferID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __OfferID;
        
        /// <summary>
        /// Held as a string element, so XmlSerializer escapes any markup in it as text rather than
        /// embedding it as child XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DisplaySaleXml", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DisplaySaleXml;
        
        [System.Xml.Serialization.XmlElementAttribute("SaleType", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SaleType;
        
        /// <summary>
        /// VatShowable, VatRate and MinimumPrice are all plain strings. The class does no number or
        /// boolean parsing, so their format is entirely up to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VatShowable", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VatShowable;
        
        [System.Xml.Serialization.XmlElementAttribute("VatRate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VatRate;
        
        [System.Xml.Serialization.XmlElementAttribute("MinimumPrice", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MinimumPrice;
        
        /// <summary>
        /// Despite holding a date, this is a string element. It gets no conversion or format check,
        /// unlike the DateTime-based OfferValidUntil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StartDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StartDate;
        
        [System.Xml.Serialization.XmlElementAttribute("ReleaseDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ReleaseDate;
        
        [System.Xml.Serialization.XmlElementAttribute("ShortDescription", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ShortDescription;
        
        [System.Xml.Serialization.XmlElementAttribute("SaleConfirmation", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SaleConfirmation;
        
        [System.Xml.Serialization.XmlElementAttribute("DisplayVendor", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DisplayVendor;
        
        [System.Xml.Serialization.XmlElementAttribute("Description", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Description;
        
        /// <summary>
        /// Integer element gated by __TradeTypeSpecified. Only the TradeType setter turns that flag
        /// on, so a package where TradeType was never set writes no TradeType element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TradeType", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __TradeType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TradeTypeSpecified;
        
        /// <summary>
        /// Its XmlElement names no Type, so the field's declared type is used. There is no
        /// Specified flag: the element is written whenever the field is non-null, which after
        /// construction it is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OwnerInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OwnerInfo __OwnerInfo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Index {
            get {
                return this.__Index;
            }
            set {
                this.__Index = value;
            }
        }
        
        /// <summary>
        /// Setting Cancel, even to false, also sets __CancelSpecified, so the attribute is written
        /// from then on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cancel {
            get {
                return this.__Cancel;
            }
            set {
                this.__Cancel = value;
                this.__CancelSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FleetPackage {
            get {
                return this.__FleetPackage;
            }
            set {
                this.__FleetPackage = value;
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
        
        /// <summary>
        /// Lazy getter: the first read creates and stores an empty Adress, so reading is enough to
        /// add an Adress element to the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageType VehiclePackageType {
            get {
                if ((this.__VehiclePackageType == null)) {
                    this.__VehiclePackageType = new VehiclePackageType();
                }
                return this.__VehiclePackageType;
            }
            set {
                this.__VehiclePackageType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PaymentInstructions PaymentInstructions {
            get {
                if ((this.__PaymentInstructions == null)) {
                    this.__PaymentInstructions = new PaymentInstructions();
                }
                return this.__PaymentInstructions;
            }
            set {
                this.__PaymentInstructions = value;
            }
        }
        
        /// <summary>
        /// Stores the value as given and marks OfferValidUntil for output. OfferValidUntilUtc reads
        /// and writes the same field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime OfferValidUntil {
            get {
                return this.__OfferValidUntil;
            }
            set {
                this.__OfferValidUntil = value;
                this.__OfferValidUntilSpecified = true;
            }
        }
        
        /// <summary>
        /// Same local/UTC conversion as Header.CreationDateUtc. For example, setting 08:00 UTC on a
        /// UTC+2 machine stores 10:00 local, and the getter returns 08:00 UTC. The setter also
        /// marks the element for output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime OfferValidUntilUtc {
            get {
                return this.__OfferValidUntil.ToUniversalTime();
            }
            set {
                this.__OfferValidUntil = value.ToLocalTime();
                this.__OfferValidUntilSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageRemarks VehiclePackageRemarks {
            get {
                if ((this.__VehiclePackageRemarks == null)) {
                    this.__VehiclePackageRemarks = new VehiclePackageRemarks();
                }
                return this.__VehiclePackageRemarks;
            }
            set {
                this.__VehiclePackageRemarks = value;
            }
        }
        
        /// <summary>
        /// Lazy like Adress. Reading Vehicles on a package creates an empty Vehicles object, which
        /// then takes part in serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Vehicles Vehicles {
            get {
                if ((this.__Vehicles == null)) {
                    this.__Vehicles = new Vehicles();
                }
                return this.__Vehicles;
            }
            set {
                this.__Vehicles = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PostProcessing PostProcessing {
            get {
                if ((this.__PostProcessing == null)) {
                    this.__PostProcessing = new PostProcessing();
                }
                return this.__PostProcessing;
            }
            set {
                this.__PostProcessing = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MarketID {
            get {
                return this.__MarketID;
            }
            set {
                this.__MarketID = value;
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
        public string OfferID {
            get {
                return this.__OfferID;
            }
            set {
                this.__OfferID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DisplaySaleXml {
            get {
                return this.__DisplaySaleXml;
            }
            set {
                this.__DisplaySaleXml = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SaleType {
            get {
                return this.__SaleType;
            }
            set {
                this.__SaleType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VatShowable {
            get {
                return this.__VatShowable;
            }
            set {
                this.__VatShowable = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VatRate {
            get {
                return this.__VatRate;
            }
            set {
                this.__VatRate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MinimumPrice {
            get {
                return this.__MinimumPrice;
            }
            set {
                this.__MinimumPrice = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StartDate {
            get {
                return this.__StartDate;
            }
            set {
                this.__StartDate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ReleaseDate {
            get {
                return this.__ReleaseDate;
            }
            set {
                this.__ReleaseDate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ShortDescription {
            get {
                return this.__ShortDescription;
            }
            set {
                this.__ShortDescription = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SaleConfirmation {
            get {
                return this.__SaleConfirmation;
            }
            set {
                this.__SaleConfirmation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DisplayVendor {
            get {
                return this.__DisplayVendor;
            }
            set {
                this.__DisplayVendor = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Description {
            get {
                return this.__Description;
            }
            set {
                this.__Description = value;
            }
        }
        
        /// <summary>
        /// Assigning any value, 0 included, marks TradeType for output. That is the only way this
        /// class sets __TradeTypeSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int TradeType {
            get {
                return this.__TradeType;
            }
            set {
                this.__TradeType = value;
                this.__TradeTypeSpecified = true;
            }
        }
        
        /// <summary>
        /// Unlike the other child objects, this getter does not create an instance. It returns
        /// whatever the field holds, so after OwnerInfo = null it returns null and no OwnerInfo
        /// element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public OwnerInfo OwnerInfo {
            get {
                return this.__OwnerInfo;
            }
            set {
                this.__OwnerInfo = value;
            }
        }

        /// <summary>
        /// Runs both for new objects and before XmlSerializer reads a package. Cancel is set
        /// through its property, so CancelSpecified is true. OwnerInfo starts as a new instance
        /// with Value OwnerUnknown. If the input XML has no OwnerInfo element, that default stays
        /// in place.
        /// </summary>
        public VehiclePackage() {
            this.Cancel = false;
            this.OwnerInfo = new OwnerInfo();
            this.OwnerInfo.Value = OwnerInfoValue.OwnerUnknown;
        }
    }
    
    /// <summary>
    /// Address data for a package: a list of Name elements followed by string elements for street,
    /// country, postcode, city, phone numbers, fax, email, contact and department. None of the
    /// strings has a Specified flag, so each is left out while null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Adress")]
    public class Adress {
        /// <summary>
        /// A collection field with no wrapper element, so each item is written as a separate Name
        /// element inside Adress. Repeated Name elements are read back into this collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Name", Type=typeof(Name), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public NameCollection __NameCollection;
        
        [System.Xml.Serialization.XmlElementAttribute("Street", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Street;
        
        [System.Xml.Serialization.XmlElementAttribute("Country", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Country;
        
        [System.Xml.Serialization.XmlElementAttribute("Postcode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Postcode;
        
        [System.Xml.Serialization.XmlElementAttribute("City", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __City;
        
        [System.Xml.Serialization.XmlElementAttribute("Telephone", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone;
        
        [System.Xml.Serialization.XmlElementAttribute("Telephone2", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone2;
        
        [System.Xml.Serialization.XmlElementAttribute("Fax", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Fax;
        
        /// <summary>
        /// Carried as a plain string. The class applies no format check to it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EmailAdress", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EmailAdress;
        
        [System.Xml.Serialization.XmlElementAttribute("ContactName", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ContactName;
        
        [System.Xml.Serialization.XmlElementAttribute("Department", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Department;
        
        /// <summary>
        /// Lazy getter: the first read creates an empty NameCollection. Assigning null is allowed,
        /// and the next read creates a new one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NameCollection NameCollection {
            get {
                if ((this.__NameCollection == null)) {
                    this.__NameCollection = new NameCollection();
                }
                return this.__NameCollection;
            }
            set {
                this.__NameCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Street {
            get {
                return this.__Street;
            }
            set {
                this.__Street = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Country {
            get {
                return this.__Country;
            }
            set {
                this.__Country = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Postcode {
            get {
                return this.__Postcode;
            }
            set {
                this.__Postcode = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string City {
            get {
                return this.__City;
            }
            set {
                this.__City = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Telephone {
            get {
                return this.__Telephone;
            }
            set {
                this.__Telephone = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Telephone2 {
            get {
                return this.__Telephone2;
            }
            set {
                this.__Telephone2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Fax {
            get {
                return this.__Fax;
            }
            set {
                this.__Fax = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EmailAdress {
            get {
                return this.__EmailAdress;
            }
            set {
                this.__EmailAdress = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ContactName {
            get {
                return this.__ContactName;
            }
            set {
                this.__ContactName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Department {
            get {
                return this.__Department;
            }
            set {
                this.__Department = value;
            }
        }
    }
}
