/*
 * Defines an XML object model for a ResponseVehiclePackageDataList document, which XmlSerializer
 * reads and writes. The root holds a Version, a Header and a VehiclePackages list. The Header
 * carries IDs, a Generator, a Status with Errors and Log lists, two dates and a language code. In
 * each class, XmlSerializer reads and writes the public fields whose names start with two
 * underscores, while code uses the XmlIgnore properties; getters for child objects create an empty
 * instance on first read. Value-type members have a bool Specified companion that their setters
 * switch on. The list wrappers hand every operation to typed ArrayList subclasses whose items are
 * written as repeated child elements directly inside the wrapper.
 */
namespace AlneTia.Data.Exchange.ResponseVehiclePackageDataList {
using System;
using System.Xml.Serialization;
/// <summary>
/// ArrayList of Entry items with typed Add, Insert, Remove and indexer; the other collections here
/// repeat this pattern for their own item type. Only these members are typed: the inherited
/// ArrayList methods such as Add(object) still accept any object, and reading such an item back
/// through the typed indexer throws InvalidCastException.
/// </summary>
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.SerializableAttribute()]
public class EntryCollection : System.Collections.ArrayList {
    /// <summary>
    /// Returns the same instance it stored, so a caller can append an item and go on filling it in
    /// one expression.
    /// </summary>
    public Entry Add(Entry obj) {
        base.Add(obj);
        return obj;
    }
    /// <summary>
    /// Appends a fresh Entry from its default constructor, whose Text starts empty, and hands it
    /// back for filling in.
    /// </summary>
    public Entry Add() {
        return this.Add(new Entry());
    }
    public void Insert(int index, Entry obj) {
        base.Insert(index, obj);
    }
    /// <summary>
    /// ArrayList.Remove drops only the first element equal to obj and does nothing when no element
    /// matches.
    /// </summary>
    public void Remove(Entry obj) {
        base.Remove(obj);
    }
    /// <summary>
    /// new hides ArrayList's object indexer; both accessors throw ArgumentOutOfRangeException for
    /// an index outside 0 to Count-1, and the getter casts the stored item to Entry.
    /// </summary>
    public new Entry this[int index] {
        get {
            return ((Entry)(base[index]));
        }
        set {
            base[index] = value;
        }
    }
}

/// <summary>
/// Same typed wrapper as EntryCollection, for Vehicle items; Add() needs Vehicle's public
/// parameterless constructor.
/// </summary>
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.SerializableAttribute()]
public class VehicleCollection : System.Collections.ArrayList {
    public Vehicle Add(Vehicle obj) {
        base.Add(obj);
        return obj;
    }
    public Vehicle Add() {
        return this.Add(new Vehicle());
    }
    public void Insert(int index, Vehicle obj) {
        base.Insert(index, obj);
    }
    public void Remove(Vehicle obj) {
        base.Remove(obj);
    }
    public new Vehicle this[int index] {
        get {
            return ((Vehicle)(base[index]));
        }
        set {
            base[index] = value;
        }
    }
}

/// <summary>
/// Backing list of the Errors wrapper; Add() appends an Error whose Text starts as an empty string.
/// </summary>
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.SerializableAttribute()]
public class ErrorCollection : System.Collections.ArrayList {
    public Error Add(Error obj) {
        base.Add(obj);
        return obj;
    }
    public Error Add() {
        return this.Add(new Error());
    }
    public void Insert(int index, Error obj) {
        base.Insert(index, obj);
    }
    public void Remove(Error obj) {
        base.Remove(obj);
    }
    public new Error this[int index] {
        get {
            return ((Error)(base[index]));
        }
        set {
            base[index] = value;
        }
    }
}

/// <summary>
/// Backing list of the VehiclePackages wrapper, with the same typed members as EntryCollection.
/// </summary>
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.SerializableAttribute()]
public class VehiclePackageCollection : System.Collections.ArrayList {
    public VehiclePackage Add(VehiclePackage obj) {
        base.Add(obj);
        return obj;
    }
    public VehiclePackage Add() {
        return this.Add(new VehiclePackage());
    }
    public void Insert(int index, VehiclePackage obj) {
        base.Insert(index, obj);
    }
    public void Remove(VehiclePackage obj) {
        base.Remove(obj);
    }
    public new VehiclePackage this[int index] {
        get {
            return ((VehiclePackage)(base[index]));
        }
        set {
            base[index] = value;
        }
    }
}

