namespace AlneTia.Data.Exchange.ResponseBidPage {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Bidder", AnonymousType=false)]
    public class Bidder {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BidderID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BidderID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="isBVUHMember", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __isBVUHMember;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __isBVUHMemberSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Adress), ElementName="Adress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Adress __Adress;
        
        private string districtCourtField;
        
        private string taxNumberField;

        private string tradeRegisterNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BidderID {
            get {
                return this.__BidderID;
            }
            set {
                this.__BidderID = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBVUHMember {
            get {
                return this.__isBVUHMember;
            }
            set {
                this.__isBVUHMember = value;
                this.__isBVUHMemberSpecified = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string DistrictCourt {
            get {
                return this.districtCourtField;
            }
            set {
                this.districtCourtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string TaxNumber {
            get {
                return this.taxNumberField;
            }
            set {
                this.taxNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string TradeRegisterNumber
        {
            get
            {
                return this.tradeRegisterNumberField;
            }
            set
            {
                this.tradeRegisterNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Adress", AnonymousType=false)]
    public class Adress {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Name), ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public NameCollection __NameCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Street", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Street;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Country", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Country;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Postcode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Postcode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="City", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __City;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone2", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone2;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Fax", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Fax;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EmailAdress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EmailAdress;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ContactName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ContactName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Department", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Department;

        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Street {
            get {
                return this.__Street;
            }
            set {
                this.__Street = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Country {
            get {
                return this.__Country;
            }
            set {
                this.__Country = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Postcode {
            get {
                return this.__Postcode;
            }
            set {
                this.__Postcode = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string City {
            get {
                return this.__City;
            }
            set {
                this.__City = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Telephone {
            get {
                return this.__Telephone;
            }
            set {
                this.__Telephone = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Telephone2
        {
            get
            {
                return this.__Telephone2;
            }
            set
            {
                this.__Telephone2 = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Fax {
            get {
                return this.__Fax;
            }
            set {
                this.__Fax = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EmailAdress {
            get {
                return this.__EmailAdress;
            }
            set {
                this.__EmailAdress = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ContactName {
            get {
                return this.__ContactName;
            }
            set {
                this.__ContactName = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Name", AnonymousType=false)]
    public class Name {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pos", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Pos;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PosSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        public Name() {
            this.__PosSpecified = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Pos {
            get {
                return this.__Pos;
            }
            set {
                this.__Pos = value;
                this.__PosSpecified = true;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidValue", AnonymousType=false)]
    public class BidValue {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        public BidValue() {
            this.Currency = string.Empty;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Currency {
            get {
                return this.__Currency;
            }
            set {
                this.__Currency = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidDocument", AnonymousType=false)]
    public class BidDocument {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        public BidDocument() {
            this.CreationDate = System.DateTime.Now;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidDocumentForOwner", AnonymousType=false)]
    public class BidDocumentForOwner {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;

        public BidDocumentForOwner()
        {
            this.CreationDate = System.DateTime.Now;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreationDate
        {
            get
            {
                return this.__CreationDate;
            }
            set
            {
                this.__CreationDate = value;
                this.__CreationDateSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreationDateUtc
        {
            get
            {
                return this.__CreationDate.ToUniversalTime();
            }
            set
            {
                this.__CreationDate = value.ToLocalTime();
                this.__CreationDateSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value
        {
            get
            {
                return this.__Value;
            }
            set
            {
                this.__Value = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BillDocument", AnonymousType=false)]
    public class BillDocument {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        public BillDocument() {
            this.CreationDate = System.DateTime.Now;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UserData", AnonymousType=false)]
    public class UserData {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageStatus", AnonymousType=false)]
    public class VehiclePackageStatus {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageCode", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VehiclePackageCode;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VehiclePackageCodeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageText", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VehiclePackageText;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageErrors), ElementName="VehiclePackageErrors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrors __VehiclePackageErrors;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;

        public VehiclePackageStatus()
        {
            this.VehiclePackageCode = 0;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VehiclePackageCode
        {
            get
            {
                return this.__VehiclePackageCode;
            }
            set
            {
                this.__VehiclePackageCode = value;
                this.__VehiclePackageCodeSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VehiclePackageText
        {
            get
            {
                return this.__VehiclePackageText;
            }
            set
            {
                this.__VehiclePackageText = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageErrors VehiclePackageErrors
        {
            get
            {
                if ((this.__VehiclePackageErrors == null))
                {
                    this.__VehiclePackageErrors = new VehiclePackageErrors();
                }
                return this.__VehiclePackageErrors;
            }
            set
            {
                this.__VehiclePackageErrors = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value
        {
            get
            {
                return this.__Value;
            }
            set
            {
                this.__Value = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageErrors", AnonymousType=false)]
    public class VehiclePackageErrors {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageError), ElementName="VehiclePackageError", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrorCollection __VehiclePackageErrorCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.VehiclePackageErrorCollection.Count;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageErrorCollection VehiclePackageErrorCollection
        {
            get
            {
                if ((this.__VehiclePackageErrorCollection == null))
                {
                    this.__VehiclePackageErrorCollection = new VehiclePackageErrorCollection();
                }
                return this.__VehiclePackageErrorCollection;
            }
            set
            {
                this.__VehiclePackageErrorCollection = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageError this[int index]
        {
            get
            {
                return this.VehiclePackageErrorCollection[index];
            }
        }

        /// <remarks/>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.VehiclePackageErrorCollection.GetEnumerator();
        }

        /// <remarks/>
        public VehiclePackageError Add(VehiclePackageError obj)
        {
            return this.VehiclePackageErrorCollection.Add(obj);
        }

        /// <remarks/>
        public void Clear()
        {
            this.VehiclePackageErrorCollection.Clear();
        }

        /// <remarks/>
        public VehiclePackageError Remove(int index)
        {
            VehiclePackageError tmp = this.VehiclePackageErrorCollection[index];
            this.VehiclePackageErrorCollection.Remove(tmp);
            return tmp;
        }

        /// <remarks/>
        public void Remove(object obj)
        {
            this.VehiclePackageErrorCollection.Remove(obj);
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageError", AnonymousType=false)]
    public class VehiclePackageError {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;

        public VehiclePackageError()
        {
            this.Text = string.Empty;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Text
        {
            get
            {
                return this.__Text;
            }
            set
            {
                this.__Text = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OfferValidUntil", AnonymousType=false)]
    public class OfferValidUntil {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EndDateReached", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EndDateReached;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EndDateReachedSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __Value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool ValueSpecified;
        
        public OfferValidUntil() {
            this.__EndDateReachedSpecified = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateReached {
            get {
                return this.__EndDateReached;
            }
            set {
                this.__EndDateReached = value;
                this.__EndDateReachedSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="dateTime")]
        public System.DateTime Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
                this.ValueSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime ValueUtc {
            get {
                return this.__Value.ToUniversalTime();
            }
            set {
                this.__Value = value.ToLocalTime();
                this.ValueSpecified = true;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CoverLetter", AnonymousType=false)]
    public class CoverLetter {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        public CoverLetter() {
            this.CreationDate = System.DateTime.Now;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BidDocumentsForOwner", AnonymousType=false)]
    public class BidDocumentsForOwner {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        public BidDocumentsForOwner() {
            this.CreationDate = System.DateTime.Now;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AnonymousBidsPage", AnonymousType=false)]
    public class AnonymousBidsPage {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        public AnonymousBidsPage() {
            this.CreationDate = System.DateTime.Now;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ForeignBidsPage", AnonymousType=false)]
    public class ForeignBidsPage {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreationDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        public ForeignBidsPage() {
            this.CreationDate = System.DateTime.Now;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AdditionalDocument {

        private string aD_IndexField;

        private System.DateTime creationDateField;

        private string keyField;

        private string descriptionField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AD_Index
        {
            get
            {
                return this.aD_IndexField;
            }
            set
            {
                this.aD_IndexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CreationDate
        {
            get
            {
                return this.creationDateField;
            }
            set
            {
                this.creationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public class ForeignBidsData
    {

        private System.Nullable<System.DateTime> creationDate;

        private System.Xml.XmlElement foreignXml;

        private string description;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CreationDate
        {
            get
            {
                return this.creationDate.Value;
            }
            set
            {
                this.creationDate = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreationDateSpecified
        {
            get
            {
                return this.creationDate.HasValue;
            }
            set
            {
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement ForeignXml
        {
            get
            {
                return this.foreignXml;
            }
            set
            {
                this.foreignXml = value;
            }
        }
    }
}
