/*
 * Holds one postal and contact address as an XmlSerializer mapping. The public double-underscore
 * fields carry the XML element names and are what the serializer reads and writes. The same-named
 * properties are marked XmlIgnore, so each value appears once in the XML while code still gets a
 * plain accessor. The fields stay public because XmlSerializer maps only public members, and
 * EditorBrowsable Advanced hides them from IntelliSense. Every string element is declared with
 * IsNullable false, so a null value produces no element at all rather than an xsi:nil one.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageData
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Adress")]
    public partial class Adress {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name", typeof(Name), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public NameCollection __NameCollection;
 
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Street", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Street;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Country", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Country;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Postcode", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Postcode;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("City", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __City;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Telephone", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Telephone2", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Telephone2;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fax", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Fax;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmailAdress", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EmailAdress;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactName", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ContactName;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Department", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Department;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public NameCollection NameCollection {
            // Creates the collection on first read, so callers can add names without a null check;
            // as a side effect, merely reading this property leaves a non-null, possibly empty
            // collection in the field for the serializer.
            get {
                if ((this.__NameCollection == null)) {
                    this.__NameCollection = new NameCollection();
                }
                return this.__NameCollection;
            }
            // Accepts null; the field then stays null only until the next read recreates an empty
            // collection, so the getter never returns null.
            set {
                this.__NameCollection = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Street {
            // Passes straight through to the serialized field; unlike NameCollection, reading
            // never allocates, so an unset address part stays null and its element is left out of
            // the XML.
            get {
                return this.__Street;
            }
            set {
                this.__Street = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Country {
            // No format or length check is made here; whatever string is stored is written as the
            // Country element text.
            get {
                return this.__Country;
            }
            set {
                this.__Country = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Postcode {
            // Kept as a string rather than a number, so leading zeros and letters survive a round
            // trip unchanged.
            get {
                return this.__Postcode;
            }
            set {
                this.__Postcode = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string City {
            get {
                return this.__City;
            }
            // Assigning an empty string still writes an empty City element; only null removes it.
            set {
                this.__City = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Telephone {
            // Telephone and Telephone2 are independent elements; nothing here copies, validates or
            // orders one against the other.
            get {
                return this.__Telephone;
            }
            set {
                this.__Telephone = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Telephone2 {
            get {
                return this.__Telephone2;
            }
            set {
                this.__Telephone2 = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Fax {
            get {
                return this.__Fax;
            }
            set {
                this.__Fax = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string EmailAdress {
            // The XML element name comes only from the field's XmlElement attribute, so renaming
            // this property leaves the XML unchanged, while renaming the attribute's name changes
            // the contract.
            get {
                return this.__EmailAdress;
            }
            set {
                this.__EmailAdress = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string ContactName {
            get {
                return this.__ContactName;
            }
            // Plain assignment with no Specified flag: unlike some members elsewhere in this
            // namespace, presence in the XML here depends only on null versus non-null.
            set {
                this.__ContactName = value;
            }
        }

        /// <remarks/>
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