/// <summary>
/// Typed list of VehiclePackageError items, built the same way as the other collections.
/// </summary>
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.SerializableAttribute()]
public class VehiclePackageErrorCollection : System.Collections.ArrayList {
    public VehiclePackageError Add(VehiclePackageError obj) {
        base.Add(obj);
        return obj;
    }
    public VehiclePackageError Add() {
        return this.Add(new VehiclePackageError());
    }
    public void Insert(int index, VehiclePackageError obj) {
        base.Insert(index, obj);
    }
    public void Remove(VehiclePackageError obj) {
        base.Remove(obj);
    }
    public new VehiclePackageError this[int index] {
        get {
            return ((VehiclePackageError)(base[index]));
        }
        set {
            base[index] = value;
        }
    }
}

/// <summary>
/// XmlSerializer writes this root as a ResponseVehiclePackageDataList element whose Version, Header
/// and VehiclePackages children follow the order in which the fields are declared.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="ResponseVehiclePackageDataList", IsNullable=false)]
public class ResponseVehiclePackageDataList {
    
    /// <summary>
    /// Serialized field behind the Version property; IsNullable=false means a null value leaves the
    /// element out instead of writing it with xsi:nil.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Version __Version;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Header __Header;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public VehiclePackages __VehiclePackages;
    
    /// <summary>
    /// Lazy getter: the first read stores a new Version (1.0.1), so even a read made only to
    /// inspect the object makes the Version element appear on output. Assigning null removes it
    /// until the next read.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Version Version {
        get {
            if ((this.__Version == null)) {
                this.__Version = new Version();
            }
            return this.__Version;
        }
        set {
            this.__Version = value;
        }
    }
    
    /// <summary>
    /// Reading Header creates one with the current time in both dates and null strings, so a Header
    /// element is written from then on.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Header Header {
        get {
            if ((this.__Header == null)) {
                this.__Header = new Header();
            }
            return this.__Header;
        }
        set {
            this.__Header = value;
        }
    }
    
    /// <summary>
    /// Reading this creates an empty list wrapper, which is then written as an empty
    /// VehiclePackages element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public VehiclePackages VehiclePackages {
        get {
            if ((this.__VehiclePackages == null)) {
                this.__VehiclePackages = new VehiclePackages();
            }
            return this.__VehiclePackages;
        }
        set {
            this.__VehiclePackages = value;
        }
    }
}

/// <summary>
/// Three int attributes, each paired with a Specified flag. XmlSerializer looks for a bool member
/// named like the value member with Specified appended and writes the attribute only while that
/// bool is true.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
public class Version {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMajor", DataType="int")]
    public int __VersionMajor;
    
    /// <summary>
    /// Not serialized itself; it is true after construction because the constructor assigns through
    /// the property setter.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __VersionMajorSpecified;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMinor", DataType="int")]
    public int __VersionMinor;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __VersionMinorSpecified;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionRevision", DataType="int")]
    public int __VersionRevision;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __VersionRevisionSpecified;
    
    /// <summary>
    /// Any assignment, even of 0, marks the attribute for output; to drop it, clear
    /// __VersionMajorSpecified after setting the value.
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
    /// Also runs when XmlSerializer creates the object while reading, so input that lacks these
    /// attributes keeps 1, 0 and 1. A new instance writes VersionMajor="1" VersionMinor="0"
    /// VersionRevision="1".
    /// </summary>
    public Version() {
        this.VersionMajor = 1;
        this.VersionMinor = 0;
        this.VersionRevision = 1;
    }
}

/// <summary>
/// Children are written as elements in field order: UserID, TransactionsID, Generator, Status,
/// CreationDate, SendDate, LanguageCode.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Header")]
public class Header {
    
    /// <summary>
    /// String elements such as this one are omitted while null; nothing in this class gives them a
    /// default.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="UserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    public string __UserID;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="TransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    public string __TransactionsID;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Generator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Generator __Generator;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Status), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Status __Status;
    
    /// <summary>
    /// Written only while __CreationDateSpecified is true, and the constructor fills this field
    /// without setting that flag.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="CreationDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
    public System.DateTime __CreationDate;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __CreationDateSpecified;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="SendDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
    public System.DateTime __SendDate;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __SendDateSpecified;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="LanguageCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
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
    public string TransactionsID {
        get {
            return this.__TransactionsID;
        }
        set {
            this.__TransactionsID = value;
        }
    }
    
