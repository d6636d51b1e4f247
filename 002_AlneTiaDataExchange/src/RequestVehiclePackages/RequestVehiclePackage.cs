/*
 * Maps a vehicle record and three unit-bearing measurements onto XML for
 * System.Xml.Serialization.XmlSerializer. The double-underscore public fields carry the element
 * and attribute mappings, while the same-named properties are marked XmlIgnore and only read or
 * write those fields. Each boolean or integer is paired with a Specified flag that the serializer
 * checks before writing the element, and the property setters raise that flag. Properties that
 * return nested objects create a default instance on first read, and the Power, CylinderCapacity
 * and Mileage constructors preset a Unit. Because of that, merely reading one of these properties
 * can change what gets serialized.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace AlneTia.Data.Exchange.RequestVehiclePackages
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Vehicle")]
    [System.Serializable()]
    public class Vehicle
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Index", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Index;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "LocalVehicleID", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __LocalVehicleID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AlneTiaVehicleID", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __AlneTiaVehicleID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Manufacturer", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Manufacturer;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Type", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Model", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Model;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ChassisNumber", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ChassisNumber;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "FirstRegistrationDate", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __FirstRegistrationDate;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ManufacturerDate", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ManufacturerDate;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "RegistrationDocumentsAvailable", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __RegistrationDocumentsAvailable;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __RegistrationDocumentsAvailableSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Color", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Color;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "EngineType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __EngineType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Power), ElementName = "Power", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public Power __Power;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CylinderCapacity), ElementName = "CylinderCapacity", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public CylinderCapacity __CylinderCapacity;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Mileage), ElementName = "Mileage", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public Mileage __Mileage;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Equipment), ElementName = "Equipment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public Equipment __Equipment;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CostOfRepairs), ElementName = "CostOfRepairs", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public CostOfRepairs __CostOfRepairs;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CostOfSpareParts), ElementName = "CostOfSpareParts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public CostOfSpareParts __CostOfSpareParts;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CostOfPainting), ElementName = "CostOfPainting", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public CostOfPainting __CostOfPainting;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(AdditionalCost), ElementName = "AdditionalCost", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public AdditionalCost __AdditionalCost;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Wage), ElementName = "Wage", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public Wage __Wage;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(ReplacementValue), ElementName = "ReplacementValue", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public ReplacementValue __ReplacementValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Calculation), ElementName = "Calculation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public Calculation __Calculation;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "VATshowable", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __VATshowable;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __VATshowableSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Location), ElementName = "Location", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public Location __Location;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Platform", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Platform;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "NumberOfDoors", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __NumberOfDoors;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __NumberOfDoorsSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "NumberOfPreviousOwners", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __NumberOfPreviousOwners;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __NumberOfPreviousOwnersSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "VehicleType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __VehicleType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DamageDescription), ElementName = "DamageDescription", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public DamageDescription __DamageDescription;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ClaimType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ClaimType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DateOfClaim", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __DateOfClaim;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PushAreaMatrix", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __PushAreaMatrix;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(VehicleRemarks), ElementName = "VehicleRemarks", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public VehicleRemarks __VehicleRemarks;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(StatisticData), ElementName = "StatisticData", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public StatisticData __StatisticData;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATID", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __DATID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SchwackeID", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __SchwackeID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "HU", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __HU;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AU", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __AU;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "toUtilization", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __toUtilization;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __toUtilizationSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Images), ElementName = "Images", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	    public Images __Images;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "HSN", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __HSN;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TSN", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __TSN;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ProductionYear", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ProductionYear;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "GearType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __GearType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Upholstery", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Upholstery;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SaleCategory", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __SaleCategory;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "UsageType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __UsageType;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Recycling", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Recycling;




        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Index
        {
            // Index is the only member of Vehicle mapped as an XML attribute rather than a child
            // element. A null value leaves the attribute out entirely, while an empty string
            // writes it with an empty value.
            get { return __Index; }
            // Writes straight to __Index with no trimming or validation. The serializer escapes
            // XML-special characters when writing, so any string round-trips as given.
            set { __Index = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LocalVehicleID
        {
            // After deserialization this is null when the document had no LocalVehicleID element.
            // The field starts null, and IsNullable=false means there is no nil marker to read.
            get { return __LocalVehicleID; }
            // Setting null makes the serializer omit the LocalVehicleID element, since
            // IsNullable=false suppresses an xsi:nil placeholder. An empty string instead yields
            // an empty element.
            set { __LocalVehicleID = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AlneTiaVehicleID
        {
            // Plain pass-through to __AlneTiaVehicleID. This value and LocalVehicleID are separate
            // fields, and nothing in this class keeps them consistent with each other.
            get { return __AlneTiaVehicleID; }
            set { __AlneTiaVehicleID = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Manufacturer
        {
            // Like the other string members, Manufacturer is mapped with DataType string, so its
            // text is read and written unchanged with no lookup or normalisation.
            get { return __Manufacturer; }
            set { __Manufacturer = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Type
        {
            // A string property of Vehicle that reads __Type. It is unrelated to the Type argument
            // used in the typeof expressions of the field mappings above.
            get { return __Type; }
            set { __Type = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Model
        {
            get { return __Model; }
            set { __Model = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ChassisNumber
        {
            // ChassisNumber is stored as free text. No length or character check happens here, so
            // whatever the caller or the XML supplies is serialized back unchanged.
            get { return __ChassisNumber; }
            set { __ChassisNumber = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FirstRegistrationDate
        {
            // Dates travel as xs:string, so the serializer neither parses nor reformats them. The
            // text read from the element is returned exactly as it appeared, and no date check
            // happens anywhere in this class.
            get { return __FirstRegistrationDate; }
            set { __FirstRegistrationDate = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ManufacturerDate
        {
            // Same string handling as FirstRegistrationDate. Nothing here compares this date with
            // the registration date or orders them.
            get { return __ManufacturerDate; }
            set { __ManufacturerDate = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationDocumentsAvailable
        {
            // Returns false both when the document said false and when the element was absent.
            // Check __RegistrationDocumentsAvailableSpecified to tell those two cases apart after
            // deserialization.
            get { return __RegistrationDocumentsAvailable; }
            // Raising the Specified flag here is what makes the element appear on output.
            // XmlSerializer writes a member only when its matching Specified flag is true, so
            // assigning false through this property still emits the element with false. Assigning
            // only the field leaves the element out. This property cannot reset the flag; to
            // return to the unset state, clear __RegistrationDocumentsAvailableSpecified directly.
            set { __RegistrationDocumentsAvailable = value; __RegistrationDocumentsAvailableSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Color
        {
            get { return __Color; }
            set { __Color = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EngineType
        {
            get { return __EngineType; }
            set { __EngineType = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Power Power
        {
            // First read allocates a Power whose constructor presets Unit to "KW", and keeps it in
            // __Power. The serializer writes any non-null object field. So merely reading
            // vehicle.Power.Value on an otherwise empty Vehicle puts a Power element with
            // Unit="KW" and no text into the next output.
            get
            {
                // Object fields have no Specified flag, so null is the only absent marker the
                // serializer understands for them. That is why the check is against null.
                if (__Power == null)
                    __Power = new Power();

                // Never null from here, so callers can chain vehicle.Power.Unit without their own
                // null check.
                return this.__Power;
            }
            // Assigning null removes the element from output, but the next read of Power recreates
            // a default one. A null set followed by any get therefore undoes the removal.
            set { this.__Power = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CylinderCapacity CylinderCapacity
        {
            // Same lazy pattern as Power, but the new instance carries Unit "ccm". A single read
            // on a Vehicle loaded without a CylinderCapacity element adds a CylinderCapacity
            // element with that unit to the next serialization.
            get
            {
                if (__CylinderCapacity == null)
                    __CylinderCapacity = new CylinderCapacity();

                return this.__CylinderCapacity;
            }
            // Stores the reference as given. A CylinderCapacity shared between two Vehicle objects
            // is therefore changed for both by an edit through either one.
            set { this.__CylinderCapacity = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Mileage Mileage
        {
            // Lazy creation as for Power, presetting Unit to "km". Once stored, the Mileage
            // element is emitted on every later serialization even if Value stays null.
            get
            {
                if (__Mileage == null)
                    __Mileage = new Mileage();

                return this.__Mileage;
            }
            set { this.__Mileage = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Equipment Equipment
        {
            // The Equipment created here is kept in __Equipment. After one read, the Equipment
            // element is emitted even if nothing on it was set.
            get
            {
                if (__Equipment == null)
                    __Equipment = new Equipment();

                return this.__Equipment;
            }
            set { this.__Equipment = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CostOfRepairs CostOfRepairs
        {
            // Reading CostOfRepairs to check whether a cost exists is enough to create one. To
            // test presence without that side effect, compare __CostOfRepairs with null.
            get
            {
                if (__CostOfRepairs == null)
                    __CostOfRepairs = new CostOfRepairs();

                return this.__CostOfRepairs;
            }
            set { this.__CostOfRepairs = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CostOfSpareParts CostOfSpareParts
        {
            // Each cost property has its own field and its own lazily created object. Nothing in
            // this class sums or cross-checks CostOfRepairs, CostOfSpareParts, CostOfPainting,
            // AdditionalCost and Wage.
            get
            {
                if (__CostOfSpareParts == null)
                    __CostOfSpareParts = new CostOfSpareParts();

                return this.__CostOfSpareParts;
            }
            set { this.__CostOfSpareParts = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CostOfPainting CostOfPainting
        {
            // As with the other costs, a read that finds null stores a new CostOfPainting, which
            // then serializes as a CostOfPainting element.
            get
            {
                if (__CostOfPainting == null)
                    __CostOfPainting = new CostOfPainting();

                return this.__CostOfPainting;
            }
            set { this.__CostOfPainting = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AdditionalCost AdditionalCost
        {
            // Lazy creation; the stored AdditionalCost is returned on every later read until the
            // setter replaces it.
            get
            {
                if (__AdditionalCost == null)
                    __AdditionalCost = new AdditionalCost();

                return this.__AdditionalCost;
            }
            set { this.__AdditionalCost = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Wage Wage
        {
            // Lazy creation as for the cost properties. Wage gets its own instance and field,
            // independent of CostOfRepairs.
            get
            {
                if (__Wage == null)
                    __Wage = new Wage();

                return this.__Wage;
            }
            set { this.__Wage = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReplacementValue ReplacementValue
        {
            // Returns the existing ReplacementValue, or stores and returns a new one when the
            // field is null. Either way the element will be serialized afterwards.
            get
            {
                if (__ReplacementValue == null)
                    __ReplacementValue = new ReplacementValue();

                return this.__ReplacementValue;
            }
            set { this.__ReplacementValue = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Calculation Calculation
        {
            // Calculation is created on first read like the others. Nothing here derives its
            // contents from the cost or wage objects.
            get
            {
                if (__Calculation == null)
                    __Calculation = new Calculation();

                return this.__Calculation;
            }
            set { this.__Calculation = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATshowable
        {
            // False here can mean an explicit false or a missing element. __VATshowableSpecified
            // distinguishes the two after reading a document.
            get { return __VATshowable; }
            // Raising __VATshowableSpecified makes the serializer write VATshowable even when the
            // value is false. Setting only the field keeps the element out of the output.
            set { __VATshowable = value; __VATshowableSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Location Location
        {
            // Lazy creation; a Location read on a Vehicle without one adds a Location element to
            // later output.
            get
            {
                if (__Location == null)
                    __Location = new Location();

                return this.__Location;
            }
            set { this.__Location = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Platform
        {
            // String pass-through; a null value omits the Platform element.
            get { return __Platform; }
            set { __Platform = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NumberOfDoors
        {
            // Zero means either an explicit 0 or no NumberOfDoors element.
            // __NumberOfDoorsSpecified tells them apart.
            get { return __NumberOfDoors; }
            // Setting NumberOfDoors = 5 stores 5 and raises the flag, producing a NumberOfDoors
            // element with text 5. If only the field is set to 5 and the flag stays false, no
            // element is written at all.
            set { __NumberOfDoors = value; __NumberOfDoorsSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NumberOfPreviousOwners
        {
            // On reading, non-integer text in NumberOfPreviousOwners makes deserialization fail
            // with an exception, because the element is mapped as int.
            get { return __NumberOfPreviousOwners; }
            // No range check, so a negative count is stored and serialized as given; for example,
            // -1 is written as -1. The flag is raised just as for NumberOfDoors.
            set { __NumberOfPreviousOwners = value; __NumberOfPreviousOwnersSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VehicleType
        {
            // String pass-through with no check against any fixed set of values.
            get { return __VehicleType; }
            set { __VehicleType = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DamageDescription DamageDescription
        {
            // Lazy creation; the DamageDescription is kept and serialized from the first read on.
            get
            {
                if (__DamageDescription == null)
                    __DamageDescription = new DamageDescription();

                return this.__DamageDescription;
            }
            set { this.__DamageDescription = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ClaimType
        {
            // ClaimType is free text here; nothing links it to DamageDescription or DateOfClaim.
            get { return __ClaimType; }
            set { __ClaimType = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DateOfClaim
        {
            // Another date carried as a plain string, returned exactly as read from the XML.
            get { return __DateOfClaim; }
            set { __DateOfClaim = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PushAreaMatrix
        {
            // Kept as one opaque string; no structure inside PushAreaMatrix is parsed or validated
            // by this class.
            get { return __PushAreaMatrix; }
            set { __PushAreaMatrix = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehicleRemarks VehicleRemarks
        {
            // Lazy creation as for the other nested objects; reading VehicleRemarks makes the
            // element appear in output.
            get
            {
                if (__VehicleRemarks == null)
                    __VehicleRemarks = new VehicleRemarks();

                return this.__VehicleRemarks;
            }
            set { this.__VehicleRemarks = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StatisticData StatisticData
        {
            // Lazy creation; the StatisticData object is stored on first read and serialized
            // afterwards.
            get
            {
                if (__StatisticData == null)
                    __StatisticData = new StatisticData();

                return this.__StatisticData;
            }
            set { this.__StatisticData = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DATID
        {
            // String pass-through; null omits the DATID element.
            get { return __DATID; }
            set { __DATID = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SchwackeID
        {
            // String pass-through; null omits the SchwackeID element.
            get { return __SchwackeID; }
            set { __SchwackeID = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string HU
        {
            // Returns __HU as stored, with no parsing.
            get { return __HU; }
            set { __HU = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AU
        {
            // Returns __AU as stored, with no parsing.
            get { return __AU; }
            set { __AU = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toUtilization
        {
            // False may mean unset; __toUtilizationSpecified reports whether the element was
            // present or assigned.
            get { return __toUtilization; }
            // Raising __toUtilizationSpecified makes the serializer emit toUtilization even for
            // false, matching the other value-type setters.
            set { __toUtilization = value; __toUtilizationSpecified = true; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Images Images
        {
            // Lazy creation; after the first read, an Images element is always serialized until
            // the setter stores null.
            get
            {
                if (__Images == null)
                    __Images = new Images();

                return this.__Images;
            }
            set { this.__Images = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string HSN
        {
            // HSN and TSN are independent string fields; nothing here validates or combines them.
            get { return __HSN; }
            set { __HSN = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TSN
        {
            get { return __TSN; }
            set { __TSN = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ProductionYear
        {
            // ProductionYear is text rather than an int. Any string is accepted, and nothing
            // compares it with ManufacturerDate.
            get { return __ProductionYear; }
            set { __ProductionYear = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GearType
        {
            get { return __GearType; }
            set { __GearType = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Upholstery
        {
            get { return __Upholstery; }
            set { __Upholstery = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SaleCategory
        {
            // String pass-through; null omits the SaleCategory element.
            get { return __SaleCategory; }
            set { __SaleCategory = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UsageType
        {
            get { return __UsageType; }
            set { __UsageType = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Recycling
        {
            // Recycling is a string element separate from the boolean toUtilization; nothing here
            // keeps the two aligned.
            get { return __Recycling; }
            set { __Recycling = value; }
        }
    }



    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Power")]
    [System.Serializable()]
    public class Power
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Unit", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Unit;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PowerRemarks", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __PowerRemarks;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Value;




        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Unit
        {
            // Unit is written as an attribute on the Power element, next to its text content. For
            // example, with Value "110" the output is a Power element with Unit="KW" and text 110.
            get { return __Unit; }
            // Assigning null removes the Unit attribute from output, which also discards the "KW"
            // default set by the constructor.
            set { __Unit = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PowerRemarks
        {
            // PowerRemarks is a child element while Value is the text of the same element. A Power
            // with both set therefore serializes as mixed content.
            get { return __PowerRemarks; }
            set { __PowerRemarks = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value
        {
            // The number is kept as text. Values such as "110" and "110.5" pass through unparsed,
            // and no unit conversion happens when Unit changes.
            get { return __Value; }
            set { __Value = value; }
        }


        /// <summary>
        /// XmlSerializer needs a public parameterless constructor and calls it when reading. This
        /// default therefore applies both to objects made in code and to deserialized ones whose
        /// XML lacks the Unit attribute.
        /// </summary>
        public Power()
        {
            // Sets __Unit through the property. A Unit attribute read from XML afterwards
            // overwrites it; for example, Unit="HP" replaces "KW".
            Unit = "KW";
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CylinderCapacity")]
    [System.Serializable()]
    public class CylinderCapacity
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Unit", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Unit;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CylinderCapacityRemarks", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __CylinderCapacityRemarks;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Value;




        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Unit
        {
            // Returns the preset "ccm" unless code or the XML replaced it, or null if it was
            // explicitly cleared.
            get { return __Unit; }
            set { __Unit = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CylinderCapacityRemarks
        {
            // Remarks go into a child element named CylinderCapacityRemarks, separate from the
            // text Value.
            get { return __CylinderCapacityRemarks; }
            set { __CylinderCapacityRemarks = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value
        {
            // The capacity figure stays text; nothing here checks that it is numeric or consistent
            // with Unit.
            get { return __Value; }
            set { __Value = value; }
        }


        /// <summary>
        /// The serializer runs this before reading attributes, so "ccm" survives only when the XML
        /// element carries no Unit attribute.
        /// </summary>
        public CylinderCapacity()
        {
            // Presets the unit through the property, which just assigns __Unit.
            Unit = "ccm";
        }
    }


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Mileage")]
    [System.Serializable()]
    public class Mileage
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Unit", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Unit;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MilageRemarks", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __MilageRemarks;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Value;



        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Unit
        {
            // The unit defaults to "km" and is written as an attribute on the Mileage element.
            get { return __Unit; }
            set { __Unit = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MilageRemarks
        {
            // XML element names must match exactly. A document that names this child element
            // anything other than MilageRemarks leaves the field null.
            get { return __MilageRemarks; }
            set { __MilageRemarks = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value
        {
            // The mileage figure is plain text; it is neither parsed as a number nor converted
            // when Unit changes.
            get { return __Value; }
            set { __Value = value; }
        }

        /// <summary>
        /// Called by both application code and the serializer, so every Mileage starts with a unit
        /// before any XML is applied.
        /// </summary>
        public Mileage()
        {
            // Presets "km"; a Unit attribute present in the XML replaces it during
            // deserialization.
            Unit = "km";
        }
    }
}
