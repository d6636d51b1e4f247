/*
 * Defines the object model that XmlSerializer maps onto a vehicle-package response document. A
 * Header holds generator and status data, the status holds error and log lists, and a
 * VehiclePackages list holds packages that each carry their own status, errors and vehicles. Every
 * type keeps its XML data in public double-underscore fields that carry the XML attributes, while
 * same-named properties marked XmlIgnore give code access to those fields without adding anything
 * to the output. Object-valued properties create an empty child on first read, so a path such as
 * Status.Errors.Count never meets null, but it does leave that child in place to be serialized.
 * Value-typed fields are paired with a __...Specified flag that decides whether the serializer
 * writes them.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;

namespace AlneTia.Data.Exchange.ResponseVehiclePackages{
    /// <summary>
    /// Header maps to an XML type named Header, and XmlRoot lets it also be the root element of a
    /// document on its own. Every class below carries the same pair of attributes, so each one can
    /// be serialized or read standalone under its class name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Header")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Header
    {

        /// <summary>
        /// Qualified form writes this element in the document's namespace. IsNullable=false means a
        /// null string leaves the element out instead of writing it with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserID;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="TransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TransactionsID;

        /// <summary>
        /// Typed as Generator, so the serializer writes GeneratorProgram and GeneratorVersion
        /// nested under a Generator element. A null field omits the whole Generator element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Generator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Generator __Generator;

        /// <summary>
        /// Status is written as a Status element whose Code and Text are attributes and whose
        /// Errors and Log are child elements. A null field here drops all of it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Status), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Status __Status;

        /// <summary>
        /// The dateTime data type makes the serializer write this value in xsd:dateTime text form.
        /// Whether the element is written at all is decided by __CreationDateSpecified, which the
        /// serializer finds because its name is this field's name followed by Specified.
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

        /// <summary>
        /// The public properties carry XmlIgnore so each value is not written twice. Only the
        /// underscore field reaches the XML, so renaming or retyping that field changes the
        /// document format.
        /// </summary>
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
        /// Reading Generator on a header that has none creates an empty Generator and stores it in
        /// the field. A later serialization then writes an empty Generator element even if nothing
        /// was set on it. Assigning null removes it again.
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

        /// <summary>
        /// Same create-on-read rule as Generator. Merely checking Status.Code on a fresh header
        /// stores a new Status whose Code attribute will be written.
        /// </summary>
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
        /// Setting CreationDate also turns its Specified flag back on. A date that was suppressed
        /// by clearing __CreationDateSpecified therefore reappears as soon as any setter runs.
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
        /// UTC view of the same stored field. The getter converts the stored value with
        /// ToUniversalTime, and the setter stores value.ToLocalTime(). On a machine at UTC+02:00,
        /// setting 10:00 UTC stores 12:00 local, and reading back returns 10:00 UTC. Under
        /// DateTime's own rules, an Unspecified-kind value is treated as local by ToUniversalTime
        /// and as UTC by ToLocalTime.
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
        /// Works like CreationDate: any set, whether direct or through SendDateUtc, sets
        /// __SendDateSpecified to true.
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
        /// Same conversion pair as CreationDateUtc, applied to SendDate. The value kept in the
        /// field is always the local-time form produced by the setter.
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
        /// The serializer switch for __CreationDate. While it is true the CreationDate element is
        /// written; when it is false the element is left out, and on input the serializer sets it
        /// to true when the element is present. Because it starts true, a document read without a
        /// CreationDate element still reports the date as specified and holds the constructor's
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified = true;

        /// <summary>
        /// The same switch for SendDate, with the same default of true and the same behaviour on
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SendDateSpecified = true;

        /// <summary>
        /// Both dates start at the local clock time of construction, so a header that never sets
        /// them serializes the moment it was built. The deserializer also runs this constructor,
        /// which is why an absent date element leaves this value in place.
        /// </summary>
        public Header() {
            this.__CreationDate = System.DateTime.Now;
            this.__SendDate = System.DateTime.Now;
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// Two optional strings that identify what produced the document. Either one is omitted from
    /// the XML while it is null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Generator
    {

        /// <summary>
        /// A plain qualified string element. No format or length is enforced here, on read or on
        /// write.
        /// </summary>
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
    #pragma warning restore 1591
    /// <summary>
    /// Status of the whole response. Code and Text are unqualified attributes on the Status
    /// element, and Errors and Log are child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Status")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Status
    {

        /// <summary>
        /// An int attribute cannot be null, so __CodeSpecified alone decides whether Code is
        /// written. While that flag keeps its default of true, Code is written, as 0 when nothing
        /// else was set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Code", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Code;

        /// <summary>
        /// Text is an attribute, and a null string leaves the attribute out of the Status element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;

        /// <summary>
        /// Errors serializes as one Errors element that wraps the repeated Error elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Errors), ElementName="Errors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Errors __Errors;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Log), ElementName="Log", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Log __Log;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Code {
            get {
                return this.__Code;
            }
            // The setter marks Code as specified, so assigning a value brings back an attribute
            // that was suppressed by clearing the flag.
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
        /// Creates the list on demand. Code that only reads Status.Errors.Count still leaves an
        /// empty Errors element to be serialized.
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

        /// <summary>
        /// Log follows the same create-on-read rule as Errors, with the same effect on the output.
        /// </summary>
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
        /// The Specified flag for __Code. When it is false the Code attribute is omitted, even
        /// though the int field still holds a number.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CodeSpecified = true;

        /// <summary>
        /// Code is set through the property, not the field, so this also sets __CodeSpecified. A
        /// new Status starts with Code 0 marked for output.
        /// </summary>
        public Status() {
            this.Code = 0;
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// A list wrapper around an ErrorCollection. Every member reaches the items through the
    /// ErrorCollection property, which creates the collection when the field is null, so no member
    /// fails because the list was never set.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Errors")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Errors
    {

        /// <summary>
        /// XmlElement on a collection field writes each item as an Error element directly inside
        /// Errors, with no extra wrapper element. On input, each Error element found becomes one
        /// item of the collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Error), ElementName="Error", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ErrorCollection __ErrorCollection;

        /// <summary>
        /// DispId(-4) is the COM new-enum id, which lets COM clients enumerate this object. The
        /// enumerator returned is the underlying collection's own.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.ErrorCollection.GetEnumerator();
        }

        /// <summary>
        /// Adds to the lazily created collection, so an Errors object read from XML with no Error
        /// elements still accepts new items.
        /// </summary>
        public Error Add(Error obj)
        {
            return this.ErrorCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Error this[int index]
        {
            get
            {
                return this.ErrorCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.ErrorCollection.Count;
            }
        }

        public void Clear()
        {
            this.ErrorCollection.Clear();
        }

        /// <summary>
        /// The item is fetched by position first and then removed as an object. The list is changed
        /// only after the index lookup has succeeded, and the removed item is returned.
        /// </summary>
        public Error Remove(int index)
        {
            Error result = this.ErrorCollection[index];
            this.ErrorCollection.Remove(result);
            return result;
        }

        /// <summary>
        /// Calls the collection's Remove(object) as seen through ArrayList, so the argument is not
        /// required to be an Error, and no index is involved.
        /// </summary>
        public void Remove(Object obj)
        {
            ((System.Collections.ArrayList)(this.ErrorCollection)).Remove(obj);
        }

        /// <summary>
        /// Assigning null discards the list. The next call to any member above then creates a fresh
        /// empty one.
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
    #pragma warning restore 1591
    /// <summary>
    /// One error message, written as an Error element whose Text attribute holds the message.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Error")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Error
    {

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
        /// Text starts as an empty string rather than null, so a new Error writes Text="" instead
        /// of omitting the attribute.
        /// </summary>
        public Error() {
            this.Text = String.Empty;
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// Log repeats the Errors pattern for Entry items. Each entry is written as an Entry element
    /// directly under Log.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Log")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Log
    {

        /// <summary>
        /// Collection field whose items are each written as an Entry element. On input, each Entry
        /// element found is added to this collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Entry), ElementName="Entry", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EntryCollection __EntryCollection;

        /// <summary>
        /// Exposes the entries to COM enumeration through the standard new-enum id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.EntryCollection.GetEnumerator();
        }

        public Entry Add(Entry obj)
        {
            return this.EntryCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Entry this[int index]
        {
            get
            {
                return this.EntryCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.EntryCollection.Count;
            }
        }

        public void Clear()
        {
            this.EntryCollection.Clear();
        }

        /// <summary>
        /// Looks up the entry at the index and then removes that object. The entry that was taken
        /// out is handed back to the caller.
        /// </summary>
        public Entry Remove(int index)
        {
            Entry result = this.EntryCollection[index];
            this.EntryCollection.Remove(result);
            return result;
        }

        public void Remove(Object obj)
        {
            ((System.Collections.ArrayList)(this.EntryCollection)).Remove(obj);
        }

        /// <summary>
        /// Created on first access, so Count on a Log that never had entries returns 0 instead of
        /// failing.
        /// </summary>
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
    #pragma warning restore 1591
    /// <summary>
    /// A single log line, held in the Text attribute of an Entry element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Entry")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Entry
    {

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
        /// As with Error, an empty Text makes a new Entry write an empty attribute rather than
        /// none.
        /// </summary>
        public Entry() {
            this.Text = String.Empty;
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// Top-level list of packages in the response. Each VehiclePackage becomes one VehiclePackage
    /// element directly inside VehiclePackages.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackages")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class VehiclePackages
    {

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackage), ElementName="VehiclePackage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageCollection __VehiclePackageCollection;

        /// <summary>
        /// Enumerates the packages through the collection's enumerator, reachable from COM through
        /// DispId -4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.VehiclePackageCollection.GetEnumerator();
        }

        public VehiclePackage Add(VehiclePackage obj)
        {
            return this.VehiclePackageCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackage this[int index]
        {
            get
            {
                return this.VehiclePackageCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.VehiclePackageCollection.Count;
            }
        }

        public void Clear()
        {
            this.VehiclePackageCollection.Clear();
        }

        /// <summary>
        /// Fetches the package at the index, removes it by reference, and returns it so the caller
        /// can reuse or inspect it.
        /// </summary>
        public VehiclePackage Remove(int index)
        {
            VehiclePackage result = this.VehiclePackageCollection[index];
            this.VehiclePackageCollection.Remove(result);
            return result;
        }

        /// <summary>
        /// Object-based removal through the ArrayList view of the collection, for callers that hold
        /// a package reference but no index.
        /// </summary>
        public void Remove(Object obj)
        {
            ((System.Collections.ArrayList)(this.VehiclePackageCollection)).Remove(obj);
        }

        /// <summary>
        /// Setting this property replaces the list that every other member of VehiclePackages reads
        /// from.
        /// </summary>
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
    #pragma warning restore 1591
    /// <summary>
    /// One package in the response. Index is an attribute; the identifiers, FileNumber and
    /// OfferValidUntil are child elements; status and vehicles are nested objects created on first
    /// read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackage")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class VehiclePackage
    {

        /// <summary>
        /// Index uses the string data type, so any text is kept as it is, with no numeric check on
        /// read or write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Index;

        /// <summary>
        /// LocalPackageID and AlneTiaPackageID are separate elements, and both are omitted while
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LocalPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LocalPackageID;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="AlneTiaPackageID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AlneTiaPackageID;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="FileNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FileNumber;

        /// <summary>
        /// Written in dateTime form while __OfferValidUntilSpecified is true, found by the same
        /// name-plus-Specified rule as the header dates.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="OfferValidUntil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __OfferValidUntil;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageStatus), ElementName="VehiclePackageStatus", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageStatus __VehiclePackageStatus;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Vehicles), ElementName="Vehicles", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Vehicles __Vehicles;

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
        public string LocalPackageID {
            get {
                return this.__LocalPackageID;
            }
            set {
                this.__LocalPackageID = value;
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
        public string FileNumber {
            get {
                return this.__FileNumber;
            }
            set {
                this.__FileNumber = value;
            }
        }

        /// <summary>
        /// Any set turns __OfferValidUntilSpecified back on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime OfferValidUntil {
            get {
                return this.__OfferValidUntil;
            }
            set {
                this.__OfferValidUntil = value;
                this.__OfferValidUntilSpecified = true;
            }
        }

        /// <summary>
        /// UTC view of OfferValidUntil. For example, at UTC-05:00, setting 18:00 UTC stores 13:00
        /// local, and the getter converts back to 18:00 UTC.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime OfferValidUntilUtc {
            get {
                return this.__OfferValidUntil.ToUniversalTime();
            }
            set {
                this.__OfferValidUntil = value.ToLocalTime();
                this.__OfferValidUntilSpecified = true;
            }
        }

        /// <summary>
        /// Reading this on a package built from XML without a VehiclePackageStatus element creates
        /// an empty status whose VehiclePackageCode of 0 will then be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageStatus VehiclePackageStatus {
            get {
                if ((this.__VehiclePackageStatus == null)) {
                    this.__VehiclePackageStatus = new VehiclePackageStatus();
                }
                return this.__VehiclePackageStatus;
            }
            set {
                this.__VehiclePackageStatus = value;
            }
        }

        /// <summary>
        /// Vehicles is created on demand, so iterating Vehicles on a package that has none yields
        /// nothing but adds an empty Vehicles element to the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Vehicles Vehicles {
            get {
                if ((this.__Vehicles == null)) {
                    this.__Vehicles = new Vehicles();
                }
                return this.__Vehicles;
            }
            set {
                this.__Vehicles = value;
            }
        }

        /// <summary>
        /// Starts true, so OfferValidUntil is written unless this flag is cleared.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __OfferValidUntilSpecified = true;

        /// <summary>
        /// A new package's offer date is its construction time. The serializer also constructs
        /// through here, so a package read without OfferValidUntil keeps that time, and its flag
        /// stays true.
        /// </summary>
        public VehiclePackage() {
            this.__OfferValidUntil = System.DateTime.Now;
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// Status of one package: a code and a text as attributes, a list of package errors as a child
    /// element, and the element's own character data in Value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageStatus")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class VehiclePackageStatus
    {

        /// <summary>
        /// An int attribute that is controlled, like Status.Code, only by its Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VehiclePackageCode;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VehiclePackageText", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VehiclePackageText;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageErrors), ElementName="VehiclePackageErrors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrors __VehiclePackageErrors;

        /// <summary>
        /// XmlText maps the element's own text content to this field. Text written directly inside
        /// VehiclePackageStatus, next to the VehiclePackageErrors child, is read into Value and
        /// written back from it.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Value;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int VehiclePackageCode {
            get {
                return this.__VehiclePackageCode;
            }
            set {
                this.__VehiclePackageCode = value;
                // Assigning a code marks it as specified, so it is written even if the flag had
                // been cleared before.
                this.__VehiclePackageCodeSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VehiclePackageText {
            get {
                return this.__VehiclePackageText;
            }
            set {
                this.__VehiclePackageText = value;
            }
        }

        /// <summary>
        /// Created on first read, so checking VehiclePackageErrors.Count leaves an empty
        /// VehiclePackageErrors element behind.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageErrors VehiclePackageErrors {
            get {
                if ((this.__VehiclePackageErrors == null)) {
                    this.__VehiclePackageErrors = new VehiclePackageErrors();
                }
                return this.__VehiclePackageErrors;
            }
            set {
                this.__VehiclePackageErrors = value;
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

        /// <summary>
        /// The Specified flag for __VehiclePackageCode, true by default, so the attribute is
        /// written as 0 on a fresh status.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VehiclePackageCodeSpecified = true;

        /// <summary>
        /// Goes through the property, so __VehiclePackageCodeSpecified is set together with the
        /// zero code.
        /// </summary>
        public VehiclePackageStatus() {
            this.VehiclePackageCode = 0;
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// List wrapper for the errors of one package, shaped like Errors but holding
    /// VehiclePackageError items.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageErrors")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class VehiclePackageErrors
    {

        /// <summary>
        /// Each item is written as a VehiclePackageError element directly inside
        /// VehiclePackageErrors.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackageError), ElementName="VehiclePackageError", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageErrorCollection __VehiclePackageErrorCollection;

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.VehiclePackageErrorCollection.GetEnumerator();
        }

        public VehiclePackageError Add(VehiclePackageError obj)
        {
            return this.VehiclePackageErrorCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageError this[int index]
        {
            get
            {
                return this.VehiclePackageErrorCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.VehiclePackageErrorCollection.Count;
            }
        }

        public void Clear()
        {
            this.VehiclePackageErrorCollection.Clear();
        }

        /// <summary>
        /// Index lookup first, then removal of that object, and the removed error is returned.
        /// </summary>
        public VehiclePackageError Remove(int index)
        {
            VehiclePackageError result = this.VehiclePackageErrorCollection[index];
            this.VehiclePackageErrorCollection.Remove(result);
            return result;
        }

        /// <summary>
        /// Removes through the ArrayList view, so the argument need not be typed as
        /// VehiclePackageError.
        /// </summary>
        public void Remove(Object obj)
        {
            ((System.Collections.ArrayList)(this.VehiclePackageErrorCollection)).Remove(obj);
        }

        /// <summary>
        /// The getter creates the collection when the field is null, and every member above relies
        /// on that.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageErrorCollection VehiclePackageErrorCollection {
            get {
                if ((this.__VehiclePackageErrorCollection == null)) {
                    this.__VehiclePackageErrorCollection = new VehiclePackageErrorCollection();
                }
                return this.__VehiclePackageErrorCollection;
            }
            set {
                this.__VehiclePackageErrorCollection = value;
            }
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// One package-level error message, held in the Text attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackageError")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class VehiclePackageError
    {

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
        /// Starts with an empty Text, so the attribute is always present on a new error until it is
        /// set to null.
        /// </summary>
        public VehiclePackageError() {
            this.Text = String.Empty;
        }
    }
    #pragma warning restore 1591
    /// <summary>
    /// List wrapper for the Vehicle items of one package, with the same members and
    /// create-on-demand rule as Errors and Log.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Vehicles")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Vehicles
    {

        /// <summary>
        /// Each Vehicle is written as a Vehicle element directly under Vehicles, with no further
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Vehicle), ElementName="Vehicle", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehicleCollection __VehicleCollection;

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.VehicleCollection.GetEnumerator();
        }

        /// <summary>
        /// Adds to the collection, creating it first if it is missing.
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
        /// Fetches the vehicle at the index, removes that object from the collection, and returns
        /// it.
        /// </summary>
        public Vehicle Remove(int index)
        {
            Vehicle result = this.VehicleCollection[index];
            this.VehicleCollection.Remove(result);
            return result;
        }

        /// <summary>
        /// Object-based removal that goes through the collection's ArrayList Remove.
        /// </summary>
        public void Remove(Object obj)
        {
            ((System.Collections.ArrayList)(this.VehicleCollection)).Remove(obj);
        }

        /// <summary>
        /// The backing list for every Vehicles member. Replacing it swaps the whole set of vehicles
        /// written for the package.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehicleCollection VehicleCollection {
            get {
                if ((this.__VehicleCollection == null)) {
                    this.__VehicleCollection = new VehicleCollection();
                }
                return this.__VehicleCollection;
            }
            set {
                this.__VehicleCollection = value;
            }
        }
    }
}
