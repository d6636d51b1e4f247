/*
 * Defines the XML shape of a vehicle-package bid response for the XmlSerializer. VehiclePackage
 * holds identifiers, a bid-binding end date, a Bids block and a status. Bids holds a count, a
 * document link, a value and a flat list of Bid elements, each with a Bidder whose Adress carries
 * repeated Name elements. Every serialized member is a public double-underscore field, and the
 * matching property is marked XmlIgnore; it gives code access and creates a missing child object
 * on first read. Value-type members pair with a __XSpecified flag that the serializer consults and
 * that their setters raise.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
using System.Xml.Serialization;
using System.Xml.Schema;


/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackage")]
[System.Xml.Serialization.XmlRootAttribute()]
public class VehiclePackage {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=XmlSchemaForm.Unqualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Index;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalPackageID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __LocalPackageID;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="FileNumber", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __FileNumber;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="LanguageCode", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __LanguageCode;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="BidBindingEndDate", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="dateTime")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __BidBindingEndDate;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Bids), ElementName="Bids", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Bids __Bids;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageStatus), ElementName="VehiclePackageStatus", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public VehiclePackageStatus __VehiclePackageStatus;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Index {
      get { return this.__Index; }
      // The string goes straight into the field that the serializer writes as the unqualified
      // Index attribute, and a null value leaves the attribute out.
      set { this.__Index = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string LocalPackageID {
      get { return this.__LocalPackageID; }
      // Plain string setters like this one raise no flag. Because IsNullable is false, the
      // serializer omits the element while the field is null and writes it otherwise, even when it
      // is empty.
      set { this.__LocalPackageID = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string FileNumber {
      get { return this.__FileNumber; }
      set { this.__FileNumber = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string LanguageCode {
      get { return this.__LanguageCode; }
      set { this.__LanguageCode = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public System.DateTime BidBindingEndDate {
      // Returns the stored value with whatever DateTimeKind it has: Local for the constructor
      // default, or the kind a caller or the serializer assigned.
      get { return this.__BidBindingEndDate; }
      // Assigning through the property sets __BidBindingEndDateSpecified again, so the date is
      // written even if the flag had been cleared; writing the field directly leaves the flag
      // untouched.
      set { this.__BidBindingEndDate = value; this.__BidBindingEndDateSpecified = true; }
    }




    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public System.DateTime BidBindingEndDateUtc {
      // Converts the stored value to UTC, treating a Local or Unspecified value as machine-local
      // time. For example, on a UTC+2 machine a stored 12:00 reads back as 10:00 UTC.
      get { return this.__BidBindingEndDate.ToUniversalTime(); }
      // Stores the local-time equivalent, so the field keeps local times: on a UTC+2 machine,
      // assigning 10:00 UTC stores 12:00 Local. A value of Unspecified kind is taken as UTC, and a
      // Local one is stored unchanged.
      set { this.__BidBindingEndDate = value.ToLocalTime(); this.__BidBindingEndDateSpecified = true; }
    }


    

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public Bids Bids {
      get {
        // Reading this property on a package without Bids creates an empty one. From then on the
        // serializer writes a Bids element, because the field is no longer null; only reading
        // __Bids avoids that.
        if (__Bids == null) {
          __Bids = new Bids();
        }
        return this.__Bids;
      }
      // Assigning null drops the Bids element from the output until the getter is read again.
      set { this.__Bids = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public VehiclePackageStatus VehiclePackageStatus {
      get {
        // As with Bids, the first read plants a default status. Its constructor sets
        // VehiclePackageCode to 0 and marks it specified, so the status element then carries
        // VehiclePackageCode="0".
        if (__VehiclePackageStatus == null) {
          __VehiclePackageStatus = new VehiclePackageStatus();
        }
        return this.__VehiclePackageStatus;
      }
      set { this.__VehiclePackageStatus = value; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BidBindingEndDateSpecified = true;

    /// <summary>
    /// A new package takes the current local time as its bid-binding end date. The field is set
    /// directly and the flag is already true from its initializer, so a serializer reading a
    /// document without that element keeps this time.
    /// </summary>
    public VehiclePackage() {
            this.__BidBindingEndDate = System.DateTime.Now;
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Bids")]
[System.Xml.Serialization.XmlRootAttribute()]
public class Bids {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="QuantityOfBids", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="int")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __QuantityOfBids;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidsDocument), ElementName="BidsDocument", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidsDocument __BidsDocument;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidValue), ElementName="BidValue", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidValue __BidValue;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Bid), ElementName="Bid", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidCollection __BidCollection;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public int QuantityOfBids {
      // QuantityOfBids is stored on its own and is not computed from BidCollection, so code that
      // adds Bid items sets the count separately.
      get { return this.__QuantityOfBids; }
      // Setting the count raises __QuantityOfBidsSpecified. That flag starts true, so a fresh Bids
      // writes QuantityOfBids as 0 unless a caller clears it.
      set { this.__QuantityOfBids = value; this.__QuantityOfBidsSpecified = true; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public BidsDocument BidsDocument {
      get {
        // A new BidsDocument stamps CreationDate with the current local time through its property,
        // so reading this getter alone yields a BidsDocument element with that date attribute and
        // empty text.
        if (__BidsDocument == null) {
          __BidsDocument = new BidsDocument();
        }
        return this.__BidsDocument;
      }
      set { this.__BidsDocument = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public BidValue BidValue {
      get {
        // The new BidValue starts with an empty Currency and a Value of 0 with its flag set, so a
        // first read produces an element with Currency="" and the text 0.
        if (__BidValue == null) {
          __BidValue = new BidValue();
        }
        return this.__BidValue;
      }
      set { this.__BidValue = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public BidCollection BidCollection {
      get {
        // The field's XmlElement attribute names Bid as the item type, so each item is written as
        // a repeated Bid child of Bids with no wrapper. An empty collection writes no Bid
        // elements, just as null does, so this lazy creation leaves the output unchanged.
        if (__BidCollection == null) {
          __BidCollection = new BidCollection();
        }
        return this.__BidCollection;
      }
      set { this.__BidCollection = value; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QuantityOfBidsSpecified = true;

    /// <summary>
    /// The constructor sets nothing: each child object stays null until its getter is read, and
    /// QuantityOfBids starts at 0 with its flag already true.
    /// </summary>
    public Bids() {
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="BidsDocument")]
[System.Xml.Serialization.XmlRootAttribute()]
public class BidsDocument {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", Form=XmlSchemaForm.Unqualified, DataType="dateTime")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __CreationDate;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Value;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public System.DateTime CreationDate {
      get { return this.__CreationDate; }
      // Raises __CreationDateSpecified. The constructor goes through this setter, so the flag is
      // true on a new instance even if the initializer were changed.
      set { this.__CreationDate = value; this.__CreationDateSpecified = true; }
    }




    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public System.DateTime CreationDateUtc {
      get { return this.__CreationDate.ToUniversalTime(); }
      // Same conversion as BidBindingEndDateUtc: the field keeps local time, and only this view is
      // UTC.
      set { this.__CreationDate = value.ToLocalTime(); this.__CreationDateSpecified = true; }
    }


    

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Value {
      // Value is the element's text, typed anyURI for the serializer. The string is stored as
      // given, and a null value leaves the element with no text.
      get { return this.__Value; }
      set { this.__Value = value; }
    }

   
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified = true;

    public BidsDocument() {
            // Unlike VehiclePackage and Bid, this class sets its date through the property rather
            // than the field; either way the Specified flag ends up true.
            this.CreationDate = System.DateTime.Now;
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="BidValue")]
[System.Xml.Serialization.XmlRootAttribute()]
public class BidValue {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", Form=XmlSchemaForm.Unqualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Currency;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __Value;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Currency {
      get { return this.__Currency; }
      // Currency is an unqualified attribute: an empty string is written as an empty attribute,
      // while null omits it.
      set { this.__Currency = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public decimal Value {
      get { return this.__Value; }
      // Value is the element's decimal text. Setting it raises __ValueSpecified, which already
      // starts true, so 0 is written when nothing has been assigned.
      set { this.__Value = value; this.__ValueSpecified = true; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;

    public BidValue() {
            // Currency starts empty rather than null, so a new BidValue carries the Currency
            // attribute unless a caller sets it to null.
            this.Currency = global::System.String.Empty;
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Bid")]
[System.Xml.Serialization.XmlRootAttribute()]
public class Bid {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=XmlSchemaForm.Unqualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Index;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Rank", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="int")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __Rank;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="BidID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __BidID;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Bidder), ElementName="Bidder", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Bidder __Bidder;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="DateOfBid", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="dateTime")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __DateOfBid;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BidBidValue), ElementName="BidValue", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public BidBidValue __BidValue;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Index {
      get { return this.__Index; }
      // Like the package's Index, this is an unqualified attribute on the Bid element that is
      // omitted while null.
      set { this.__Index = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public int Rank {
      get { return this.__Rank; }
      // Rank is a plain int with no check on range or on uniqueness across the list. Setting it
      // raises __RankSpecified, which is already true, so a new Bid writes Rank 0.
      set { this.__Rank = value; this.__RankSpecified = true; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string BidID {
      get { return this.__BidID; }
      set { this.__BidID = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public Bidder Bidder {
      get {
        // Reading Bidder on a new Bid creates an empty Bidder, which writes isBVUHMember as false
        // because that member's flag starts true.
        if (__Bidder == null) {
          __Bidder = new Bidder();
        }
        return this.__Bidder;
      }
      set { this.__Bidder = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public System.DateTime DateOfBid {
      get { return this.__DateOfBid; }
      // Setting the date raises __DateOfBidSpecified, the same pattern as BidBindingEndDate.
      set { this.__DateOfBid = value; this.__DateOfBidSpecified = true; }
    }




    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public System.DateTime DateOfBidUtc {
      get { return this.__DateOfBid.ToUniversalTime(); }
      // Stores local time: on a UTC-5 machine, assigning 15:00 UTC stores 10:00 Local, and
      // DateOfBidUtc then reads back 15:00.
      set { this.__DateOfBid = value.ToLocalTime(); this.__DateOfBidSpecified = true; }
    }


    

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public BidBidValue BidValue {
      get {
        // The bid's own value is a BidBidValue, separate from the BidValue held in Bids, although
        // both serialize as an element named BidValue with a Currency attribute and decimal text.
        if (__BidValue == null) {
          __BidValue = new BidBidValue();
        }
        return this.__BidValue;
      }
      set { this.__BidValue = value; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RankSpecified = true;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __DateOfBidSpecified = true;

    public Bid() {
            // When the serializer reads a Bid that has no DateOfBid element, the time taken here
            // at construction stays in place and is marked specified.
            this.__DateOfBid = System.DateTime.Now;
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Bidder")]
[System.Xml.Serialization.XmlRootAttribute()]
public class Bidder {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="BidderID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __BidderID;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="isBVUHMember", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __isBVUHMember;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Adress), ElementName="Adress", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Adress __Adress;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string BidderID {
      get { return this.__BidderID; }
      set { this.__BidderID = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public bool isBVUHMember {
      get { return this.__isBVUHMember; }
      // The field defaults to false and its flag starts true, so a new Bidder writes isBVUHMember
      // as false; setting the property keeps the flag raised.
      set { this.__isBVUHMember = value; this.__isBVUHMemberSpecified = true; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public Adress Adress {
      get {
        // The first read creates an empty Adress. Its strings are all null and its Name list is
        // null, so it serializes as an empty Adress element.
        if (__Adress == null) {
          __Adress = new Adress();
        }
        return this.__Adress;
      }
      set { this.__Adress = value; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __isBVUHMemberSpecified = true;

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Adress")]
[System.Xml.Serialization.XmlRootAttribute()]
public class Adress {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Name), ElementName="Name", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public NameCollection __NameCollection;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Street", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Street;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Country", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Country;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Postcode", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Postcode;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="City", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __City;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Telephone;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone2", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Telephone2;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Fax", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Fax;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="EmailAdress", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __EmailAdress;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="ContactName", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __ContactName;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="Department", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Department;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public NameCollection NameCollection {
      get {
        // The field's XmlElement attribute writes each Name as a repeated Name child of Adress
        // with no wrapper; a null or empty list writes none.
        if (__NameCollection == null) {
          __NameCollection = new NameCollection();
        }
        return this.__NameCollection;
      }
      set { this.__NameCollection = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Street {
      // These string members follow the package's rule: a null field is omitted, and a non-null
      // one, even an empty string, becomes an element.
      get { return this.__Street; }
      set { this.__Street = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Country {
      get { return this.__Country; }
      set { this.__Country = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Postcode {
      get { return this.__Postcode; }
      set { this.__Postcode = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string City {
      get { return this.__City; }
      set { this.__City = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Telephone {
      get { return this.__Telephone; }
      set { this.__Telephone = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Telephone2 {
      get { return this.__Telephone2; }
      set { this.__Telephone2 = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Fax {
      get { return this.__Fax; }
      set { this.__Fax = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string EmailAdress {
      // The XML element name comes from the field's ElementName, so renaming this property leaves
      // the serialized name unchanged.
      get { return this.__EmailAdress; }
      set { this.__EmailAdress = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string ContactName {
      get { return this.__ContactName; }
      set { this.__ContactName = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Department {
      get { return this.__Department; }
      set { this.__Department = value; }
    }
}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Name")]
[System.Xml.Serialization.XmlRootAttribute()]
public class Name {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pos")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Pos __Pos;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Value;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public Pos Pos {
      // The setter switches the Pos attribute on. An unset Pos is not written.
      get { return this.__Pos; }
      set { this.__Pos = value; this.__PosSpecified = true; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Value {
      // Value is the text of the Name element; Pos, once set, appears as its attribute.
      get { return this.__Value; }
      set { this.__Value = value; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PosSpecified = false;

    /// <summary>
    /// The constructor clears the Pos flag even though its initializer already does so.
    /// </summary>
    public Name() {
            this.__PosSpecified = false;
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="BidBidValue")]
[System.Xml.Serialization.XmlRootAttribute()]
public class BidBidValue {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", Form=XmlSchemaForm.Unqualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Currency;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType="decimal")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __Value;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Currency {
      get { return this.__Currency; }
      // Same shape as BidValue: Currency starts empty and is written as Currency="" unless it is
      // set to null.
      set { this.__Currency = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public decimal Value {
      get { return this.__Value; }
      // Setting the value raises __ValueSpecified; a fresh BidBidValue writes 0 as its text.
      set { this.__Value = value; this.__ValueSpecified = true; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;

    public BidBidValue() {
            this.Currency = global::System.String.Empty;
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageStatus")]
[System.Xml.Serialization.XmlRootAttribute()]
public class VehiclePackageStatus {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageCode", Form=XmlSchemaForm.Unqualified, DataType="int")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __VehiclePackageCode;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageText", Form=XmlSchemaForm.Unqualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __VehiclePackageText;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageErrors), ElementName="VehiclePackageErrors", IsNullable=false, Form=XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public VehiclePackageErrors __VehiclePackageErrors;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Value;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public int VehiclePackageCode {
      get { return this.__VehiclePackageCode; }
      // The int attribute pairs with __VehiclePackageCodeSpecified. The constructor assigns 0
      // through this setter, so a new status writes VehiclePackageCode="0" unless the flag is
      // cleared.
      set { this.__VehiclePackageCode = value; this.__VehiclePackageCodeSpecified = true; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string VehiclePackageText {
      get { return this.__VehiclePackageText; }
      // VehiclePackageText is an unqualified string attribute that is omitted while null.
      set { this.__VehiclePackageText = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public VehiclePackageErrors VehiclePackageErrors {
      get {
        // The first read creates an empty VehiclePackageErrors, and with it a VehiclePackageErrors
        // element in the output even when it holds no errors.
        if (__VehiclePackageErrors == null) {
          __VehiclePackageErrors = new VehiclePackageErrors();
        }
        return this.__VehiclePackageErrors;
      }
      set { this.__VehiclePackageErrors = value; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Value {
      // Value is the status element's text, so the element can carry text next to its attributes
      // and its VehiclePackageErrors child.
      get { return this.__Value; }
      set { this.__Value = value; }
    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VehiclePackageCodeSpecified = true;

        public VehiclePackageStatus() {
            // The explicit 0 equals the int default; going through the property also raises the
            // Specified flag.
            this.VehiclePackageCode = ((int)(0));
        }

}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageErrors")]
[System.Xml.Serialization.XmlRootAttribute()]
public class VehiclePackageErrors
{

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Type = typeof(VehiclePackageError), ElementName = "VehiclePackageError", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public VehiclePackageErrorCollection __VehiclePackageErrorCollection;

    /// <remarks/>
    [System.Runtime.InteropServices.DispId(-4)]
    public System.Collections.IEnumerator GetEnumerator()
    {
        // This and every other member below go through the VehiclePackageErrorCollection property,
        // so even enumerating or reading Count creates an empty list when none exists. DispId(-4)
        // marks this method as the COM enumerator member.
        return this.VehiclePackageErrorCollection.GetEnumerator();
    }

    /// <remarks/>
    public VehiclePackageError Add(VehiclePackageError obj)
    {
        // Passes the argument to the collection's Add and returns that call's result.
        return this.VehiclePackageErrorCollection.Add(obj);
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public VehiclePackageError this[int index]
    {
        get
        {
            // The indexer is read-only here; replacing an item has to go through
            // VehiclePackageErrorCollection directly.
            return this.VehiclePackageErrorCollection[index];
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public int Count
    {
        get
        {
            // On a wrapper with no list yet, this first creates the empty list and then reports
            // its count.
            return this.VehiclePackageErrorCollection.Count;
        }
    }

    /// <remarks/>
    public void Clear()
    {
        // Clear empties the list but keeps the list object, so the wrapper element stays in the
        // output.
        this.VehiclePackageErrorCollection.Clear();
    }

    /// <remarks/>
    public VehiclePackageError Remove(int index)
    {
        // Fetches the item first so it can be returned; the removal itself then goes by value, not
        // by position.
        VehiclePackageError obj = this.VehiclePackageErrorCollection[index];
        this.VehiclePackageErrorCollection.Remove(obj);
        return obj;
    }

    /// <remarks/>
    public void Remove(object obj)
    {
        // Passes the argument straight to the collection's Remove without a type check.
        this.VehiclePackageErrorCollection.Remove(obj);
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public VehiclePackageErrorCollection VehiclePackageErrorCollection
    {
        get
        {
            // The field's XmlElement attribute makes each error a repeated VehiclePackageError
            // child of VehiclePackageErrors with no further wrapper.
            if (__VehiclePackageErrorCollection == null)
            {
                __VehiclePackageErrorCollection = new VehiclePackageErrorCollection();
            }
            return this.__VehiclePackageErrorCollection;
        }
        set
        {
            // Assigning null is accepted; the next member call replaces it with a new empty list.
            this.__VehiclePackageErrorCollection = value;
        }
    }
}

/// <remarks/>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageError")]
[System.Xml.Serialization.XmlRootAttribute()]
public class VehiclePackageError {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=XmlSchemaForm.Unqualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Text;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnore()]
    public string Text {
      get { return this.__Text; }
      // Text is the error's only serialized member, written as an unqualified attribute.
      set { this.__Text = value; }
    }

    public VehiclePackageError() {
            // Text starts empty, so a new error writes Text="" rather than omitting the attribute.
            this.Text = global::System.String.Empty;
        }
}
}
