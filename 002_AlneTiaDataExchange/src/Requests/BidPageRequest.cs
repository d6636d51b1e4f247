/*
 * Describes a bid-page request as an object graph for XmlSerializer. The root element is
 * RequestBidPageForfennodor, holding a Header and a VehiclePackages list. Each package carries an
 * ID, a file number, a bid count and three optional sub-elements. The serializer reads and writes
 * only the public double-underscore fields; the like-named properties are XmlIgnore wrappers for
 * code. Object getters create an empty child on first read, so any read makes that element appear
 * in the output. Value-type setters also raise the matching __XxxSpecified flag, which
 * XmlSerializer checks before it writes or after it reads that member.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System;
    
    
    /// <summary>
    /// Root type of the message. Its two child elements are written in field order, Header first
    /// and then VehiclePackages.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RequestBidPageForfennodor", IsNullable=false)]
    public class BidPageRequestFennodor {
        
        /// <summary>
        /// Serialized field behind Header. With IsNullable=false, a null value leaves the Header
        /// element out instead of writing it as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageRequestHeader), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageRequestHeader __Header;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageRequestVehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageRequestVehiclePackages __VehiclePackages;

        /// <summary>
        /// Creates an empty header on first read, so callers can write Header.UserID = ... without
        /// a null check. Even a plain read leaves a non-null field behind, and the element is then
        /// always serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestHeader Header {
            get {
                if ((this.__Header == null)) {
                    this.__Header = new BidPageRequestHeader();
                }
                return this.__Header;
            }
            set {
                this.__Header = value;
            }
        }

        /// <summary>
        /// Lazily created like Header. Reading it once is enough to make an empty VehiclePackages
        /// element appear in the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestVehiclePackages VehiclePackages {
            get {
                if ((this.__VehiclePackages == null)) {
                    this.__VehiclePackages = new BidPageRequestVehiclePackages();
                }
                return this.__VehiclePackages;
            }
            set {
                this.__VehiclePackages = value;
            }
        }
    }
    
    /// <summary>
    /// Header carrying the credentials, the transaction ID, generator information and two
    /// timestamps.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidPageRequestHeader")]
    public class BidPageRequestHeader {
        
        /// <summary>
        /// String elements are written only when the field is non-null. An empty string still
        /// produces an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UserPassword", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserPassword;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TransactionsID;
        
        /// <summary>
        /// Serialized only when non-null. Reading the Generator property is enough to create it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageRequestGenerator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageRequestGenerator __Generator;
        
        /// <summary>
        /// Written only while __CreationDateSpecified is true. Otherwise the element is left out,
        /// even though the constructor has already stored a time here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CreationDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <summary>
        /// XmlSerializer reads this flag to decide whether to emit CreationDate, and sets it to
        /// true when the element is present on input. It starts false, and only the CreationDate
        /// and CreationDateUtc setters raise it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SendDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __SendDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SendDateSpecified;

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
        /// Created on first read, like the root's Header property. An untouched header therefore
        /// still serializes a Generator element as soon as anything reads this property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestGenerator Generator {
            get {
                if ((this.__Generator == null)) {
                    this.__Generator = new BidPageRequestGenerator();
                }
                return this.__Generator;
            }
            set {
                this.__Generator = value;
            }
        }

        /// <summary>
        /// The setter stores the value as given and raises the flag. Assigning through this
        /// property is therefore the usual way to make the date appear in the XML.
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
        /// UTC view of the stored local time. The getter converts with ToUniversalTime and the
        /// setter stores value.ToLocalTime(). For example, at a +01:00 offset, setting 12:00 with
        /// Kind Utc stores 13:00 local. A value of Kind Local is stored unchanged, and Kind
        /// Unspecified is treated as UTC by ToLocalTime.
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
        /// Same pattern as CreationDate: the setter records the value and switches on
        /// __SendDateSpecified.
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
        /// UTC wrapper around __SendDate, with the same conversions as CreationDateUtc. It also
        /// raises the flag.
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
        
        /// <summary>
        /// Both dates start at DateTime.Now with Kind Local. The Specified flags stay false, so
        /// neither date is sent until a setter runs or a flag is set directly.
        /// </summary>
        public BidPageRequestHeader() {
            this.__CreationDate = System.DateTime.Now;
            this.__SendDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Two string elements naming the generating program and its version. Both are left out while
    /// null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidPageRequestGenerator")]
    public class BidPageRequestGenerator {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorProgram", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorProgram;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
    /// Wrapper whose only serialized member is a collection marked XmlElement rather than XmlArray.
    /// Each item is therefore written as a repeated VehiclePackage element directly under
    /// VehiclePackages, with no extra wrapper. Every member delegates to the lazily created
    /// collection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidPageRequestVehiclePackages")]
    public class BidPageRequestVehiclePackages {
        
        /// <summary>
        /// XmlElement on a collection-typed field flattens the list into sibling VehiclePackage
        /// elements. When the list is empty, no child elements are written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageRequestVehiclePackage), ElementName="VehiclePackage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageRequestVehiclePackageCollection __VehiclePackageCollection;

        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot, which lets COM clients enumerate this object
        /// with for-each. The enumerator comes from the underlying ArrayList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VehiclePackageCollection.GetEnumerator();
        }

        /// <summary>
        /// Returns the same instance it was given, so a caller can add an item and configure it in
        /// one expression.
        /// </summary>
        public BidPageRequestVehiclePackage Add(BidPageRequestVehiclePackage obj) {
            return this.VehiclePackageCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only typed access. An index outside 0..Count-1 throws ArgumentOutOfRangeException
        /// from the ArrayList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestVehiclePackage this[int index] {
            get {
                return this.VehiclePackageCollection[index];
            }
        }

        /// <summary>
        /// Reading Count creates the collection when it is missing, so Count is 0 rather than a
        /// NullReferenceException.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.VehiclePackageCollection.Count;
            }
        }

        public void Clear() {
            this.VehiclePackageCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by position, then removes it by value. ArrayList.Remove deletes the
        /// first matching entry by reference, because the package type does not override Equals.
        /// For example, if one instance sits at positions 0 and 2, Remove(2) takes out position 0.
        /// </summary>
        public BidPageRequestVehiclePackage Remove(int index) {
            BidPageRequestVehiclePackage tmp = this.VehiclePackageCollection[index];
            this.VehiclePackageCollection.Remove(tmp);
            return tmp;
        }

        /// <summary>
        /// Removing an object that is not in the list does nothing and throws nothing.
        /// </summary>
        public void Remove(object obj) {
            this.VehiclePackageCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestVehiclePackageCollection VehiclePackageCollection {
            get {
                if ((this.__VehiclePackageCollection == null)) {
                    this.__VehiclePackageCollection = new BidPageRequestVehiclePackageCollection();
                }
                return this.__VehiclePackageCollection;
            }
            set {
                this.__VehiclePackageCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Typed facade over ArrayList. The untyped base members, such as Add(object), remain callable,
    /// so other types can be inserted. The typed indexer would then throw InvalidCastException when
    /// it reads them.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class BidPageRequestVehiclePackageCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Hides ArrayList.Add's int return and hands back the added object instead.
        /// </summary>
        public BidPageRequestVehiclePackage Add(BidPageRequestVehiclePackage obj)
        {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a fresh, empty package and returns it so the caller can fill it in place.
        /// </summary>
        public BidPageRequestVehiclePackage Add()
        {
            return this.Add(new BidPageRequestVehiclePackage());
        }
        
        /// <summary>
        /// Typed insert. Valid indexes run from 0 to Count inclusive, and the item at that position
        /// and the ones after it shift up by one.
        /// </summary>
        public void Insert(int index, BidPageRequestVehiclePackage obj)
        {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the first occurrence. It is a no-op when the object is absent.
        /// </summary>
        public void Remove(BidPageRequestVehiclePackage obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Declared new so the typed indexer hides ArrayList's object indexer. The getter casts
        /// each stored entry back to BidPageRequestVehiclePackage.
        /// </summary>
        public new BidPageRequestVehiclePackage this[int index] {
            get {
                return ((BidPageRequestVehiclePackage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// One package entry in the request. The value-type count uses a Specified flag, and the three
    /// child objects are created lazily.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidPageRequestVehiclePackage")]
    public class BidPageRequestVehiclePackage {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalPackageID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FileNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FileNumber;
        
        /// <summary>
        /// Written only when __QuantityOfIndicatedBidsSpecified is true, so an explicit 0 and "not
        /// given" stay distinguishable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="QuantityOfIndicatedBids", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __QuantityOfIndicatedBids;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QuantityOfIndicatedBidsSpecified;
        
        /// <summary>
        /// Serialized when non-null. Reading the SingleBids property is enough to create it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageRequestSingleBids), ElementName="SingleBids", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageRequestSingleBids __SingleBids;
        
        /// <summary>
        /// Serialized when non-null. Reading the createBidsDocument property is enough to create
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageRequestcreateBidsDocument), ElementName="createBidsDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageRequestcreateBidsDocument __createBidsDocument;
        
        /// <summary>
        /// Serialized when non-null. Reading the createBidDocuments property is enough to create
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageRequestcreateBidDocuments), ElementName="createBidDocuments", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageRequestcreateBidDocuments __createBidDocuments;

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
        /// The setter raises the flag, so even assigning 0 emits QuantityOfIndicatedBids.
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

        /// <summary>
        /// Lazily created. Once read, an empty SingleBids element is serialized, and it carries
        /// tillRank only if that was set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestSingleBids SingleBids {
            get {
                if ((this.__SingleBids == null)) {
                    this.__SingleBids = new BidPageRequestSingleBids();
                }
                return this.__SingleBids;
            }
            set {
                this.__SingleBids = value;
            }
        }

        /// <summary>
        /// Lazily created. Reading it produces a createBidsDocument element whose text is the
        /// boolean Value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestcreateBidsDocument createBidsDocument {
            get {
                if ((this.__createBidsDocument == null)) {
                    this.__createBidsDocument = new BidPageRequestcreateBidsDocument();
                }
                return this.__createBidsDocument;
            }
            set {
                this.__createBidsDocument = value;
            }
        }

        /// <summary>
        /// Lazily created like createBidsDocument, and it serializes the same shape under
        /// createBidDocuments.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageRequestcreateBidDocuments createBidDocuments {
            get {
                if ((this.__createBidDocuments == null)) {
                    this.__createBidDocuments = new BidPageRequestcreateBidDocuments();
                }
                return this.__createBidDocuments;
            }
            set {
                this.__createBidDocuments = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a single optional integer, tillRank, guarded by its Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SingleBids")]
    public class BidPageRequestSingleBids {
        
        /// <summary>
        /// Emitted only while __tillRankSpecified is true. On input, XmlSerializer sets that flag
        /// whenever the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="tillRank", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __tillRank;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __tillRankSpecified;

        /// <summary>
        /// The setter stores the rank and marks it as specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int tillRank {
            get {
                return this.__tillRank;
            }
            set {
                this.__tillRank = value;
                this.__tillRankSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Element whose text content is a boolean (for example, true or false), with an optional
    /// secure attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidsDocument")]
    public class BidPageRequestcreateBidsDocument {
        
        /// <summary>
        /// Unqualified attribute, written only after __secureSpecified becomes true, which by
        /// default it is not.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <summary>
        /// Serialized as the element's text via XmlText, in xs:boolean form.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Value;

        /// <summary>
        /// The setter stores the value and raises __secureSpecified, so the secure attribute is
        /// written from then on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure {
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                this.__secureSpecified = true;
            }
        }

        /// <summary>
        /// The setter also raises __ValueSpecified, which already starts as true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.__ValueSpecified = true;
            }
        }
        
        /// <summary>
        /// Unlike __secureSpecified, this flag starts as true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;
    }
    
    /// <summary>
    /// Same structure as createBidsDocument, serialized under the type name createBidDocuments.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="createBidDocuments")]
    public class BidPageRequestcreateBidDocuments {
        
        /// <summary>
        /// Written as the secure attribute only after __secureSpecified is set to true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="secure", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __secureSpecified;
        
        /// <summary>
        /// Boolean text content of the element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Value;

        /// <summary>
        /// Assigning here is what enables output of the secure attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure {
            get {
                return this.__secure;
            }
            set {
                this.__secure = value;
                this.__secureSpecified = true;
            }
        }

        /// <summary>
        /// Stores the text value and marks it as specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.__ValueSpecified = true;
            }
        }
        
        /// <summary>
        /// Initialized to true, like the flag in createBidsDocument.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;
    }
}
