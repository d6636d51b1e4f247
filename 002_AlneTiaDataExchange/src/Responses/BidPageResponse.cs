/*
 * Maps a page of bids to and from XML through XmlSerializer. BidPageResponseBid is the central
 * record: it holds rank, ID and date as plain elements and nests a Bidder (which nests an Adress),
 * a BidValue and a BidDocument. Every class keeps its data in public double-underscore fields,
 * which carry the XML attributes and are what the serializer reads and writes. The XmlIgnore'd
 * properties of the same names wrap those fields for code. The two document classes and BidValue
 * pair a value with a Specified flag that their setters raise, and the nested-object getters of
 * Bid and Bidder create an empty child on first read.
 */
using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.EasyOnline;


namespace AlneTia.Data.Exchange.Responses
{
    /// <summary>
    /// Maps to the XML type BidsDocument, which is an element with a CreationDate attribute and
    /// __Value as its text content.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlType(TypeName="BidsDocument")]
    public class BidPageResponseBidsDocument {
        
        /// <summary>
        /// Written as an unqualified xs:dateTime attribute. XmlSerializer pairs it by name with
        /// __CreationDateSpecified below and writes it only while that flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <summary>
        /// The serializer does not write this as data but reads it as the presence flag for
        /// __CreationDate. It is set when parsed XML contains the attribute and by either date
        /// setter, and nothing in this class clears it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <summary>
        /// Holds the element's text content unchanged; a null value writes no text.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        /// <summary>
        /// Accessor for code; XmlIgnore keeps the date from being written a second time next to the
        /// __CreationDate field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreationDate {
            get {
                return __CreationDate;
            }
            set {
                __CreationDate = value;
                // Marks the date as present so the serializer emits the attribute. Assigning
                // __CreationDate directly skips this step.
                __CreationDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Shows the same stored value in UTC. The field keeps local time, and this property
        /// converts on every get and set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreationDateUtc {
            get {
                // For example, on a machine at UTC+1 a stored 13:00 local reads back as 12:00 UTC.
                // ToUniversalTime treats a value of Kind Unspecified as local.
                return __CreationDate.ToUniversalTime();
            }
            set {
                // Converts to local time before storing, so assigning 12:00 UTC on a UTC+1 machine
                // stores 13:00. ToLocalTime returns a value of Kind Local unchanged.
                __CreationDate = value.ToLocalTime();
                __CreationDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return __Value;
            }
            set {
                __Value = value;
            }
        }

        /// <summary>
        /// Defaults the date to the current local time without raising __CreationDateSpecified. A
        /// new instance therefore writes no CreationDate attribute until a date setter runs or the
        /// value comes from parsed XML.
        /// </summary>
        public BidPageResponseBidsDocument()
        {
            __CreationDate = DateTime.Now;
        }
    }

    /// <summary>
    /// Maps to MaxBidValue: a Currency attribute with the amount as element text. The amount is
    /// kept as a string, so unlike BidPageResponseBidValue there is no decimal parsing and no
    /// Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MaxBidValue")]
    public class BidPageResponseMaxBidValue {
        
