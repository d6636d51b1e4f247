/*
 * Defines the object model for a ResponseBidPage XML response, for use with XmlSerializer. The
 * root holds a Version, a Header (user, transaction, generator, status with its errors and log,
 * dates, language) and a list of vehicle packages. The serializer reads and writes only the public
 * double-underscore fields, which carry the XML attributes. The XmlIgnore properties wrap those
 * fields, create child objects on first read, and set the matching Specified flag whenever a value
 * is stored. Callers build a root, fill it through the properties and then serialize it; reading a
 * child property creates that child, so it will appear in the output.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlneTia.Data.Exchange.ResponseBidPage.BELLETRO {
    
    
    /// <remarks/>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class NameCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Returns the reference it was given, so a caller can add an item and keep using it in one
        /// expression. Type checking only applies to calls made through NameCollection: the
        /// inherited ArrayList.Add(object) still accepts any object when the list is handled as an
        /// ArrayList.
        /// </summary>
        public Name Add(Name obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Builds a Name with its parameterless constructor, appends it and returns it, so the
        /// caller fills in the item after adding it.
        /// </summary>
        public Name Add() {
            return Add(new Name());
        }
        
        /// <summary>
        /// Follows ArrayList.Insert bounds. Indexes 0 through Count are valid, so inserting at
        /// Count appends, and any other index throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, Name obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes only the first element equal to obj. If obj is not in the list, nothing changes
        /// and no exception is thrown.
        /// </summary>
        public void Remove(Name obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides the object indexer with a typed one. The getter casts, so an item of another type
        /// that was added through the base ArrayList fails here with InvalidCastException, not when
        /// it was added.
        /// </summary>
        public new Name this[int index] {
            get {
                return (Name)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ErrorCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Typed list of Error items behind Errors. Adding, inserting, removing and the cast on
        /// read follow the same rules as NameCollection.
        /// </summary>
        public Error Add(Error obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// The new Error starts with Text set to an empty string by its constructor, and the caller
        /// sets the real text on the returned item.
        /// </summary>
        public Error Add() {
            return Add(new Error());
        }
        
        public void Insert(int index, Error obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(Error obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// A non-Error object placed into the list through the base ArrayList makes this getter
        /// throw InvalidCastException.
        /// </summary>
        public new Error this[int index] {
            get {
                return (Error)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class VehiclePackageCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Typed list of VehiclePackage items behind VehiclePackages, with the same add, insert,
        /// remove and cast rules as NameCollection.
        /// </summary>
        public VehiclePackage Add(VehiclePackage obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a VehiclePackage built with its parameterless constructor and hands it back for
        /// the caller to fill in.
        /// </summary>
        public VehiclePackage Add() {
            return Add(new VehiclePackage());
        }
        
        public void Insert(int index, VehiclePackage obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(VehiclePackage obj) {
            base.Remove(obj);
        }
        
        public new VehiclePackage this[int index] {
            get {
                return (VehiclePackage)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class VehiclePackageErrorCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Typed list of VehiclePackageError items, with the same rules as the other collections
        /// here.
        /// </summary>
        public VehiclePackageError Add(VehiclePackageError obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new VehiclePackageError built with its parameterless constructor and returns
        /// it.
        /// </summary>
        public VehiclePackageError Add() {
            return Add(new VehiclePackageError());
        }
        
        public void Insert(int index, VehiclePackageError obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(VehiclePackageError obj) {
            base.Remove(obj);
        }
        
        public new VehiclePackageError this[int index] {
            get {
                return (VehiclePackageError)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("ResponseBidPage", Namespace="ws.alnetia.belletro.de")]
    [System.Serializable()]
    public class ResponseBidPageBELLETRO {
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Version __Version;
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Header __Header;
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public VehiclePackages __VehiclePackages;
        
        /// <summary>
        /// The root is written as a ResponseBidPage element in the ws.alnetia.belletro.de
        /// namespace, with qualified child elements. The properties are XmlIgnore so the serializer
        /// maps only the fields and does not see two members for the same element name. Reading
        /// Version creates one whose constructor fills all three numbers, so any read makes a
        /// Version element appear in the output.
        /// </summary>
        [XmlIgnore]
        public Version Version {
            get {
                // A null field omits the element, because IsNullable is false. Lazy creation means
                // the property never returns null, but it also commits the element to the output.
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
        /// Reading Header on a fresh root creates a Header whose strings are null and whose date
        /// flags are false. It is written as an empty Header element until values are set.
        /// </summary>
        [XmlIgnore]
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
        /// A newly created VehiclePackages is written as an element with no VehiclePackage
        /// children.
        /// </summary>
        [XmlIgnore]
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="ResponseVersion")]
    [System.Serializable()]
    public class Version {
        /// <remarks/>
        [XmlAttribute(AttributeName="VersionMajor", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __VersionMajor;
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __VersionMajorSpecified;
        /// <remarks/>
        [XmlAttribute(AttributeName="VersionMinor", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __VersionMinor;
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __VersionMinorSpecified;
        /// <remarks/>
        [XmlAttribute(AttributeName="VersionRevision", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __VersionRevision;
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __VersionRevisionSpecified;
        
        /// <summary>
        /// The three numbers are written as XML attributes. Each bool field follows XmlSerializer's
        /// member-name-plus-Specified rule, so an attribute is written only while its flag is true,
        /// and reading sets the flag when the attribute is present. Setting through a property
        /// keeps the value and its flag in step.
        /// </summary>
        [XmlIgnore]
        public int VersionMajor {
            get {
                return this.__VersionMajor;
            }
            set {
                this.__VersionMajor = value;
                // Without this flag, a value assigned here would be left out when serializing.
                this.__VersionMajorSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int VersionMinor {
            get {
                return this.__VersionMinor;
            }
            set {
                this.__VersionMinor = value;
                this.__VersionMinorSpecified = true;
            }
        }
        
        [XmlIgnore]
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
        /// Initializes the version
        /// </summary>
        public Version() {
            // Assigned through the properties, not the fields, so all three flags become true and
            // a new Version always writes 1, 2 and 4. XmlSerializer also runs this constructor
            // when reading, so an incoming Version with no VersionRevision attribute reads back as
            // 4.
            this.VersionMajor = 1;
            this.VersionMinor = 2;
            this.VersionRevision = 4;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="ResponseHeader")]
    [System.Serializable()]
    public class Header {
        /// <remarks/>
        [XmlElement(ElementName="UserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __UserID;
        /// <remarks/>
        [XmlElement(ElementName="TransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __TransactionsID;
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Generator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Generator __Generator;
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Status), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Status __Status;
        /// <remarks/>
        [XmlElement(ElementName="CreationDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;
        /// <remarks/>
        [XmlElement(ElementName="SendDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __SendDate;
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SendDateSpecified;
        /// <remarks/>
        [XmlElement(ElementName="LanguageCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __LanguageCode;
        
        /// <summary>
        /// The strings are written as qualified elements and left out while null. The two dates use
        /// Specified flags in the same way as Version.
        /// </summary>
        [XmlIgnore]
        public string UserID {
            get {
                return this.__UserID;
            }
            set {
                this.__UserID = value;
            }
        }
        
        [XmlIgnore]
        public string TransactionsID {
            get {
                return this.__TransactionsID;
            }
            set {
                this.__TransactionsID = value;
            }
        }
        
        /// <summary>
        /// Reading Generator creates an empty one, whose two strings are null, so it is written as
        /// an element with no children.
        /// </summary>
        [XmlIgnore]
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
        
        /// <summary>
        /// A new Status sets Code to 0 together with its flag, so reading this property produces a
        /// Status element with Code="0".
        /// </summary>
        [XmlIgnore]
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
        /// Stores the value as given, including its DateTimeKind, and flags it for output.
        /// </summary>
        [XmlIgnore]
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
        /// A UTC view of the same stored field. The getter converts with ToUniversalTime and the
        /// setter stores ToLocalTime. On a machine at UTC+2, setting 08:00 UTC stores 10:00 local
        /// and reading gives back 08:00 UTC. A stored value of Kind Utc is returned unchanged, and
        /// one of Kind Unspecified is treated as local.
        /// </summary>
        [XmlIgnore]
        public System.DateTime CreationDateUtc {
            get {
                return this.__CreationDate.ToUniversalTime();
            }
            set {
                this.__CreationDate = value.ToLocalTime();
                this.__CreationDateSpecified = true;
            }
        }
        
        [XmlIgnore]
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
        /// Same conversion pair as CreationDateUtc, applied to the send date, using the machine's
        /// current time zone.
        /// </summary>
        [XmlIgnore]
        public System.DateTime SendDateUtc {
            get {
                return this.__SendDate.ToUniversalTime();
            }
            set {
                this.__SendDate = value.ToLocalTime();
                this.__SendDateSpecified = true;
            }
        }
        
        [XmlIgnore]
        public string LanguageCode {
            get {
                return this.__LanguageCode;
            }
            set {
                this.__LanguageCode = value;
            }
        }

        /// <summary>
        /// Initializes the Dates
        /// </summary>
        public Header() {
            // The dates go straight into the fields, so both Specified flags stay false. A new
            // Header holds the current local time but writes neither date until one of the date
            // properties is set. When reading, date elements that are absent leave these
            // construction times in place.
            this.__CreationDate = System.DateTime.Now;
            this.__SendDate = System.DateTime.Now;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="ResponseGenerator")]
    [System.Serializable()]
    public class Generator {
        /// <remarks/>
        [XmlElement(ElementName="GeneratorProgram", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __GeneratorProgram;
        /// <remarks/>
        [XmlElement(ElementName="GeneratorVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __GeneratorVersion;
        
        /// <summary>
        /// Two plain string elements, each omitted while null.
        /// </summary>
        [XmlIgnore]
        public string GeneratorProgram {
            get {
                return this.__GeneratorProgram;
            }
            set {
                this.__GeneratorProgram = value;
            }
        }
        
        [XmlIgnore]
        public string GeneratorVersion {
            get {
                return this.__GeneratorVersion;
            }
            set {
                this.__GeneratorVersion = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="Status")]
    [System.Serializable()]
    public class Status {
        /// <remarks/>
        [XmlAttribute(AttributeName="Code", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Code;
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CodeSpecified;
        /// <remarks/>
        [XmlAttribute(AttributeName="Text", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Text;
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Errors), ElementName="Errors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Errors __Errors;
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Log), ElementName="Log", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Log __Log;
        
        /// <summary>
        /// Code is an attribute with a Specified flag. Text is an attribute that is written only
        /// when it is not null. Errors and Log are child elements created on first read.
        /// </summary>
        [XmlIgnore]
        public int Code {
            get {
                return this.__Code;
            }
            set {
                this.__Code = value;
                this.__CodeSpecified = true;
            }
        }
        
        [XmlIgnore]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }
        
        /// <summary>
        /// Reading Errors creates an empty Errors, which is written as an empty element.
        /// </summary>
        [XmlIgnore]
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
        
        /// <summary>
        /// Reading Log creates it the same way, so an empty Log element joins the output.
        /// </summary>
        [XmlIgnore]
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
        
        public Status() {
            // Set through the property so CodeSpecified is true, and a new Status writes Code="0".
            // When reading, a Status with no Code attribute keeps 0.
            this.Code = 0;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="Errors")]
    [System.Serializable()]
    public class Errors {
        
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Error), ElementName="Error", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ErrorCollection __ErrorCollection;
        
        /// <summary>
        /// Each Error is written as a repeated Error element directly inside Errors, because the
        /// list field uses XmlElement rather than XmlArray. This public GetEnumerator lets foreach
        /// run over Errors, and DispId -4 marks it as the COM enumerator member. Every member goes
        /// through the lazy ErrorCollection property, so none of them meets a null list.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return ErrorCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the item that ErrorCollection.Add handed back, which is the same reference that
        /// was passed in.
        /// </summary>
        public Error Add(Error obj) {
            return ErrorCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only; an index outside 0 to Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore]
        public Error this[int index] {
            get {
                return ErrorCollection[index];
            }
        }
        
        /// <summary>
        /// Gives 0 for a fresh object, and the read itself creates the empty list.
        /// </summary>
        [XmlIgnore]
        public int Count {
            get {
                return ErrorCollection.Count;
            }
        }

        /// <summary>
        /// Clears all errors from errors array
        /// </summary>
        public void Clear() {
            //clear all errors
            ErrorCollection.Clear();
        }

        /// <summary>
        /// Removes error from errors array
        /// </summary>
        public Error Remove(int index) {
            // Looks up the item by index, then removes it by equality. Error does not override
            // Equals, so matching is by reference. If one instance sits at index 0 and at index 2,
            // Remove(2) returns it but takes out the entry at index 0, the first match.
            Error _Error = ErrorCollection[index];

            //Remove error from errors array
            ErrorCollection.Remove(_Error);

            return _Error;
        }

        /// <summary>
        /// Removes a error from errors array
        /// </summary>
        public void Remove(object obj) {
            // Accepts any object. One that is absent, or of another type, leaves the list
            // unchanged.
            this.ErrorCollection.Remove(obj);
        }

        [XmlIgnore]
        public ErrorCollection ErrorCollection {
            get {
                // Creates the list on first use, so a deserialized Errors with no Error children
                // still works.
                if ((this.__ErrorCollection == null) ) {
                    this.__ErrorCollection = new ErrorCollection();
                }
                return this.__ErrorCollection;
            }
            // Any list may be installed here, including null; the next read then creates a fresh
            // empty one.
            set {
                this.__ErrorCollection = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="Error")]
    [System.Serializable()]
    public class Error {
        /// <remarks/>
        [XmlAttribute(AttributeName="Text", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Text;
        
        /// <summary>
        /// Written as a single Text attribute.
        /// </summary>
        [XmlIgnore]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }

        public Error() {
            // Starts as an empty string rather than null, so a new Error writes Text="" instead of
            // leaving the attribute out.
            this.Text = string.Empty;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="Log")]
    [System.Serializable()]
    public class Log {

        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.Entry), ElementName="Entry", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EntryCollection __EntryCollection;

        /// <summary>
        /// Mirrors Errors for log entries. Items are written as repeated Entry elements directly
        /// inside Log, and every member reaches them through the lazily created EntryCollection.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return EntryCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the item that EntryCollection.Add hands back.
        /// </summary>
        public Entry Add(Entry obj) {
            return EntryCollection.Add(obj);
        }
        
        [XmlIgnore]
        public Entry this[int index] {
            get {
                return EntryCollection[index];
            }
        }
        
        [XmlIgnore]
        public int Count {
            get {
                return EntryCollection.Count;
            }
        }

        /// <summary>
        /// Clears all entries from entries array
        /// </summary>
        public void Clear() {
            //clear all entries
            EntryCollection.Clear();
        }

        /// <summary>
        /// Removes entry from entries array
        /// </summary>
        public Entry Remove(int index) {
            // Looks up the entry by index, then removes it by equality. Entry does not override
            // Equals, so a duplicated instance is removed at its first position, not necessarily
            // at index.
            Entry _Entry = EntryCollection[index];

            //Remove entry from entries array
            EntryCollection.Remove(_Entry);

            return _Entry;
        }

        /// <summary>
        /// Removes an entry from entries array
        /// </summary>
        public void Remove(object obj) {
            // An entry that is absent, or of another type, leaves the log unchanged.
            this.EntryCollection.Remove(obj);
        }

        [XmlIgnore]
        public EntryCollection EntryCollection {
            get {
                // Created on first use, so Count and foreach work on a Log read without any Entry
                // children.
                if ((this.__EntryCollection == null) ) {
                    this.__EntryCollection = new EntryCollection();
                }
                return this.__EntryCollection;
            }
            set {
                this.__EntryCollection = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="Entry")]
    [System.Serializable()]
    public class Entry {
        /// <remarks/>
        [XmlAttribute(AttributeName="Text", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Text;
        
        [XmlIgnore]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }

        public Entry() {
            // Starts as an empty string, so a new Entry writes Text="" rather than leaving the
            // attribute out.
            this.Text = string.Empty;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlType(TypeName="ResponseVehiclePackages")]
    [System.Serializable()]
    public class VehiclePackages {
        /// <remarks/>
        [XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseBidPage.BELLETRO.VehiclePackage), ElementName="VehiclePackage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public VehiclePackageCollection __VehiclePackageCollection;
        
        /// <summary>
        /// Items are written as repeated VehiclePackage elements directly inside VehiclePackages.
        /// This GetEnumerator, marked as the COM enumerator member, lets foreach run over the
        /// wrapper.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return VehiclePackageCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the item that VehiclePackageCollection.Add hands back.
        /// </summary>
        public VehiclePackage Add(VehiclePackage obj) {
            return VehiclePackageCollection.Add(obj);
        }

        /// <summary>
        /// Read-only typed access; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore]
        public VehiclePackage this[int index] {
            get {
                return VehiclePackageCollection[index];
            }
        }

        [XmlIgnore]
        public int Count {
            get {
                // Reading the count on a fresh object creates the empty list and gives 0.
                return VehiclePackageCollection.Count;
            }
        }

        /// <summary>
        /// Clears all VehiclePackages from VehiclePackages array
        /// </summary>
        public void Clear() {
            //clear all VehiclePackages
            VehiclePackageCollection.Clear();
        }

        /// <summary>
        /// Removes VehiclePackage from VehiclePackages array
        /// </summary>
        public VehiclePackage Remove(int index) {
            // Removal matches by equality after the lookup, so if one instance appears twice, its
            // first position is the one removed.
            VehiclePackage _VehiclePackage = VehiclePackageCollection[index];

            //Remove VehiclePackage from VehiclePackages array
            VehiclePackageCollection.Remove(_VehiclePackage);

            return _VehiclePackage;
        }

        /// <summary>
        /// Removes a VehiclePackage from VehiclePackages array
        /// </summary>
        public void Remove(object obj) {
            // Any object is accepted; if it is not in the list, nothing changes.
            this.VehiclePackageCollection.Remove(obj);
        }

        [XmlIgnore]
        public VehiclePackageCollection VehiclePackageCollection {
            get {
                // Created on first use, so a VehiclePackages read without children still has an
                // empty list rather than null.
                if ((this.__VehiclePackageCollection == null) ) {
                    this.__VehiclePackageCollection = new VehiclePackageCollection();
                }
                return this.__VehiclePackageCollection;
            }
            set {
                // Installing null is allowed; the next read replaces it with a new empty list.
                this.__VehiclePackageCollection = value;
            }
        }
    }
}
