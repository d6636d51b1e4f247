/*
 * Describes one vehicle: an Index attribute plus manufacturer, type, model, first registration
 * date and a nested Location, each written as a qualified child element. Every string member
 * passes straight through, so null values are left out of the XML rather than written empty. Only
 * Location is created on demand, which lets callers set vehicle.Location.LocationCountry without
 * first constructing a Location.
 */
namespace AlneTia.Data.Exchange.RequestBidPageForSalvageValueQuickInquiry {
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicle")]
    [XmlRootAttribute()]
    public partial class Vehicle {
        /// <summary>
        /// Index is an unqualified string attribute, so any text is accepted; nothing here checks
        /// it for uniqueness or numeric form.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="Index", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;

        [XmlElementAttribute(ElementName="Manufacturer", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Manufacturer;

        [XmlElementAttribute(ElementName="Type", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;

        [XmlElementAttribute(ElementName="Model", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Model;

        /// <summary>
        /// This field is mapped as a plain string, not as dateTime, so the text is written exactly
        /// as assigned and the caller chooses and keeps the date format.
        /// </summary>
        [XmlElementAttribute(ElementName="FirstRegistrationDate", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FirstRegistrationDate;

        [XmlElementAttribute(Type=typeof(Location), ElementName="Location", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Location __Location;


        [System.Xml.Serialization.XmlIgnore()]
        public string Index {
            get {
                return this.__Index;
            }
            set {
                this.__Index = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Manufacturer {
            get {
                return this.__Manufacturer;
            }
            set {
                this.__Manufacturer = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Model {
            get {
                return this.__Model;
            }
            set {
                this.__Model = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string FirstRegistrationDate {
            get {
                return this.__FirstRegistrationDate;
            }
            set {
                this.__FirstRegistrationDate = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Location Location {
            get {
                // Reading this property once creates an empty Location, which then appears as an
                // empty Location element if neither of its fields is set. Assigning null clears it
                // again, and the element is then omitted.
                if ((this.__Location == null)) {
                    this.__Location = new Location();
                }
                return this.__Location;
            }
            set {
                this.__Location = value;
            }
        }
    }
}
