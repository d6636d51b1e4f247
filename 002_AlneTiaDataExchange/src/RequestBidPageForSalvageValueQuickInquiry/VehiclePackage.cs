/*
 * Defines the object model that XmlSerializer maps to and from a
 * RequestBidPageForSalvageValueQuickInquiry XML document: a root holding a Version, a Header, a
 * VehiclePackages list and a Debug flag. Each serialized value lives in a public double-underscore
 * field that carries the XML mapping, while a same-named XmlIgnore property wraps it for callers.
 * Getters of object-valued properties create the child on first read, so callers can write deep
 * paths such as root.Header.Generator.GeneratorProgram without null checks, whereas a child never
 * read stays null and is left out of the output. Setters of value-typed members also raise a
 * companion __XSpecified flag, which the serializer checks to decide whether that element or
 * attribute is written.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlneTia.Data.Exchange.RequestBidPageForSalvageValueQuickInquiry
{
	/// <summary>
	/// Typed layer over ArrayList: the added overloads take and return VehiclePackage, but the
	/// inherited object-typed Add and Insert stay callable, so entries of other types can still get
	/// in.
	/// </summary>
	[Serializable]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class VehiclePackageCollection : ArrayList {


		/// <summary>
		/// Returns the same instance it stored, so a caller can add and fill in one expression; a
		/// null argument is stored as a null entry.
		/// </summary>
		public VehiclePackage Add(VehiclePackage obj) {
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a newly constructed package that already carries the VehiclePackage constructor
		/// defaults, and returns it for the caller to fill in.
		/// </summary>
		public VehiclePackage Add() {
			return Add(new VehiclePackage());
		}

		public void Insert(int index, VehiclePackage obj) {
			// ArrayList throws ArgumentOutOfRangeException when index is below zero or above
			// Count; an index equal to Count appends.
			base.Insert(index, obj);
		}

		public void Remove(VehiclePackage obj) {
			// Removes only the first matching entry; VehiclePackage does not override Equals, so
			// matching is by reference, and an absent object leaves the list unchanged.
			base.Remove(obj);
		}

		/// <remarks/>
		new public VehiclePackage this[int index] {
			get {
				// The cast throws InvalidCastException if an entry of another type was added
				// through the inherited object overloads; a null entry comes back as null.
				return (VehiclePackage) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}

	/// <remarks/>
	[Serializable]
	[XmlRootAttribute(ElementName="RequestBidPageForSalvageValueQuickInquiry", IsNullable=false)]
	public class RequestBidPageForSalvageValueQuickInquiry {
		/// <remarks/>
		[XmlElementAttribute(Type=typeof(Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Version __Version;

		/// <remarks/>
		[XmlElementAttribute(Type=typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Header __Header;

		/// <remarks/>
		[XmlElementAttribute(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VehiclePackages __VehiclePackages;

		/// <remarks/>
		[XmlElementAttribute(ElementName="Debug", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __Debug;


		/// <remarks/>
		[XmlIgnore]
		public Version Version {
			get {
				// The first read stores a new Version, so after any read the field is non-null and
				// the element gets written; assigning null through the setter makes the next read
				// create an empty Version again.
				if (__Version==null)
					__Version = new Version();
				return this.__Version;
			}
			set {
				this.__Version = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public Header Header {
			get {
				// Header is created only on first read; a root whose Header was never touched
				// serializes with no Header element, because IsNullable=false makes the serializer
				// omit a null field.
				if (__Header==null)
					__Header = new Header();
				return this.__Header;
			}
			set {
				this.__Header = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public VehiclePackages VehiclePackages {
			get {
				// Reading this is the usual way to reach the package list, since VehiclePackages
				// forwards Add, Count and indexing to its own lazily created collection.
				if (__VehiclePackages==null)
					__VehiclePackages = new VehiclePackages();
				return this.__VehiclePackages;
			}
			set {
				this.__VehiclePackages = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool Debug {
			get {
				return this.__Debug;
			}
			set {
				this.__Debug = value;
				// Any assignment, even false, raises the flag so the Debug element is written; the
				// flag also starts true, so only clearing __DebugSpecified by hand omits the
				// element.
				this.__DebugSpecified = true;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __DebugSpecified = true;
		
		
		public RequestBidPageForSalvageValueQuickInquiry() {
			// Reading Version here creates it, so a new root writes a Version with VersionMajor 1,
			// VersionMinor 2 and VersionRevision 0 unprompted; XmlSerializer also runs this
			// constructor before reading, so these values and Debug false remain when the incoming
			// XML lacks those nodes.
			Debug = false;
			Version.VersionMajor = 1;
			Version.VersionMinor = 2;
			Version.VersionRevision = 0;
		}
	}

	/// <remarks/>
	[Serializable]
	[XmlTypeAttribute(TypeName="Version")]
	[XmlRoot]
	public class Version {
		/// <remarks/>
		[XmlAttributeAttribute("VersionMajor", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __VersionMajor;

		/// <remarks/>
		[XmlAttributeAttribute("VersionMinor", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __VersionMinor;

		/// <remarks/>
		[XmlAttributeAttribute("VersionRevision", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __VersionRevision;


		/// <remarks/>
		[XmlIgnore]
		public int VersionMajor {
			get {
				return this.__VersionMajor;
			}
			set {
				this.__VersionMajor = value;
				// These three values are XML attributes, not elements; the Specified flag decides
				// whether the VersionMajor attribute appears at all.
				this.__VersionMajorSpecified = true;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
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
		
		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __VersionMajorSpecified = true;

		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __VersionMinorSpecified = true;

		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __VersionRevisionSpecified = true;
		
		public Version() {
			// Repeats the true field initializers, so all three attributes are written by default,
			// including a value of 0.
			__VersionMajorSpecified = true;
			__VersionMinorSpecified = true;
			__VersionRevisionSpecified = true;
		}
	}

	/// <remarks/>
	[Serializable]
	[XmlTypeAttribute(TypeName="Header")]
	[XmlRoot]
	public class Header {
		/// <remarks/>
		[XmlElementAttribute(ElementName="UserID", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __UserID;

		/// <remarks/>
		[XmlElementAttribute(ElementName="UID", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __UID;

		/// <remarks/>
		[XmlElementAttribute(ElementName="UserPassword", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __UserPassword;

		/// <remarks/>
		[XmlElementAttribute(ElementName="TransactionsID", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __TransactionsID;

		/// <remarks/>
		[XmlElementAttribute(Type=typeof(Generator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Generator __Generator;

		/// <remarks/>
		[XmlElementAttribute(ElementName="CreationDate", DataType="dateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __CreationDate;

		/// <remarks/>
		[XmlElementAttribute(ElementName="SendDate", DataType="dateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __SendDate;

		/// <remarks/>
		[XmlElementAttribute(ElementName="LanguageCode", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __LanguageCode;


		/// <remarks/>
		[XmlIgnore]
		public string UserID {
			get {
				return this.__UserID;
			}
			set {
				// Header strings have no Specified flag; a null value alone makes the serializer
				// skip the element, since each is mapped with IsNullable=false.
				this.__UserID = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string UID {
			get {
				return this.__UID;
			}
			set {
				this.__UID = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string UserPassword {
			get {
				return this.__UserPassword;
			}
			set {
				this.__UserPassword = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string TransactionsID {
			get {
				return this.__TransactionsID;
			}
			set {
				this.__TransactionsID = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public Generator Generator {
			get {
				// Reading the Generator creates it, which also forces a Generator element into the
				// output even if both of its strings stay null.
				if (__Generator==null)
					__Generator = new Generator();
				return this.__Generator;
			}
			set {
				this.__Generator = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public System.DateTime CreationDate {
			get {
				return this.__CreationDate;
			}
			set {
				this.__CreationDate = value;
				// DateTime cannot be null, so the Specified flag is what controls whether
				// CreationDate is written; it starts true, so the element is written by default.
				this.__CreationDateSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public System.DateTime CreationDateUtc {
			get {
				// ToUniversalTime shifts Local and Unspecified values from the machine's zone and
				// leaves a Utc value unchanged.
				return this.__CreationDate.ToUniversalTime();
			}
			set {
				// Stores local time: in a UTC+1 zone, assigning 10:00 with Kind Utc stores 11:00
				// local, and CreationDateUtc then reads back 10:00; an Unspecified input is
				// treated as UTC, and a Local input is stored unchanged.
				this.__CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[XmlIgnore]
		public System.DateTime SendDateUtc {
			get {
				// Same conversion as CreationDateUtc, applied to the send timestamp.
				return this.__SendDate.ToUniversalTime();
			}
			set {
				// Stores the local equivalent of the given time and marks SendDate for output.
				this.__SendDate = value.ToLocalTime();
				this.__SendDateSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string LanguageCode {
			get {
				return this.__LanguageCode;
			}
			set {
				this.__LanguageCode = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified = true;

		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __SendDateSpecified = true;
		
		public Header() {
			// Both timestamps default to the local clock at construction; XmlSerializer runs this
			// constructor before reading, so a document lacking these elements keeps the time it
			// was loaded.
			__CreationDate = System.DateTime.Now;
			__SendDate = System.DateTime.Now;
		}
		
	}

	/// <remarks/>
	[Serializable]
	[XmlTypeAttribute(TypeName="Generator")]
	[XmlRoot]
	public class Generator {
		/// <remarks/>
		[XmlElementAttribute(ElementName="GeneratorProgram", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __GeneratorProgram;

		/// <remarks/>
		[XmlElementAttribute(ElementName="GeneratorVersion", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __GeneratorVersion;


		/// <remarks/>
		[XmlIgnore]
		public string GeneratorProgram {
			get {
				return this.__GeneratorProgram;
			}
			set {
				this.__GeneratorProgram = value;
			}
		}

		/// <remarks/>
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
	[Serializable]
	[XmlTypeAttribute(TypeName="VehiclePackages")]
	[XmlRoot]
	public class VehiclePackages {
		/// <remarks/>
		[XmlElementAttribute("VehiclePackage", typeof(VehiclePackage), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;

		
		/// <summary>
		/// DispId -4 is the COM new-enumerator id, which lets COM clients enumerate the packages;
		/// in C#, the public GetEnumerator alone is enough for foreach over a VehiclePackages
		/// instance.
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator() {
			return VehiclePackageCollection.GetEnumerator();
		}
		
		public VehiclePackage Add(VehiclePackage obj) {
			// Goes through the lazy property, so the first Add creates the inner collection.
			return VehiclePackageCollection.Add(obj);
		}

		[XmlIgnore]
		public VehiclePackage this[int index] {
			get {
				// Read-only here; replacing an entry goes through the VehiclePackageCollection
				// indexer instead.
				return (VehiclePackage) VehiclePackageCollection[index];
			}
		}

		[XmlIgnore]
		public int Count {
			get {
				// On a new instance this allocates the empty collection and returns 0; an empty
				// list writes no VehiclePackage child elements.
				return VehiclePackageCollection.Count;
			}
		}

		public void Clear() {
			VehiclePackageCollection.Clear();
		}

		public VehiclePackage Remove(int index) {
			// Looks the entry up by index first, so a bad index throws before anything changes;
			// removal then matches by reference, so if one instance sits at 0 and 2, Remove(2)
			// returns it but drops the entry at 0.
			VehiclePackage obj = (VehiclePackage) VehiclePackageCollection[index];
			VehiclePackageCollection.Remove(obj);
			return obj;
		}

		public void Remove(Object obj) {
			// Accepts any object; removing something not in the list leaves it unchanged.
			VehiclePackageCollection.Remove(obj);
		}


		/// <remarks/>
		[XmlIgnore]
		public VehiclePackageCollection VehiclePackageCollection {
			get {
				// Items are written as repeated VehiclePackage elements directly inside
				// VehiclePackages, because the field's XmlElement mapping flattens the collection.
				if (__VehiclePackageCollection==null)
					__VehiclePackageCollection = new VehiclePackageCollection();
				return this.__VehiclePackageCollection;
			}
			set {
				this.__VehiclePackageCollection = value;
			}
		}
	}

	/// <remarks/>
	[Serializable]
	[XmlTypeAttribute(TypeName="VehiclePackage")]
	[XmlRoot]
	public class VehiclePackage {
		/// <remarks/>
		[XmlAttributeAttribute("Index", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Index;

		/// <remarks/>
		[XmlElementAttribute(ElementName="FileNumber", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __FileNumber;

		/// <remarks/>
		[XmlElementAttribute(ElementName="contact_person", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __contact_person;

		/// <remarks/>
		[XmlElementAttribute(ElementName="EmailAddress", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __EmailAddress;

		/// <remarks/>
		[XmlElementAttribute(ElementName="LanguageCode", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __LanguageCode;

		/// <remarks/>
		[XmlElementAttribute(ElementName="Format", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Format;

		/// <remarks/>
		[XmlElementAttribute(ElementName="MultiPageDocument", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __MultiPageDocument;

		/// <remarks/>
		[XmlElementAttribute(ElementName="ForceRefresh", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ForceRefresh;

		/// <remarks/>
		[XmlElementAttribute(ElementName="KindOfReport", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __KindOfReport;

		/// <remarks/>
		[XmlElementAttribute(ElementName="TargetFile", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __TargetFile;


		/// <remarks/>
		[XmlElementAttribute(Type=typeof(createBidsDocument), ElementName="createBidsDocument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public createBidsDocument __createBidsDocument;

		/// <remarks/>
		[XmlElementAttribute(Type=typeof(Vehicle), ElementName="Vehicle", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Vehicle __Vehicle;

		/// <remarks/>
		[XmlElementAttribute(ElementName="BidderID", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __BidderID;

		/// <remarks/>
		[XmlElementAttribute(Type=typeof(BidValue), ElementName="BidValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public BidValue __BidValue;


		/// <remarks/>
		[XmlIgnore]
		public string Index {
			get {
				return this.__Index;
			}
			set {
				// Written as an attribute of the VehiclePackage element rather than as a child
				// element, and left out while null.
				this.__Index = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string FileNumber {
			get {
				return this.__FileNumber;
			}
			set {
				this.__FileNumber = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string contact_person {
			get {
				return this.__contact_person;
			}
			set {
				this.__contact_person = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string EmailAddress {
			get {
				return this.__EmailAddress;
			}
			set {
				this.__EmailAddress = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string LanguageCode {
			get {
				return this.__LanguageCode;
			}
			set {
				this.__LanguageCode = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string Format {
			get {
				return this.__Format;
			}
			set {
				this.__Format = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool MultiPageDocument {
			get {
				return this.__MultiPageDocument;
			}
			set {
				this.__MultiPageDocument = value;
				// MultiPageDocument, ForceRefresh and KindOfReport each raise their Specified flag
				// when set, and the flags start true, so these elements are written unless a flag
				// is cleared by hand.
				this.__MultiPageDocumentSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool ForceRefresh {
			get {
				return this.__ForceRefresh;
			}
			set {
				this.__ForceRefresh = value;
				this.__ForceRefreshSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public int KindOfReport {
			get {
				return this.__KindOfReport;
			}
			set {
				this.__KindOfReport = value;
				// Never set by the constructor, but its flag starts true, so a new package writes
				// KindOfReport 0.
				this.__KindOfReportSpecified = true;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string TargetFile {
			get {
				return this.__TargetFile;
			}
			set {
				this.__TargetFile = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public createBidsDocument createBidsDocument {
			get {
				// Reading createBidsDocument, Vehicle or BidValue creates the child, which forces
				// its element into the output even if nothing in it is set.
				if (__createBidsDocument==null)
					__createBidsDocument = new createBidsDocument();
				return this.__createBidsDocument;
			}
			set {
				this.__createBidsDocument = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public Vehicle Vehicle {
			get {
				if (__Vehicle==null)
					__Vehicle = new Vehicle();
				return this.__Vehicle;
			}
			set {
				this.__Vehicle = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public string BidderID {
			get {
				return this.__BidderID;
			}
			set {
				this.__BidderID = value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public BidValue BidValue {
			get {
				if (__BidValue==null)
					__BidValue = new BidValue();
				return this.__BidValue;
			}
			set {
				this.__BidValue = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __MultiPageDocumentSpecified = true;

		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ForceRefreshSpecified = true;

		/// <remarks/>
		[XmlIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __KindOfReportSpecified = true;

		public VehiclePackage() {
			// XmlSerializer runs this constructor before reading as well, so these values remain
			// for any element the incoming XML omits; a new package writes LanguageCode DE, Format
			// PDF, MultiPageDocument true, ForceRefresh false and KindOfReport 0 before any caller
			// input.
			LanguageCode = "DE";
			Format = "PDF";
			MultiPageDocument = true;
			ForceRefresh = false;
		}
	}
}
