/*
 * Object model for XML responses that list vehicle packages, mapped to elements and attributes by
 * XmlSerializer attributes. A VehiclePackage holds identifiers, offer dates, bid figures, a status
 * with nested errors and a Vehicles list, and each Vehicle holds money values and a Location. The
 * data lives in public double-underscore fields that the serializer reads and writes. The matching
 * properties are marked XmlIgnore and serve callers: they create child objects on first read and
 * raise the paired Specified flag when a value-type field is set. Those flags decide whether
 * optional value-type members appear in the output, so values should be assigned through the
 * properties.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageDataList
{
    using AlneTia.Data.Exchange.ResponseVehiclePackageData;

    /// <summary>
    /// One package entry. Reference-typed children stay null, and so are left out of the XML, until
    /// a caller assigns them or reads their property, which creates an empty instance.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackage")]
    public class VehiclePackage {
        /// <summary>
        /// Written as the Index attribute of the VehiclePackage element; left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;
        
        #pragma warning disable 1591

        /// <summary>
        /// Because IsNullable is false, a null field leaves the element out entirely instead of
        /// writing xsi:nil. The same rule applies to each string element of this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalPackageID;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Package identifier element, kept beside LocalPackageID as a separate value; nothing here
        /// links or checks the two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AlneTiaPackageID;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Carried as plain text; no format is checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FileNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FileNumber;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Child element holding a start bid and a text value; see VehiclePackageType.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageType), ElementName="VehiclePackageType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageType __VehiclePackageType;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// XmlSerializer pairs this field with __OfferValidUntilSpecified by the Specified suffix.
        /// It writes the element only while that flag is true, and it sets the flag when it reads
        /// the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="OfferValidUntil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __OfferValidUntil;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Raised by the OfferValidUntil and OfferValidUntilUtc setters or by deserialization. The
        /// default time set by the constructor leaves it false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __OfferValidUntilSpecified;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Uses the same Specified pairing as __OfferValidUntil, here with
        /// __OfferValidFromSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="OfferValidFrom", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __OfferValidFrom;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Raised by the OfferValidFrom and OfferValidFromUtc setters or by deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __OfferValidFromSpecified;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Optional text element, omitted while null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ContactName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ContactName;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Optional text element, omitted while null; stored as received without lookup.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CreatedByUserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedByUserID;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// The schema type integer is carried as a string, so this class neither parses nor
        /// range-checks the count.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="QuantityOfBids", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __QuantityOfBids;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Bid amount with its currency attribute; see MaxBidValue.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MaxBidValue), ElementName="MaxBidValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MaxBidValue __MaxBidValue;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Status element carrying a code, a text, nested errors and its own character content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageStatus), ElementName="VehiclePackageStatus", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageStatus __VehiclePackageStatus;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Container whose Vehicle children are written inside a single Vehicles element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Vehicles), ElementName="Vehicles", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Vehicles __Vehicles;
        #pragma warning restore 1591
        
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
        public string LocalPackageID {
            get {
                return this.__LocalPackageID;
            }
            set {
                this.__LocalPackageID = value;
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
        public string FileNumber {
            get {
                return this.__FileNumber;
            }
            set {
                this.__FileNumber = value;
            }
        }
        
        /// <summary>
        /// Reading this property creates an empty VehiclePackageType when none is set, so a mere
        /// read makes a VehiclePackageType element appear in later output. Assign null to drop it
        /// again.
        /// </summary>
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
        
        /// <summary>
        /// The setter raises __OfferValidUntilSpecified, so any assignment makes the element
        /// serialize, even an assignment of the default the constructor already stored.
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
        /// UTC view of the same field. The getter converts with ToUniversalTime, which treats an
        /// Unspecified kind as local time; the setter stores value.ToLocalTime(). Example: on a
        /// machine at UTC+2, setting 10:00 UTC stores 12:00 local, and the getter returns 10:00 UTC
        /// again. This setter also raises the Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime OfferValidUntilUtc
        {
            get
            {
                return this.__OfferValidUntil.ToUniversalTime();
            }
            set
            {
                this.__OfferValidUntil = value.ToLocalTime();
                this.__OfferValidUntilSpecified = true;
            }
        }

        /// <summary>
        /// Same Specified rule as OfferValidUntil: any assignment through this setter makes the
        /// element serialize.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime OfferValidFrom {
            get {
                return this.__OfferValidFrom;
            }
            set {
                this.__OfferValidFrom = value;
                this.__OfferValidFromSpecified = true;
            }
        }
        
        /// <summary>
        /// Same conversions as OfferValidUntilUtc, applied to the offer start time: local storage,
        /// UTC on read, and a raised Specified flag on write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime OfferValidFromUtc
        {
            get
            {
                return this.__OfferValidFrom.ToUniversalTime();
            }
            set
            {
                this.__OfferValidFrom = value.ToLocalTime();
                this.__OfferValidFromSpecified = true;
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
        public string CreatedByUserID {
            get {
                return this.__CreatedByUserID;
            }
            set {
                this.__CreatedByUserID = value;
            }
        }
        
        /// <summary>
        /// Returns the text of the QuantityOfBids element as received; callers must parse it
        /// themselves and handle null when the element was absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string QuantityOfBids {
            get {
                return this.__QuantityOfBids;
            }
            set {
                this.__QuantityOfBids = value;
            }
        }
        
        /// <summary>
        /// Created on first read like VehiclePackageType, so reading it brings a MaxBidValue
        /// element into the output.
        /// </summary>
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
        /// Created on first read. The new status's constructor already assigns code 0 through its
        /// property, so the code attribute is marked for output; see VehiclePackageStatus.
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
        /// Created on first read so callers can add vehicles without a null check. Once created, a
        /// Vehicles element is written even if it holds no Vehicle.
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

        /// <summary>
        /// Both offer dates start at the current local time. They are set on the fields, not the
        /// properties, so their Specified flags stay false and neither date is written unless a
        /// caller assigns it.
        /// </summary>
        public VehiclePackage() {
            __OfferValidUntil = System.DateTime.Now;
            __OfferValidFrom = System.DateTime.Now;
        }

    }

    /// <summary>
    /// Element whose character content is Value, with the start bid and its currency carried as
    /// attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageType")]
    public class VehiclePackageType {
        /// <summary>
        /// StartBid attribute; written only while __StartBidSpecified is true, under the same
        /// suffix pairing as the offer dates.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StartBid", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __StartBid;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StartBidSpecified;
        
        /// <summary>
        /// Currency attribute of the start bid; left out while null, and no default is given.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StartBidCurrency", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StartBidCurrency;
        
        /// <summary>
        /// XmlText makes this field the element's character content rather than a child element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        /// <summary>
        /// The setter raises __StartBidSpecified, so a StartBid of 0 is written once assigned but
        /// omitted if it was never set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int StartBid {
            get {
                return this.__StartBid;
            }
            set {
                this.__StartBid = value;
                this.__StartBidSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StartBidCurrency {
            get {
                return this.__StartBidCurrency;
            }
            set {
                this.__StartBidCurrency = value;
            }
        }
        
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
    /// Amount element: the Currency attribute plus the decimal as element text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MaxBidValue")]
    public class MaxBidValue {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;
        
        /// <summary>
        /// Decimal character content of the element; __ValueSpecified records whether Value was
        /// assigned or read.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified;
        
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
        /// The setter raises __ValueSpecified alongside the amount.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.__ValueSpecified = true;
            }
        }
    
        /// <summary>
        /// Currency starts as an empty string rather than null, so reading it yields null only
        /// after a caller assigns null.
        /// </summary>
        public MaxBidValue() {
            Currency = string.Empty;
        }
    }

    /// <summary>
    /// Status element with code and text attributes, an optional VehiclePackageErrors child and its
    /// own character content.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageStatus")]
    public class VehiclePackageStatus {
        /// <summary>
        /// Code attribute, written only while __VehiclePackageCodeSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageCode", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VehiclePackageCode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VehiclePackageCodeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageText", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VehiclePackageText;
        
        /// <summary>
        /// Child element; while this field is null no errors element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageErrors), ElementName="VehiclePackageErrors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrors __VehiclePackageErrors;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        /// <summary>
        /// The setter raises __VehiclePackageCodeSpecified, so every assigned code, 0 included, is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VehiclePackageCode {
            get {
                return this.__VehiclePackageCode;
            }
            set {
                this.__VehiclePackageCode = value;
                this.__VehiclePackageCodeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VehiclePackageText {
            get {
                return this.__VehiclePackageText;
            }
            set {
                this.__VehiclePackageText = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageErrors VehiclePackageErrors {
            get {
                if ((this.__VehiclePackageErrors == null)) {
                    this.__VehiclePackageErrors = new VehiclePackageErrors();
                }
                return this.__VehiclePackageErrors;
            }
            set {
                this.__VehiclePackageErrors = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }

        /// <summary>
        /// Assigning 0 through the property rather than the field raises
        /// __VehiclePackageCodeSpecified. A newly built status therefore writes a
        /// VehiclePackageCode attribute of 0 even if no code is set later.
        /// </summary>
        public VehiclePackageStatus() {
            VehiclePackageCode = 0;
        }
    }

    /// <summary>
    /// Wrapper around VehiclePackageErrorCollection, whose items are written as repeated
    /// VehiclePackageError elements inside this element. Every member goes through the lazily
    /// created collection property, so none of them meets a null list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageErrors")]
    public class VehiclePackageErrors {

        /// <summary>
        /// XmlElement on a list member makes each item its own VehiclePackageError element, with no
        /// extra wrapper element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageError), ElementName="VehiclePackageError", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrorCollection __VehiclePackageErrorCollection;

        /// <summary>
        /// DispId -4 marks this as the COM enumerator. It also lets a C# foreach walk the errors,
        /// since the method returns an IEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VehiclePackageErrorCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Forwards to the collection and returns the added error so the caller can keep using it.
        /// </summary>
        public VehiclePackageError Add(VehiclePackageError obj) {
            return this.VehiclePackageErrorCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only view by position; the error list must be changed through Add, Remove or Clear.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageError this[
            int index] {
            get {
                return this.VehiclePackageErrorCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.VehiclePackageErrorCollection.Count;
            }
        }
        
        public void Clear() {
            this.VehiclePackageErrorCollection.Clear();
        }
        
        /// <summary>
        /// Looks up the error at index, removes it from the collection by object, and returns it so
        /// the caller can keep or re-add it.
        /// </summary>
        public VehiclePackageError Remove(int index) {
            VehiclePackageError obj = this.VehiclePackageErrorCollection[index];
            this.VehiclePackageErrorCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// The cast to ArrayList calls its untyped Remove, which accepts any object and does
        /// nothing when no element matches.
        /// </summary>
        public void Remove(object obj) {
           ((System.Collections.ArrayList)(this.VehiclePackageErrorCollection)).Remove(obj);
        }
    
        /// <summary>
        /// Created on first access. Setting null only makes the next access create a fresh empty
        /// collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageErrorCollection VehiclePackageErrorCollection {
            get {
                if ((this.__VehiclePackageErrorCollection == null)) {
                    this.__VehiclePackageErrorCollection = new VehiclePackageErrorCollection();
                }
                return this.__VehiclePackageErrorCollection;
            }
            set {
                this.__VehiclePackageErrorCollection = value;
            }
        }
    }

    /// <summary>
    /// One error, carried only in its Text attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageError")]
    public class VehiclePackageError {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }

        /// <summary>
        /// Text starts as an empty string rather than null.
        /// </summary>
        public VehiclePackageError() {
            Text = string.Empty;
        }
    }

    /// <summary>
    /// Same wrapper shape as VehiclePackageErrors, built over VehicleCollection from
    /// ResponseVehiclePackagesData.cs.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicles")]
    public class Vehicles {

        /// <summary>
        /// Each Vehicle is written as a Vehicle element directly inside Vehicles, with no extra
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Vehicle), ElementName="Vehicle", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehicleCollection __VehicleCollection;

        /// <summary>
        /// COM enumerator marker as in VehiclePackageErrors; also lets foreach walk the vehicles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VehicleCollection.GetEnumerator();
        }
        
        /// <summary>
        /// VehicleCollection.Add returns the same instance it stored, so the caller gets obj back.
        /// </summary>
        public Vehicle Add(Vehicle obj) {
            return this.VehicleCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only. VehicleCollection casts the element, and an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Vehicle this[
            int index] {
            get {
                return this.VehicleCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.VehicleCollection.Count;
            }
        }
        
        public void Clear() {
            this.VehicleCollection.Clear();
        }
        
        /// <summary>
        /// Fetches the element at index, then removes it by value through VehicleCollection.Remove,
        /// which drops the first equal element. Vehicle does not override Equals, so if the same
        /// object is stored twice, the earliest copy is removed, not necessarily the one at index.
        /// </summary>
        public Vehicle Remove(int index) {
            Vehicle obj = this.VehicleCollection[index];
            this.VehicleCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// The cast to ArrayList calls its untyped Remove, which accepts any object and ignores one
        /// that is not present.
        /// </summary>
        public void Remove(object obj) {
           ((System.Collections.ArrayList)(this.VehicleCollection)).Remove(obj);
        }
    
        /// <summary>
        /// Created on first access, so every other member of Vehicles can use it without a null
        /// check.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehicleCollection VehicleCollection {
            get {
                if ((this.__VehicleCollection == null)) {
                    this.__VehicleCollection = new VehicleCollection();
                }
                return this.__VehicleCollection;
            }
            set {
                this.__VehicleCollection = value;
            }
        }
    }

    /// <summary>
    /// One vehicle within a package: identifiers, descriptive strings, money values, a location and
    /// a photo count.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicle")]
    public class Vehicle {
        /// <summary>
        /// Index attribute of the Vehicle element; left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;
        
        #pragma warning disable 1591

        /// <summary>
        /// As in VehiclePackage, each null string element of this class is omitted rather than
        /// written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalVehicleID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalVehicleID;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaVehicleID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AlneTiaVehicleID;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Manufacturer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Manufacturer;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Model", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Model;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Carried as a plain string; no date parsing or format check happens here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FirstRegistrationDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FirstRegistrationDate;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Repair cost with its currency; created on first read, like the other child objects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CostOfRepairs), ElementName="CostOfRepairs", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CostOfRepairs __CostOfRepairs;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReplacementValue), ElementName="ReplacementValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReplacementValue __ReplacementValue;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Location child; created on first read, so a read alone adds an element whose three
        /// children stay omitted until set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Location), ElementName="Location", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Location __Location;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Optional text element, omitted while null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VehicleType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VehicleType;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        /// <summary>
        /// Written only while __NumberOfPhotosSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NumberOfPhotos", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NumberOfPhotos;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NumberOfPhotosSpecified;
        #pragma warning restore 1591
        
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
        public string LocalVehicleID {
            get {
                return this.__LocalVehicleID;
            }
            set {
                this.__LocalVehicleID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AlneTiaVehicleID {
            get {
                return this.__AlneTiaVehicleID;
            }
            set {
                this.__AlneTiaVehicleID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Manufacturer {
            get {
                return this.__Manufacturer;
            }
            set {
                this.__Manufacturer = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Model {
            get {
                return this.__Model;
            }
            set {
                this.__Model = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FirstRegistrationDate {
            get {
                return this.__FirstRegistrationDate;
            }
            set {
                this.__FirstRegistrationDate = value;
            }
        }
        
        /// <summary>
        /// Reading creates an empty CostOfRepairs, which then appears as an element in later
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CostOfRepairs CostOfRepairs {
            get {
                if ((this.__CostOfRepairs == null)) {
                    this.__CostOfRepairs = new CostOfRepairs();
                }
                return this.__CostOfRepairs;
            }
            set {
                this.__CostOfRepairs = value;
            }
        }
        
        /// <summary>
        /// Reading creates an empty ReplacementValue in the same way; assign null to leave it out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReplacementValue ReplacementValue {
            get {
                if ((this.__ReplacementValue == null)) {
                    this.__ReplacementValue = new ReplacementValue();
                }
                return this.__ReplacementValue;
            }
            set {
                this.__ReplacementValue = value;
            }
        }
        
        /// <summary>
        /// Reading creates an empty Location, which is then written as an element with no children
        /// until its fields are set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Location Location {
            get {
                if ((this.__Location == null)) {
                    this.__Location = new Location();
                }
                return this.__Location;
            }
            set {
                this.__Location = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VehicleType {
            get {
                return this.__VehicleType;
            }
            set {
                this.__VehicleType = value;
            }
        }
        
        /// <summary>
        /// The setter raises __NumberOfPhotosSpecified, so an assigned 0 is written while a count
        /// that was never set is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NumberOfPhotos {
            get {
                return this.__NumberOfPhotos;
            }
            set {
                this.__NumberOfPhotos = value;
                this.__NumberOfPhotosSpecified = true;
            }
        }
    }

    /// <summary>
    /// Same shape as MaxBidValue: a Currency attribute, decimal text, and a Specified flag raised
    /// by the Value setter.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CostOfRepairs")]
    public class CostOfRepairs {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Currency {
            get {
                return this.__Currency;
            }
            set {
                this.__Currency = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.__ValueSpecified = true;
            }
        }
    
        /// <summary>
        /// Currency starts as an empty string rather than null.
        /// </summary>
        public CostOfRepairs() {
            Currency = string.Empty;
        }
    }

    /// <summary>
    /// Same shape as MaxBidValue and CostOfRepairs, for the replacement value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ReplacementValue")]
    public class ReplacementValue {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Currency {
            get {
                return this.__Currency;
            }
            set {
                this.__Currency = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.__ValueSpecified = true;
            }
        }

        /// <summary>
        /// Currency starts as an empty string rather than null.
        /// </summary>
        public ReplacementValue() {
            Currency = string.Empty;
        }
    }

    /// <summary>
    /// Three optional string child elements, each omitted while null; nothing here creates or
    /// defaults them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Location")]
    public class Location {
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocationCountry", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocationCountry;
        #pragma warning restore 1591
        
        #pragma warning disable 1591
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocationPostCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocationPostCode;
        #pragma warning restore 1591
        
        #pragma warning disable 1591

        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocationRegion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocationRegion;
        #pragma warning restore 1591
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocationCountry {
            get {
                return this.__LocationCountry;
            }
            set {
                this.__LocationCountry = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocationPostCode {
            get {
                return this.__LocationPostCode;
            }
            set {
                this.__LocationPostCode = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocationRegion {
            get {
                return this.__LocationRegion;
            }
            set {
                this.__LocationRegion = value;
            }
        }
    }
}
