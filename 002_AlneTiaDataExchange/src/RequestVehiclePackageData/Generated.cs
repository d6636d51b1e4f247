/*
 * Holds the XmlSerializer object model for the vehicle package data request. The root carries a
 * Version, a Header, a VehiclePackages list and a Debug flag. The Header holds identification
 * strings, a Generator block and two timestamps, and each VehiclePackage holds package identifiers
 * and an Images block. Serialization reads and writes the public double-underscore fields.
 * Same-named XmlIgnore properties give typed access, create empty children on first read and raise
 * Specified flags for value types. VehiclePackages wraps VehiclePackageCollection so the packages
 * serialize as repeated VehiclePackage elements directly inside it.
 */
namespace AlneTia.Data.Exchange.RequestVehiclePackageData {
    /// <summary>
    /// Typed ArrayList wrapper used by VehiclePackages below. The explicit object casts in its
    /// methods still reach the same ArrayList overloads.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class VehiclePackageCollection : System.Collections.ArrayList {
        /// <summary>
        /// Appends obj and returns the same reference, which lets a caller add and keep configuring
        /// one item. A null obj is stored as a null item.
        /// </summary>
        public VehiclePackage Add(VehiclePackage obj) {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Creates a blank VehiclePackage, adds it and returns it so the caller can fill it in
        /// place.
        /// </summary>
        public VehiclePackage Add() {
            return Add(new VehiclePackage());
        }

        /// <summary>
        /// The index must be in 0..Count. With 2 items, index 2 appends at the end and index 3
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, VehiclePackage obj) {
            base.Insert(index, ((object)(obj)));
        }

        /// <summary>
        /// Removes only the first item that Equals obj. A missing obj leaves the list unchanged
        /// without throwing.
        /// </summary>
        public void Remove(VehiclePackage obj) {
            base.Remove(((object)(obj)));
        }

        /// <summary>
        /// The getter casts the stored object, so anything other than a VehiclePackage stored
        /// through ArrayList's own Add throws InvalidCastException when read here.
        /// </summary>
        public VehiclePackage this[int index] {
            get {
                return ((VehiclePackage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Marked Obsolete, so any use raises a compiler warning that names VehiclePackageDataRequest.
    /// The XML root element is RequestVehiclePackageData.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RequestVehiclePackageData", IsNullable=false)]
    [System.ObsoleteAttribute("Use VehiclePackageDataRequest")]
    public class RequestVehiclePackageData {
        
        /// <summary>
        /// With IsNullable=false, a null field leaves the element out of the output entirely. The
        /// Header and VehiclePackages fields follow the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Version __Version;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Header __Header;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackages __VehiclePackages;
        
        /// <summary>
        /// Written only while __DebugSpecified is true. XmlSerializer links the two by the field
        /// name plus the Specified suffix, and sets the flag on reading when the element is
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Debug", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Debug;

        /// <summary>
        /// Reading this property creates an empty Version when none exists, so after any read the
        /// element is always serialized. Assigning null drops it again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Version Version {
            get {
                if ((__Version == null)) {
                    __Version = new Version();
                }
                return __Version;
            }
            set {
                __Version = value;
            }
        }

        /// <summary>
        /// A Header created here stamps both of its dates with the current local time in its
        /// constructor.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Header Header {
            get {
                if ((__Header == null)) {
                    __Header = new Header();
                }
                return __Header;
            }
            set {
                __Header = value;
            }
        }

        /// <summary>
        /// Creates the package list on first read. A list that is read but never filled serializes
        /// as an empty VehiclePackages element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackages VehiclePackages {
            get {
                if ((__VehiclePackages == null)) {
                    __VehiclePackages = new VehiclePackages();
                }
                return __VehiclePackages;
            }
            set {
                __VehiclePackages = value;
            }
        }
        
        /// <summary>
        /// Setting Debug also raises its Specified flag, so an explicit false is still written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Debug {
            get {
                return this.__Debug;
            }
            set {
                this.__Debug = value;
                this.__DebugSpecified = true;
            }
        }
        
        /// <summary>
        /// Starts true, so Debug appears in the XML even if it was never set. Clearing this flag
        /// removes the element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __DebugSpecified = true;
        
        /// <summary>
        /// The constructor works through the properties. The Debug setter marks Debug as specified,
        /// and the Version getter creates the Version object, which then gets 1, 2 and 0, written
        /// as VersionMajor="1" VersionMinor="2" VersionRevision="0".
        /// </summary>
        public RequestVehiclePackageData() {
            this.Debug = false;
            this.Version.VersionMajor = 1;
            this.Version.VersionMinor = 2;
            this.Version.VersionRevision = 0;
        }
    }
    
