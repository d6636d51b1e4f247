namespace AlneTia.Data.Exchange.ResponseVehiclePackageData {
    using System.Xml.Serialization;
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicle")]
    public class Vehicle {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalVehicleID", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalVehicleID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaVehicleID", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AlneTiaVehicleID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Manufacturer", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Manufacturer;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Model", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Model;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ChassisNumber", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ChassisNumber;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FirstRegistrationDate", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FirstRegistrationDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ManufacturerDate", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ManufacturerDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RegistrationDocumentsAvailable", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RegistrationDocumentsAvailable;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Color", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Color;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EngineType", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EngineType;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Power", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Power __Power;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CylinderCapacity", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CylinderCapacity __CylinderCapacity;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Mileage", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Mileage __Mileage;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Equipment", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Equipment __Equipment;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CostOfRepairs", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CostOfRepairs __CostOfRepairs;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CostOfSpareParts", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CostOfSpareParts __CostOfSpareParts;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CostOfPainting", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CostOfPainting __CostOfPainting;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AdditionalCost", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AdditionalCost __AdditionalCost;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Wage", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Wage __Wage;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReplacementValue", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReplacementValue __ReplacementValue;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Calculation", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Calculation __Calculation;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VATshowable", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VATshowable;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Location", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Location __Location;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Platform", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Platform;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NumberOfDoors", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NumberOfDoors;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NumberOfPreviousOwners", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NumberOfPreviousOwners;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VehicleType", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VehicleType;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DamageDescription", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DamageDescription __DamageDescription;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ClaimType", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ClaimType;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DateOfClaim", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DateOfClaim;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PushAreaMatrix", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PushAreaMatrix;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VehicleRemarks", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehicleRemarks __VehicleRemarks;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="StatisticData", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StatisticData __StatisticData;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DATID", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DATID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SchwackeID", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SchwackeID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="HU", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __HU;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AU", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AU;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Images", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Images __Images;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="HSN", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __HSN;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TSN", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TSN;
        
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
        public string ChassisNumber {
            get {
                return this.__ChassisNumber;
            }
            set {
                this.__ChassisNumber = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ManufacturerDate {
            get {
                return this.__ManufacturerDate;
            }
            set {
                this.__ManufacturerDate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationDocumentsAvailable {
            get {
                return this.__RegistrationDocumentsAvailable;
            }
            set {
                this.__RegistrationDocumentsAvailable = value;
                this.__RegistrationDocumentsAvailableSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Color {
            get {
                return this.__Color;
            }
            set {
                this.__Color = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EngineType {
            get {
                return this.__EngineType;
            }
            set {
                this.__EngineType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Power Power {
            get {
                if ((this.__Power == null)) {
                    this.__Power = new Power();
                }
                return this.__Power;
            }
            set {
                this.__Power = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CylinderCapacity CylinderCapacity {
            get {
                if ((this.__CylinderCapacity == null)) {
                    this.__CylinderCapacity = new CylinderCapacity();
                }
                return this.__CylinderCapacity;
            }
            set {
                this.__CylinderCapacity = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Mileage Mileage {
            get {
                if ((this.__Mileage == null)) {
                    this.__Mileage = new Mileage();
                }
                return this.__Mileage;
            }
            set {
                this.__Mileage = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Equipment Equipment {
            get {
                if ((this.__Equipment == null)) {
                    this.__Equipment = new Equipment();
                }
                return this.__Equipment;
            }
            set {
                this.__Equipment = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CostOfSpareParts CostOfSpareParts {
            get {
                if ((this.__CostOfSpareParts == null)) {
                    this.__CostOfSpareParts = new CostOfSpareParts();
                }
                return this.__CostOfSpareParts;
            }
            set {
                this.__CostOfSpareParts = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CostOfPainting CostOfPainting {
            get {
                if ((this.__CostOfPainting == null)) {
                    this.__CostOfPainting = new CostOfPainting();
                }
                return this.__CostOfPainting;
            }
            set {
                this.__CostOfPainting = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AdditionalCost AdditionalCost {
            get {
                if ((this.__AdditionalCost == null)) {
                    this.__AdditionalCost = new AdditionalCost();
                }
                return this.__AdditionalCost;
            }
            set {
                this.__AdditionalCost = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Wage Wage {
            get {
                if ((this.__Wage == null)) {
                    this.__Wage = new Wage();
                }
                return this.__Wage;
            }
            set {
                this.__Wage = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Calculation Calculation {
            get {
                if ((this.__Calculation == null)) {
                    this.__Calculation = new Calculation();
                }
                return this.__Calculation;
            }
            set {
                this.__Calculation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATshowable {
            get {
                return this.__VATshowable;
            }
            set {
                this.__VATshowable = value;
                this.__VATshowableSpecified = true;
            }
        }
        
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
        public string Platform {
            get {
                return this.__Platform;
            }
            set {
                this.__Platform = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NumberOfDoors {
            get {
                return this.__NumberOfDoors;
            }
            set {
                this.__NumberOfDoors = value;
                this.__NumberOfDoorsSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NumberOfPreviousOwners {
            get {
                return this.__NumberOfPreviousOwners;
            }
            set {
                this.__NumberOfPreviousOwners = value;
                this.__NumberOfPreviousOwnersSpecified = true;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DamageDescription DamageDescription {
            get {
                if ((this.__DamageDescription == null)) {
                    this.__DamageDescription = new DamageDescription();
                }
                return this.__DamageDescription;
            }
            set {
                this.__DamageDescription = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ClaimType {
            get {
                return this.__ClaimType;
            }
            set {
                this.__ClaimType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DateOfClaim {
            get {
                return this.__DateOfClaim;
            }
            set {
                this.__DateOfClaim = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PushAreaMatrix {
            get {
                return this.__PushAreaMatrix;
            }
            set {
                this.__PushAreaMatrix = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehicleRemarks VehicleRemarks {
            get {
                if ((this.__VehicleRemarks == null)) {
                    this.__VehicleRemarks = new VehicleRemarks();
                }
                return this.__VehicleRemarks;
            }
            set {
                this.__VehicleRemarks = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StatisticData StatisticData {
            get {
                if ((this.__StatisticData == null)) {
                    this.__StatisticData = new StatisticData();
                }
                return this.__StatisticData;
            }
            set {
                this.__StatisticData = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DATID {
            get {
                return this.__DATID;
            }
            set {
                this.__DATID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SchwackeID {
            get {
                return this.__SchwackeID;
            }
            set {
                this.__SchwackeID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string HU {
            get {
                return this.__HU;
            }
            set {
                this.__HU = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AU {
            get {
                return this.__AU;
            }
            set {
                this.__AU = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Images Images {
            get {
                if ((this.__Images == null)) {
                    this.__Images = new Images();
                }
                return this.__Images;
            }
            set {
                this.__Images = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string HSN {
            get {
                return this.__HSN;
            }
            set {
                this.__HSN = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TSN {
            get {
                return this.__TSN;
            }
            set {
                this.__TSN = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RegistrationDocumentsAvailableSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VATshowableSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NumberOfDoorsSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NumberOfPreviousOwnersSpecified = true;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Power")]
    public class Power {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Unit")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Unit = "KW";
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PowerRemarks", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PowerRemarks;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Unit {
            get {
                return this.__Unit;
            }
            set {
                this.__Unit = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PowerRemarks {
            get {
                return this.__PowerRemarks;
            }
            set {
                this.__PowerRemarks = value;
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
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CylinderCapacity")]
    public class CylinderCapacity {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Unit")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Unit = "ccm";
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CylinderCapacityRemarks", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CylinderCapacityRemarks;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Unit {
            get {
                return this.__Unit;
            }
            set {
                this.__Unit = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CylinderCapacityRemarks {
            get {
                return this.__CylinderCapacityRemarks;
            }
            set {
                this.__CylinderCapacityRemarks = value;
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
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Mileage")]
    public class Mileage {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Unit")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Unit = "KM";
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MilageRemarks", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MilageRemarks;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Unit {
            get {
                return this.__Unit;
            }
            set {
                this.__Unit = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MilageRemarks {
            get {
                return this.__MilageRemarks;
            }
            set {
                this.__MilageRemarks = value;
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
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Equipment")]
    public class Equipment {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="href")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __href;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string href {
            get {
                return this.__href;
            }
            set {
                this.__href = value;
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
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CostOfRepairs")]
    public class CostOfRepairs {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency = "";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;
        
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
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CostOfSpareParts")]
    public class CostOfSpareParts {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency = "";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;
        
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
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CostOfPainting")]
    public class CostOfPainting {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency = "";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;
        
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
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AdditionalCost")]
    public class AdditionalCost {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Currency")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Currency = "";
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ValueSpecified = true;
        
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
    }
}