    /// <summary>
    /// Lazy getter; a Generator created here has both strings null, so it is written as an empty
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Generator Generator {
        get {
            if ((this.__Generator == null)) {
                this.__Generator = new Generator();
            }
            return this.__Generator;
        }
        set {
            this.__Generator = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Status Status {
        get {
            if ((this.__Status == null)) {
                this.__Status = new Status();
            }
            return this.__Status;
        }
        set {
            this.__Status = value;
        }
    }
    
    /// <summary>
    /// Stores the value as given, keeping its DateTimeKind, and marks the date for output.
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
    /// UTC view of the same field: the getter returns ToUniversalTime() of the stored value and the
    /// setter stores value.ToLocalTime(). On a machine at UTC+2, setting 10:00 UTC stores 12:00
    /// local time and reading back gives 10:00. A value of Kind Unspecified counts as local for
    /// ToUniversalTime and as UTC for ToLocalTime.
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
    /// Same conversion pair as CreationDateUtc, applied to __SendDate and its flag.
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
    /// Assigns the current local time straight to the fields, which leaves both Specified flags
    /// false; CreationDate and SendDate are therefore written only after one of their setters runs.
    /// </summary>
    public Header() {
        this.__CreationDate = System.DateTime.Now;
        this.__SendDate = System.DateTime.Now;
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator")]
public class Generator {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorProgram", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    public string __GeneratorProgram;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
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
    
    public Generator() {
    }
}

/// <summary>
/// Code and Text are written as attributes of Status, while Errors and Log are child elements.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Status")]
public class Status {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Code", DataType="int")]
    public int __Code;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __CodeSpecified;
    
    /// <summary>
    /// No Specified flag here: the Text attribute is left out while null, and the constructor does
    /// not set it.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", DataType="string")]
    public string __Text;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Errors), ElementName="Errors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Errors __Errors;
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Log), ElementName="Log", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Log __Log;
    
    /// <summary>
    /// Any assignment, including 0, marks Code for output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int Code {
        get {
            return this.__Code;
        }
        set {
            this.__Code = value;
            this.__CodeSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Text {
        get {
            return this.__Text;
        }
        set {
            this.__Text = value;
        }
    }
    
    /// <summary>
    /// Reading Errors creates an empty wrapper, which then serializes as an empty Errors element;
    /// the Log getter below behaves the same way.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Errors Errors {
        get {
            if ((this.__Errors == null)) {
                this.__Errors = new Errors();
            }
            return this.__Errors;
        }
        set {
            this.__Errors = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Log Log {
        get {
            if ((this.__Log == null)) {
                this.__Log = new Log();
            }
            return this.__Log;
        }
        set {
            this.__Log = value;
        }
    }
    
    /// <summary>
    /// Assigns through the setter, so a new Status writes Code="0".
    /// </summary>
    public Status() {
        this.Code = 0;
    }
}

/// <summary>
/// Wrapper whose list field carries XmlElement, so each Error is written as an Error element
/// directly inside Errors with no extra element for the list.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Errors")]
public class Errors {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Error), ElementName="Error", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ErrorCollection __ErrorCollection;
    
    /// <summary>
    /// DispId -4 is the COM identifier for an enumerator method, and the public GetEnumerator also
    /// lets foreach walk the items.
    /// </summary>
    [System.Runtime.InteropServices.DispId(-4)]
    public System.Collections.IEnumerator GetEnumerator() {
        return this.ErrorCollection.GetEnumerator();
    }
    /// <summary>
    /// Creates the backing list if needed, appends obj and returns it.
    /// </summary>
    public Error Add(Error obj) {
        return this.ErrorCollection.Add(obj);
    }
    
    /// <summary>
    /// Read-only; an index outside 0 to Count-1 throws ArgumentOutOfRangeException.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Error this[int index] {
        get {
            return this.ErrorCollection[index];
        }
    }
    
    /// <summary>
    /// Reading Count also creates the backing list if none exists.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int Count {
        get {
            return this.ErrorCollection.Count;
        }
    }
    
    /// <summary>
    /// Empties the list but keeps the same ErrorCollection instance.
    /// </summary>
    public void Clear() {
        this.ErrorCollection.Clear();
    }
    
    /// <summary>
    /// Looks up the item at index, then removes by equality, which takes the first equal element.
    /// Error does not override Equals here, so this means the first reference to the same instance:
    /// with one instance stored at positions 0 and 2, Remove(2) returns it but removes position 0.
    /// </summary>
    public Error Remove(int index) {
        Error obj = this.ErrorCollection[index];
        this.ErrorCollection.Remove(obj);
        return obj;
    }
    
    /// <summary>
    /// Accepts any object, compares it with Equals, and does nothing when no element matches.
    /// </summary>
    public void Remove(object obj) {
        ((System.Collections.ArrayList)this.ErrorCollection).Remove(obj);
    }
    
    /// <summary>
    /// Lazily creates the list; assigning null clears it until the next read.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ErrorCollection ErrorCollection {
        get {
            if ((this.__ErrorCollection == null)) {
                this.__ErrorCollection = new ErrorCollection();
            }
            return this.__ErrorCollection;
        }
        set {
            this.__ErrorCollection = value;
        }
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Error")]
public class Error {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", DataType="string")]
    public string __Text;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Text {
        get {
            return this.__Text;
        }
        set {
            this.__Text = value;
        }
    }
    
    /// <summary>
    /// Text starts as an empty string rather than null, so code reading it needs no null check.
    /// </summary>
    public Error() {
        this.Text = string.Empty;
    }
}

/// <summary>
/// Same wrapper pattern as Errors, with each Entry written as an Entry element directly inside Log.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Log")]
public class Log {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Entry), ElementName="Entry", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public EntryCollection __EntryCollection;
    
    [System.Runtime.InteropServices.DispId(-4)]
    public System.Collections.IEnumerator GetEnumerator() {
        return this.EntryCollection.GetEnumerator();
    }
    public Entry Add(Entry obj) {
        return this.EntryCollection.Add(obj);
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Entry this[int index] {
        get {
            return this.EntryCollection[index];
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int Count {
        get {
            return this.EntryCollection.Count;
        }
    }
    
    public void Clear() {
        this.EntryCollection.Clear();
    }
    
    /// <summary>
    /// As in Errors.Remove(int), the item is looked up by index but removed by equality, so a
    /// duplicate at a lower index is removed first.
    /// </summary>
    public Entry Remove(int index) {
        Entry obj = this.EntryCollection[index];
        this.EntryCollection.Remove(obj);
        return obj;
    }
    
    public void Remove(object obj) {
        ((System.Collections.ArrayList)this.EntryCollection).Remove(obj);
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public EntryCollection EntryCollection {
        get {
            if ((this.__EntryCollection == null)) {
                this.__EntryCollection = new EntryCollection();
            }
            return this.__EntryCollection;
        }
        set {
            this.__EntryCollection = value;
        }
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Entry")]
public class Entry {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", DataType="string")]
    public string __Text;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Text {
        get {
            return this.__Text;
        }
        set {
            this.__Text = value;
        }
    }
    
    /// <summary>
    /// Text starts as an empty string rather than null.
    /// </summary>
    public Entry() {
        this.Text = string.Empty;
    }
}

/// <summary>
/// Same wrapper pattern as Errors, with each VehiclePackage written as a VehiclePackage element
/// directly inside VehiclePackages.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackages")]
public class VehiclePackages {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackage), ElementName="VehiclePackage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public VehiclePackageCollection __VehiclePackageCollection;
    
    [System.Runtime.InteropServices.DispId(-4)]
    public System.Collections.IEnumerator GetEnumerator() {
        return this.VehiclePackageCollection.GetEnumerator();
    }
    public VehiclePackage Add(VehiclePackage obj) {
        return this.VehiclePackageCollection.Add(obj);
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public VehiclePackage this[int index] {
        get {
            return this.VehiclePackageCollection[index];
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public int Count {
        get {
            return this.VehiclePackageCollection.Count;
        }
    }
    
    public void Clear() {
        this.VehiclePackageCollection.Clear();
    }
    
    /// <summary>
    /// Removes by equality after the index lookup, so if the same instance also sits at a lower
    /// index, that earlier position is the one removed.
    /// </summary>
    public VehiclePackage Remove(int index) {
        VehiclePackage obj = this.VehiclePackageCollection[index];
        this.VehiclePackageCollection.Remove(obj);
        return obj;
    }
    
    public void Remove(object obj) {
        ((System.Collections.ArrayList)this.VehiclePackageCollection).Remove(obj);
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public VehiclePackageCollection VehiclePackageCollection {
        get {
            if ((this.__VehiclePackageCollection == null)) {
                this.__VehiclePackageCollection = new VehiclePackageCollection();
            }
            return this.__VehiclePackageCollection;
        }
        set {
            this.__VehiclePackageCollection = value;
        }
    }
}
}