        /// <summary>
        /// Unqualified string attribute, left out of the output while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Currency {
            get {
                return __Currency;
            }
            set {
                __Currency = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return __Value;
            }
            set {
                __Value = value;
            }
        }
    }

    /// <summary>
    /// Maps to Bid: an Index attribute plus Rank, BidID, Bidder, DateOfBid, BidValue and
    /// BidDocument as namespace-qualified child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Bid")]
    public class BidPageResponseBid {
        
        /// <summary>
        /// Kept as a string attribute, so no numeric check is made on it; it is omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;
        
        /// <summary>
        /// A plain int with no Specified partner, so Rank is always written, as 0 when never set. A
        /// Bid parsed without a Rank element keeps 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(int), ElementName="Rank", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Rank;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="BidID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BidID;
        
        /// <summary>
        /// While this is null no Bidder element is written. Reading the Bidder property fills it
        /// with an empty instance, and from then on an empty element is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageResponseBidder), ElementName="Bidder", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageResponseBidder __Bidder;
        
        /// <summary>
        /// Written as xs:dateTime on every serialization because there is no Specified flag; it
        /// holds DateTime.MinValue when never set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.DateTime), ElementName="DateOfBid", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __DateOfBid;
        
        /// <summary>
        /// Serialized like __Bidder: omitted while null, and present once it is set or read through
        /// the BidValue getter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageResponseBidValue), ElementName="BidValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageResponseBidValue __BidValue;
        
        /// <summary>
        /// Same rule: omitted while null, and written once it is set or read through the
        /// BidDocument getter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageResponseBidDocument), ElementName="BidDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageResponseBidDocument __BidDocument;
        
        /// <summary>
        /// Each property in this class is XmlIgnore'd and only forwards to its __ field, so XML
        /// names and types come solely from the field attributes above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Index {
            get {
                return __Index;
            }
            set {
                __Index = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Rank {
            get {
                return __Rank;
            }
            set {
                __Rank = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BidID {
            get {
                return __BidID;
            }
            set {
                __BidID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageResponseBidder Bidder {
            get {
                // Creates an empty Bidder on first read so callers can reach Bid.Bidder.Adress
                // without null checks. As a side effect, just reading the property makes the bid
                // serialize a Bidder element.
                if ((this.__Bidder == null)) {
                    this.__Bidder = new BidPageResponseBidder();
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
                return __DateOfBid;
            }
            set {
                __DateOfBid = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageResponseBidValue BidValue {
            get {
                // Same lazy creation as Bidder. A fresh BidValue has a zero amount and
                // __ValueSpecified false.
                if ((this.__BidValue == null)) {
                    this.__BidValue = new BidPageResponseBidValue();
                }
                return this.__BidValue;
            }
            set {
                this.__BidValue = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageResponseBidDocument BidDocument {
            get {
                // Same lazy creation. The new BidDocument gets the current local time but no
                // Specified flag, so it serializes without a CreationDate attribute.
                if ((this.__BidDocument == null)) {
                    this.__BidDocument = new BidPageResponseBidDocument();
                }
                return this.__BidDocument;
            }
            set {
                this.__BidDocument = value;
            }
        }
    }

    /// <summary>
    /// Maps to Bidder, a wrapper whose only content is a single Adress element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Bidder")]
    public class BidPageResponseBidder {
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidPageResponseAdress), ElementName="Adress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BidPageResponseAdress __Adress;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BidPageResponseAdress Adress {
            get {
                // Creates an empty address on first read, so the getter never returns null. After
                // that read, the Bidder serializes with an empty Adress element.
                if ((this.__Adress == null)) {
                    this.__Adress = new BidPageResponseAdress();
                }
                return this.__Adress;
            }
            set {
                this.__Adress = value;
            }
        }
    }

    /// <summary>
    /// Maps to Adress, which holds eleven optional string elements of contact data.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Adress")]
    public class BidPageResponseAdress {
        
        /// <summary>
        /// With IsNullable=false, each string element is left out when its value is null instead of
        /// being written with xsi:nil. When reading, an absent element stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Street", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Street;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Country", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Country;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Postcode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Postcode;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="City", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __City;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone2", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone2;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Fax", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Fax;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EmailAdress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EmailAdress;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ContactName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ContactName;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Department", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Department;
        
        /// <summary>
        /// These properties only forward to the fields; none of them trims, validates or defaults a
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Street {
            get {
                return __Street;
            }
            set {
                __Street = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Country {
            get {
                return __Country;
            }
            set {
                __Country = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Postcode {
            get {
                return __Postcode;
            }
            set {
                __Postcode = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string City {
            get {
                return __City;
            }
            set {
                __City = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Telephone {
            get {
                return __Telephone;
            }
            set {
                __Telephone = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Telephone2 {
            get {
                return __Telephone2;
            }
            set {
                __Telephone2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Fax {
            get {
                return __Fax;
            }
            set {
                __Fax = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EmailAdress {
            get {
                return __EmailAdress;
            }
            set {
                __EmailAdress = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ContactName {
            get {
                return __ContactName;
            }
            set {
                __ContactName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Department {
            get {
                return __Department;
            }
            set {
                __Department = value;
            }
        }
    }

    /// <summary>
    /// Maps to BidValue: a Currency attribute with a decimal amount as element text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidValue")]
    public class BidPageResponseBidValue {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;
        
        /// <summary>
        /// Parsed and written as xs:decimal, so an amount such as 1500.50 round-trips exactly,
        /// while non-numeric text makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        /// <summary>
        /// Raised only by the Value setter and never cleared here, not even when Value is set back
        /// to 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Currency {
            get {
                return __Currency;
            }
            set {
                __Currency = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal Value {
            get {
                return __Value;
            }
            set {
                __Value = value;
                // Marks the amount as assigned, so an explicit 0 can be told apart from a value
                // that was never set.
                __ValueSpecified = true;
            }
        }
    }

    /// <summary>
    /// Maps to BidDocument. It has the same shape and date handling as BidPageResponseBidsDocument:
    /// a CreationDate attribute controlled by its Specified flag, and string text content.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidDocument")]
    public class BidPageResponseBidDocument {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreationDate {
            get {
                return __CreationDate;
            }
            set {
                __CreationDate = value;
                // As in the bids document, assigning the date is what lets it be serialized.
                __CreationDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreationDateUtc {
            get {
                // Stored as local time and converted on each access; a stored 13:00 at UTC+1 reads
                // as 12:00 UTC.
                return __CreationDate.ToUniversalTime();
            }
            set {
                // Converts the incoming value to local time and flags it as specified in the same
                // step.
                __CreationDate = value.ToLocalTime();
                __CreationDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return __Value;
            }
            set {
                __Value = value;
            }
        }

        public BidPageResponseBidDocument()
        {
            // Defaults to now without setting the Specified flag, matching the constructor of
            // BidPageResponseBidsDocument.
            __CreationDate = DateTime.Now;
        }
    }
}
