/*
 * Address record read from and written to XML: a repeated Name element followed by contact
 * strings, all as qualified child elements. XmlSerializer works on the public double-underscore
 * fields; the properties, excluded from XML, wrap them for code. Only the name list is created on
 * demand. Every string passes through unchanged, so a null string stays null and its element is
 * left out of the output.
 */
namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Adress")]
    public class Adress {
        
        /// <summary>
        /// Type=typeof(Name) on a collection field writes each item as its own Name element
        /// directly inside the address, with no wrapper element; an empty or null collection writes
        /// none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Name), ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NameCollection __NameCollection;
        
        /// <summary>
        /// IsNullable=false means a null string is omitted rather than written with xsi:nil; an
        /// empty string is still written as an empty element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Street", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Street;
        
        /// <summary>
        /// XmlSerializer writes elements in field order, so Country always follows Street; moving a
        /// field declaration changes the element order in output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Country", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Country;
        
        /// <summary>
        /// Postcode is a string, not a number, so leading zeros and letters survive the round trip.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Postcode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Postcode;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="City", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __City;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Telephone;
        
        /// <summary>
        /// Kept in its own element; nothing ties it to Telephone, so either may be set without the
        /// other.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Telephone2", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Telephone2;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Fax", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Fax;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EmailAdress", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __EmailAdress;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ContactName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __ContactName;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Department", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Department;
        
        /// <summary>
        /// Never returns null: a missing list is replaced by an empty NameCollection, which is kept
        /// in the field; since an empty collection writes no elements, the read leaves the output
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public NameCollection NameCollection {
            get {
                if (this.__NameCollection == null) {
                    this.__NameCollection = new NameCollection();
                }
                return this.__NameCollection;
            }
            // Assigning null is allowed; the next read then creates a fresh empty list unconnected
            // to any list assigned before.
            set {
                this.__NameCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Street {
            get {
                return this.__Street;
            }
            set {
                this.__Street = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Country {
            get {
                return this.__Country;
            }
            set {
                this.__Country = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Postcode {
            get {
                return this.__Postcode;
            }
            set {
                this.__Postcode = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string City {
            get {
                return this.__City;
            }
            set {
                this.__City = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Telephone {
            get {
                return this.__Telephone;
            }
            set {
                this.__Telephone = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Telephone2 {
            get {
                return this.__Telephone2;
            }
            set {
                this.__Telephone2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Fax {
            get {
                return this.__Fax;
            }
            set {
                this.__Fax = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string EmailAdress {
            get {
                return this.__EmailAdress;
            }
            set {
                this.__EmailAdress = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string ContactName {
            get {
                return this.__ContactName;
            }
            set {
                this.__ContactName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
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
