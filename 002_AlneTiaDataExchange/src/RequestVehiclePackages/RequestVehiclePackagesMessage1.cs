/*
 * Maps one part of a vehicle-package request onto XML through XmlSerializer attributes: names,
 * vehicle packages with a starting bid, payment instructions, remarks, owner info and a list of
 * vehicles. Each class keeps its XML mapping on public double-underscore fields and gives
 * same-named properties marked XmlIgnore, so reading and writing the properties never changes the
 * XML shape. Optional values follow the serializer's convention of a bool member ending in
 * "Specified": the member is written only while that flag is true, and several setters turn the
 * flag on. Vehicles wraps a lazily created collection so callers can add, count and enumerate
 * vehicles without creating it first.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Serialized as text content with an optional Pos attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Name")]
    public class Name
    {
        
        /// <summary>
        /// Emitted only while __PosSpecified is true, because the serializer pairs a member with a
        /// bool named after it plus "Specified".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pos")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pos __Pos;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PosSpecified;
        
        /// <summary>
        /// The string becomes the element's text, so a Name serializes as a single element holding
        /// this value.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Pos Pos
        {
            get
            {
                return this.__Pos;
            }
            // Assigning Pos also marks it as present, so an explicitly set value is always
            // written.
            set
            {
                this.__Pos = value;
                this.__PosSpecified = true;
            }
        }
        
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
        
        /// <summary>
        /// The flag starts true, so Pos is written even when no value was assigned, carrying the
        /// field's default value.
        /// </summary>
        public Name()
        {
            this.__PosSpecified = true;
        }
    }
    
    /// <summary>
    /// Carries text content with StartBid and StartBidCurrency attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageType")]
    public class VehiclePackageType
    {
        
        /// <summary>
        /// With __StartBidSpecified false this attribute is left out, so an unset bid never appears
        /// as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StartBid", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __StartBid;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StartBidSpecified;
        
        /// <summary>
        /// No Specified flag exists here; the serializer writes this attribute whenever it is
        /// non-null and omits it when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StartBidCurrency", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StartBidCurrency;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int StartBid
        {
            get
            {
                return this.__StartBid;
            }
            set
            {
                // Setting the flag here means that once any value is assigned, even 0, the
                // StartBid attribute appears.
                this.__StartBid = value;
                this.__StartBidSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StartBidCurrency
        {
            get
            {
                return this.__StartBidCurrency;
            }
            set
            {
                this.__StartBidCurrency = value;
            }
        }
        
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
        
        /// <summary>
        /// Goes through the property, so every new instance writes StartBidCurrency="EUR" unless a
        /// caller replaces it or sets it to null.
        /// </summary>
        public VehiclePackageType()
        {
            this.StartBidCurrency = "EUR";
        }
    }
    
    /// <summary>
    /// Every string member is a child element; most are mapped on fields, while CustomerID is
    /// mapped on its property.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PaymentInstructions")]
    public class PaymentInstructions
    {
        
        /// <summary>
        /// IsNullable=false means a null value is left out entirely rather than written as an
        /// xsi:nil element; the same holds for the string elements below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Currency", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MethodOfPayment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MethodOfPayment;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BankCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BankCode;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AccountNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AccountNumber;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AccountHolder", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AccountHolder;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Remarks", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Remarks;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FinancialInstitute", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FinancialInstitute;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Currency
        {
            get
            {
                return this.__Currency;
            }
            set
            {
                this.__Currency = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MethodOfPayment
        {
            get
            {
                return this.__MethodOfPayment;
            }
            set
            {
                this.__MethodOfPayment = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BankCode
        {
            get
            {
                return this.__BankCode;
            }
            set
            {
                this.__BankCode = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.__AccountNumber;
            }
            set
            {
                this.__AccountNumber = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AccountHolder
        {
            get
            {
                return this.__AccountHolder;
            }
            set
            {
                this.__AccountHolder = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Remarks
        {
            get
            {
                return this.__Remarks;
            }
            set
            {
                this.__Remarks = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FinancialInstitute
        {
            get
            {
                return this.__FinancialInstitute;
            }
            set
            {
                this.__FinancialInstitute = value;
            }
        }

        /// <summary>
        /// Unlike the other members, the XML mapping sits on this property, with private storage
        /// below it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public decimal CustomerID
        {
            get
            {
                return this.customerID;
            }
            // Any assignment, including 0, marks the value as present, so it is written from then
            // on.
            set
            {
                this.customerID = value;
                this.customerIDSpecified = true;
            }
        }
        
        /// <summary>
        /// The serializer reads this public property to decide whether CustomerID is written;
        /// setting it false after a value was assigned hides the element again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerIDSpecified
        {
            get
            {
                return this.customerIDSpecified;
            }
            set
            {
                this.customerIDSpecified = value;
            }
        }
        /// <summary>
        /// Starts at 0 with the flag false, so a fresh instance writes no CustomerID element.
        /// </summary>
        private decimal customerID;
        private bool customerIDSpecified;
    }
    
    /// <summary>
    /// Holds an href attribute and text content; both are strings without Specified flags, so a
    /// null href is omitted and a null value gives an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageRemarks")]
    public class VehiclePackageRemarks
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="href", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __href;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string href
        {
            get
            {
                return this.__href;
            }
            set
            {
                this.__href = value;
            }
        }
        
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
    
    /// <summary>
    /// No TypeName is given, so the XML type name defaults to the class name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public class OwnerInfo
    {
        private OwnerInfoValue value;

        private decimal id;
        
        /// <summary>
        /// Public Specified fields, one per member, control whether the serializer emits the text
        /// and the ID attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public OwnerInfoValue Value
        {
            get
            {
                return this.value;
            }
            // Assigning the value marks the text as present, so a never-assigned OwnerInfo writes
            // no text content.
            set
            {
                this.value = value;
                this.ValueSpecified = true;
            }
        }
        
        /// <summary>
        /// Written as an attribute named after the property, and only after a value was assigned or
        /// IDSpecified was set by hand.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
                this.IDSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Serialized as the element that holds the Vehicle items, with the collection class kept out
    /// of the XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicles")]
    public class Vehicles
    {
        
        /// <summary>
        /// XmlElement on a collection field with Type=Vehicle writes each item as a repeated
        /// Vehicle child directly inside this element, with no extra wrapper; when the field is
        /// null no Vehicle elements are written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Vehicle), ElementName="Vehicle", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehicleCollection __VehicleCollection;
        
        /// <summary>
        /// DISPID -4 is the COM enumerator id, so COM clients can enumerate the vehicles; C#
        /// foreach also works through this public GetEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.VehicleCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Goes through the VehicleCollection property, so the first Add creates the collection
        /// when it is still null.
        /// </summary>
        public Vehicle Add(Vehicle obj)
        {
            return this.VehicleCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Vehicle this[int index]
        {
            get
            {
                return this.VehicleCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.VehicleCollection.Count;
            }
        }
        
        public void Clear()
        {
            this.VehicleCollection.Clear();
        }
        
        /// <summary>
        /// Looks up the item at the index first, then removes that same object, and returns it so
        /// the caller keeps the removed vehicle.
        /// </summary>
        public Vehicle Remove(int index)
        {
            Vehicle tmpObj = this.VehicleCollection[index];
            this.VehicleCollection.Remove(tmpObj);
            return tmpObj;
        }
        
        /// <summary>
        /// Removes by object reference or equality, as VehicleCollection defines it, rather than by
        /// position.
        /// </summary>
        public void Remove(object obj)
        {
            this.VehicleCollection.Remove(obj);
        }
        
        /// <summary>
        /// Every member of this class uses this property rather than the field, so none of them
        /// sees a null collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehicleCollection VehicleCollection
        {
            get
            {
                // Creating the collection on first read means a deserialized Vehicles with no
                // Vehicle elements still reports Count as 0.
                if ((this.__VehicleCollection == null))
                {
                    this.__VehicleCollection = new VehicleCollection();
                }
                return this.__VehicleCollection;
            }
            // Assigning null is allowed; the next read creates a fresh empty collection in its
            // place.
            set
            {
                this.__VehicleCollection = value;
            }
        }
    }
}