    /// <summary>
    /// Schema version written as three int attributes on the Version element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Version {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMajor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMajor;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMinor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMinor;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionRevision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionRevision;

        /// <summary>
        /// Each version setter stores the number and raises the matching Specified flag, so a value
        /// of 0 is still written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMajor {
            get {
                return this.__VersionMajor;
            }
            set {
                this.__VersionMajor = value;
                this.__VersionMajorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionMinor {
            get {
                return this.__VersionMinor;
            }
            set {
                this.__VersionMinor = value;
                this.__VersionMinorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VersionRevision {
            get {
                return this.__VersionRevision;
            }
            set {
                this.__VersionRevision = value;
                this.__VersionRevisionSpecified = true;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes each version attribute only while the flag whose name is that
        /// field's name plus Specified is true. The flags start true here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMajorSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionMinorSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionRevisionSpecified = true;
        
        /// <summary>
        /// Sets the flags again after their initializers, so a fresh Version writes all three
        /// attributes with value 0.
        /// </summary>
        public Version() {
            this.__VersionMajorSpecified = true;
            this.__VersionMinorSpecified = true;
            this.__VersionRevisionSpecified = true;
        }
    }
    
    /// <summary>
    /// The string members of Header have no Specified flags. With IsNullable=false, each one is
    /// written when it is non-null and left out when it is null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Header")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Header {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UserPassword", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserPassword;
        
        /// <summary>
        /// Serialized under the element name TransactionsID exactly as spelled here. A reader of
        /// the XML must use the same name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TransactionsID;
        
        /// <summary>
        /// Nested Generator element, created on demand by the Generator property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Generator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Generator __Generator;
        
        /// <summary>
        /// Written in xs:dateTime form. The constructor fills it from DateTime.Now, and it is
        /// written while __CreationDateSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CreationDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SendDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __SendDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LanguageCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LanguageCode;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UserID {
            get {
                return this.__UserID;
            }
            set {
                this.__UserID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UID {
            get {
                return this.__UID;
            }
            set {
                this.__UID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UserPassword {
            get {
                return this.__UserPassword;
            }
            set {
                this.__UserPassword = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TransactionsID {
            get {
                return this.__TransactionsID;
            }
            set {
                this.__TransactionsID = value;
            }
        }
        
        /// <summary>
        /// Reading this property creates an empty Generator, whose two strings stay null and are
        /// left out of the XML until assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Generator Generator {
            get {
                if ((__Generator == null)) {
                    __Generator = new Generator();
                }
                return __Generator;
            }
            set {
                __Generator = value;
            }
        }
        
        /// <summary>
        /// The local-time view of the creation timestamp. The setter stores the value unchanged and
        /// marks it as specified.
        /// </summary>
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

        /// <summary>
        /// Converts on the way in and out, so the field always holds local time. In a UTC+2 zone,
        /// assigning 10:00 UTC stores 12:00 and reading gives 10:00 again. A value of Unspecified
        /// kind passed to the setter is treated as UTC by ToLocalTime.
        /// </summary>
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

        /// <summary>
        /// The local-time view of the send timestamp, with the same Specified handling as
        /// CreationDate.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SendDate {
            get {
                return this.__SendDate;
            }
            set {
                this.__SendDate = value;
                this.__SendDateSpecified = true;
            }
        }

        /// <summary>
        /// Same conversion as CreationDateUtc: ToUniversalTime on read and ToLocalTime on write, so
        /// SendDate itself stays local.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SendDateUtc {
            get {
                return this.__SendDate.ToUniversalTime();
            }
            set {
                this.__SendDate = value.ToLocalTime();
                this.__SendDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LanguageCode {
            get {
                return this.__LanguageCode;
            }
            set {
                this.__LanguageCode = value;
            }
        }
        
        /// <summary>
        /// Both date flags start true, so the two timestamps are written even if they were never
        /// assigned after construction.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified = true;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SendDateSpecified = true;
        
        /// <summary>
        /// The two DateTime.Now calls run one after the other, so the timestamps can differ by a
        /// few ticks. Their Specified flags are already true from the initializers.
        /// </summary>
        public Header() {
            this.__CreationDate = System.DateTime.Now;
            this.__SendDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Two optional strings written as GeneratorProgram and GeneratorVersion children. A null value
    /// omits its element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Generator {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorProgram", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorProgram;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorVersion;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GeneratorProgram {
            get {
                return this.__GeneratorProgram;
            }
            set {
                this.__GeneratorProgram = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GeneratorVersion {
            get {
                return this.__GeneratorVersion;
            }
            set {
                this.__GeneratorVersion = value;
            }
        }
    }

    /// <summary>
    /// Wraps VehiclePackageCollection, adding enumeration, Count, Clear and index-based removal.
    /// Every member goes through the lazily created collection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackages")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class VehiclePackages {
        
        /// <summary>
        /// An XmlElement attribute on a collection makes XmlSerializer write each item as a
        /// VehiclePackage element directly inside VehiclePackages. It does not add a wrapper
        /// element for the collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackage), ElementName="VehiclePackage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageCollection __VehiclePackageCollection;
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator. The public GetEnumerator also lets C#
        /// foreach run over VehiclePackages, yielding items typed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VehiclePackageCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Delegates to the typed collection Add and returns the same instance.
        /// </summary>
        public VehiclePackage Add(VehiclePackage obj) {
            return this.VehiclePackageCollection.Add(obj);
        }

        /// <summary>
        /// Read-only typed access. An index outside 0..Count-1 throws ArgumentOutOfRangeException
        /// from the inner list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackage this[int index] {
            get {
                return this.VehiclePackageCollection[index];
            }
        }

        /// <summary>
        /// Reading Count creates the inner collection if needed, so an untouched VehiclePackages
        /// reports 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.VehiclePackageCollection.Count;
            }
        }

        /// <summary>
        /// Empties the list but keeps the collection object, so later reads and Add calls reuse it.
        /// </summary>
        public void Clear() {
            this.VehiclePackageCollection.Clear();
        }
        
        /// <summary>
        /// Looks the item up by index, then removes it by equality. With [A, B, A], Remove(2)
        /// returns A but removes the first A, leaving [B, A]. An index out of range throws before
        /// anything is removed.
        /// </summary>
        public VehiclePackage Remove(int index) {
            VehiclePackage returnObject = this.VehiclePackageCollection[index];
            this.VehiclePackageCollection.Remove(returnObject);
            return returnObject;
        }
        
        /// <summary>
        /// Accepts any object. If no equal item is found, the list is left unchanged.
        /// </summary>
        public void Remove(object obj) {
            this.VehiclePackageCollection.Remove(obj);
        }

        /// <summary>
        /// Creates the collection on first read. Assigning null leaves the XML with no
        /// VehiclePackage elements until the next read recreates an empty list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageCollection VehiclePackageCollection {
            get {
                if ((__VehiclePackageCollection == null)) {
                    __VehiclePackageCollection = new VehiclePackageCollection();
                }
                return __VehiclePackageCollection;
            }
            set {
                __VehiclePackageCollection = value;
            }
        }
    }

    /// <summary>
    /// One requested package: an Index attribute, two identifiers, a FileNumber and an Images
    /// block.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackage")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class VehiclePackage {
        
        /// <summary>
        /// Index is an XML attribute of type string. Nothing here checks its format or its
        /// uniqueness among packages.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;
        
        /// <summary>
        /// IsNullable=true, so a null AlneTiaPackageID is still written as an element marked
        /// xsi:nil, while a null LocalPackageID or FileNumber is simply omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaPackageID", IsNullable=true, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AlneTiaPackageID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalPackageID;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FileNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FileNumber;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Images), ElementName="Images", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Images __Images;
        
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
        public string AlneTiaPackageID {
            get {
                return this.__AlneTiaPackageID;
            }
            set {
                this.__AlneTiaPackageID = value;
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
        public string FileNumber {
            get {
                return this.__FileNumber;
            }
            set {
                this.__FileNumber = value;
            }
        }
        
        /// <summary>
        /// Reading this property creates an empty Images object, which then appears in the XML with
        /// ImageAsUrl written because its flag starts true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Images Images {
            get {
                if ((__Images == null)) {
                    __Images = new Images();
                }
                return __Images;
            }
            set {
                __Images = value;
            }
        }
    }

    /// <summary>
    /// The Images block of a package: a quality string, a type string and a flag for ImageAsUrl.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Images")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Images {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ImageQuality", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ImageQuality;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ImageType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ImageType;
        
        /// <summary>
        /// A bool defaults to false, and __ImageAsUrlSpecified starts true, so a new Images writes
        /// ImageAsUrl as false unless it is changed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ImageAsUrl", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ImageAsUrl;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ImageQuality {
            get {
                return this.__ImageQuality;
            }
            set {
                this.__ImageQuality = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ImageType {
            get {
                return this.__ImageType;
            }
            set {
                this.__ImageType = value;
            }
        }
        
        /// <summary>
        /// The setter raises the Specified flag, so an explicit value is always written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageAsUrl {
            get {
                return this.__ImageAsUrl;
            }
            set {
                this.__ImageAsUrl = value;
                this.__ImageAsUrlSpecified = true;
            }
        }
        
        /// <summary>
        /// Clearing this flag drops the ImageAsUrl element from the output. On reading,
        /// XmlSerializer sets it to show whether the element was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ImageAsUrlSpecified = true;
    }
}
