/*
 * Defines the XML shape of a used-car market analysis response for XmlSerializer.
 * MarketAnalysisResponse is the root element and holds a Version, a Header and a VehiclePackages
 * element; the Header in turn carries Generator and Status children. Each serialized value lives
 * in a double-underscore public field that carries the XML mapping, and callers use a same-named
 * property marked XmlIgnore. Object-typed properties create their child on first read, so merely
 * reading one makes that element appear in the output. Companion __...Specified flags start true,
 * are set to true again by each setter, and decide whether optional value-type members are
 * written; six typed ArrayList subclasses give cast-free Add, Insert, Remove and indexing for six
 * item types.
 */
namespace AlneTia.Data.Exchange.ResponseMarketAnalysisForUsedCars {
	using System.Xml.Serialization;
	using System;

	/// <summary>
	/// Entry
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class EntryCollection : System.Collections.ArrayList {
		/// <summary>
		/// Entry Add
		/// </summary>
		public Entry Add(Entry obj) {
			// Appends through ArrayList.Add and returns the same instance, so a caller can add an
			// item and fill it in within one expression.
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Entry Add
		/// </summary>
		public Entry Add() {
			// Creates an empty Entry and appends it through the typed Add above; the new item is
			// the return value, ready to be populated.
			return this.Add(new Entry());
		}

		/// <summary>
		/// Entry Insert
		/// </summary>
		public void Insert(int index, Entry obj) {
			// ArrayList.Insert accepts an index from 0 to Count inclusive and shifts later items
			// up; any other index throws ArgumentOutOfRangeException.
			base.Insert(index, obj);
		}

		/// <summary>
		/// Entry Remove
		/// </summary>
		public void Remove(Entry obj) {
			// Removes only the first item that is equal to obj under Equals; if none matches, the
			// list stays unchanged and no error is raised.
			base.Remove(obj);
		}

		/// <summary>
		/// Entry Indexer
		/// </summary>
		public new Entry this[int index] {
			get {
				// The cast throws InvalidCastException if the slot holds another type, which the
				// inherited ArrayList.Add(object) overload still lets in; a null slot comes back
				// as null.
				return (Entry) base[index];
			}
			set {
				// At compile time the setter accepts only an Entry or null; the index range rules
				// are the same as for the getter.
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Error
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ErrorCollection : System.Collections.ArrayList {
		/// <summary>
		/// Error Add
		/// </summary>
		public Error Add(Error obj) {
			// Follows the same pattern as EntryCollection: the Error is stored and returned
			// unchanged, so calls can be chained.
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Error Add
		/// </summary>
		public Error Add() {
			return this.Add(new Error());
		}

		/// <summary>
		/// Error Insert
		/// </summary>
		public void Insert(int index, Error obj) {
			base.Insert(index, obj);
		}

		/// <summary>
		/// Error Remove
		/// </summary>
		public void Remove(Error obj) {
			base.Remove(obj);
		}

		/// <summary>
		/// Error Indexer
		/// </summary>
		public new Error this[int index] {
			get {
				// Typed view over the base ArrayList indexer; an index outside 0 to Count-1 throws
				// ArgumentOutOfRangeException before the cast runs.
				return (Error) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of SearchParameter items, built on ArrayList in the same way as EntryCollection.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class SearchParameterCollection : System.Collections.ArrayList {
		/// <summary>
		/// SearchParameter Add
		/// </summary>
		public SearchParameter Add(SearchParameter obj) {
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// SearchParameter Add
		/// </summary>
		public SearchParameter Add() {
			// The parameterless overload always allocates a fresh SearchParameter, so two calls
			// append two distinct objects.
			return this.Add(new SearchParameter());
		}

		/// <summary>
		/// SearchParameter Insert
		/// </summary>
		public void Insert(int index, SearchParameter obj) {
			base.Insert(index, obj);
		}

		/// <summary>
		/// SearchParameter Remove
		/// </summary>
		public void Remove(SearchParameter obj) {
			base.Remove(obj);
		}

		/// <summary>
		/// SearchParameter Indexer
		/// </summary>
		public new SearchParameter this[int index] {
			get {
				return (SearchParameter) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Typed list of Car items with the same add, insert, remove and indexer wrappers as the other
	/// collections in this namespace.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CarCollection : System.Collections.ArrayList {
		/// <summary>
		/// Car Add
		/// </summary>
		public Car Add(Car obj) {
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Car Add
		/// </summary>
		public Car Add() {
			return this.Add(new Car());
		}

		/// <summary>
		/// Car Insert
		/// </summary>
		public void Insert(int index, Car obj) {
			base.Insert(index, obj);
		}

		/// <summary>
		/// Car Remove
		/// </summary>
		public void Remove(Car obj) {
			// If the same Car instance was added twice, only its first occurrence is removed.
			base.Remove(obj);
		}

		/// <summary>
		/// Car Indexer
		/// </summary>
		public new Car this[int index] {
			get {
				return (Car) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Fahrzeugeanalyse Paket
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class VehiclePackageCollection : System.Collections.ArrayList {
		/// <summary>
		/// VehiclePackage Add
		/// </summary>
		public VehiclePackage Add(VehiclePackage obj) {
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// VehiclePackage Add
		/// </summary>
		public VehiclePackage Add() {
			return this.Add(new VehiclePackage());
		}

		/// <summary>
		/// VehiclePackage Insert
		/// </summary>
		public void Insert(int index, VehiclePackage obj) {
			// Inserting at index Count has the same effect as appending.
			base.Insert(index, obj);
		}

		/// <summary>
		/// VehiclePackage Remove
		/// </summary>
		public void Remove(VehiclePackage obj) {
			base.Remove(obj);
		}

		/// <summary>
		/// VehiclePackage Indexer
		/// </summary>
		public new VehiclePackage this[int index] {
			get {
				return (VehiclePackage) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Vehicle Package Errors
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class VehiclePackageErrorCollection : System.Collections.ArrayList {
		/// <summary>
		/// VehiclePackageError Add
		/// </summary>
		public VehiclePackageError Add(VehiclePackageError obj) {
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// VehiclePackageError Add
		/// </summary>
		public VehiclePackageError Add() {
			// Each call appends one new VehiclePackageError and returns it, so an error list can
			// be built item by item.
			return this.Add(new VehiclePackageError());
		}

		/// <summary>
		/// VehiclePackageError Insert
		/// </summary>
		public void Insert(int index, VehiclePackageError obj) {
			base.Insert(index, obj);
		}

		/// <summary>
		/// VehiclePackageError Remove
		/// </summary>
		public void Remove(VehiclePackageError obj) {
			base.Remove(obj);
		}

		/// <summary>
		/// VehiclePackageError Indexer
		/// </summary>
		public new VehiclePackageError this[int index] {
			get {
				return (VehiclePackageError) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Root type of the response document. Constructing it gives a Version already set to 1.3.0,
	/// and reading Header or VehiclePackages creates those parts on demand.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("ResponseMarketAnalysisForUsedCars")]
	public class MarketAnalysisResponse {
          
		/// <summary>
		/// Because IsNullable is false, a null __Version is left out of the XML instead of being
		/// written with xsi:nil; the constructor makes sure it is not null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Version __Version;
          
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Header __Header;
          
		/// <summary>
		/// Written as a VehiclePackages element only when non-null, so a response whose
		/// VehiclePackages property was never touched has no such element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public VehiclePackages __VehiclePackages;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Version Version {
			get {
               // Lazy creation: reading the property installs an empty Version, so even a
               // read-only access makes the element appear when serialized.
               if(this.__Version == null) {
                	this.__Version = new Version();     
			   }
                return __Version;
			}
			set {
                __Version = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Header Header {
			get {
               // Same lazy pattern: code that only inspects Header still creates one, and the
               // Header constructor stamps CreationDate and SendDate at that moment.
               if(this.__Header == null) {
                	this.__Header = new Header();     
			   }
                return __Header;
			}
			set {
                __Header = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public VehiclePackages VehiclePackages {
			get {
               // Assigning null through the setter clears this part, but the next read recreates
               // an empty one.
               if(this.__VehiclePackages == null) {
                	this.__VehiclePackages = new VehiclePackages();     
			   }
                return __VehiclePackages;
			}
			set {
                __VehiclePackages = value;
			}
		}
        
		/// <summary>
		/// Runs before XmlSerializer fills fields from the input, so when a document has no Version
		/// element the deserialized object still reports 1.3.0.
		/// </summary>
		public MarketAnalysisResponse() {
            // Each of these setters also marks its Specified flag, so all three attributes are
            // written: VersionMajor="1", VersionMinor="3", VersionRevision="0".
            Version.VersionMajor = 1;
            Version.VersionMinor = 3;
            Version.VersionRevision = 0;
		}
	}


	/// <summary>
	/// Version
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class Version {
		/// <summary>
		/// Written as an attribute of the Version element; the Unqualified form keeps the attribute
		/// free of a namespace prefix.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMajor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __VersionMajor;
          
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionMinor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __VersionMinor;
          
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionRevision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __VersionRevision;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int VersionMajor {
			get {
                return __VersionMajor;
			}
			// Setting any value, including 0, marks the attribute for output.
			set {
                __VersionMajor = value;
                __VersionMajorSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int VersionMinor {
			get {
                return __VersionMinor;
			}
			set {
                __VersionMinor = value;
                __VersionMinorSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int VersionRevision {
			get {
                return __VersionRevision;
			}
			set {
                __VersionRevision = value;
                __VersionRevisionSpecified = true;
			}
		}

		/// <summary>
		/// XmlSerializer links this flag to __VersionMajor by name. While the flag is false the
		/// VersionMajor attribute is left out on write, and on read the flag is set to true when
		/// the attribute is present.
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
		/// Repeats the true defaults from the field initializers; to drop an attribute, a caller
		/// must clear its flag after construction.
		/// </summary>
		public Version() {
			this.__VersionMajorSpecified = true;
			this.__VersionMinorSpecified = true;
			this.__VersionRevisionSpecified = true;
		}
	}


	/// <summary>
	/// Value Object Header
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Header")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class Header {
          
		/// <summary>
		/// A null string is omitted from the output because IsNullable is false, and nothing here
		/// assigns UserID, so it appears only once set.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="UserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __UserID;
          
		[System.Xml.Serialization.XmlElementAttribute(ElementName="TransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __TransactionsID;
          
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Generator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Generator __Generator;
          
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Status), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Status __Status;
          
		/// <summary>
		/// The constructor fills this field from DateTime.Now, so a new Header carries local time
		/// rather than UTC.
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
          
		[System.Xml.Serialization.XmlElementAttribute(ElementName="RequestOrigin", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __RequestOrigin;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string UserID {
			get {
                return __UserID;
			}
			set {
                __UserID = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string TransactionsID {
			get {
                return __TransactionsID;
			}
			set {
                __TransactionsID = value;
			}
		}

		/// <summary>
		/// Created lazily like the root's parts, so reading Header.Generator adds an empty
		/// Generator element to the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Generator Generator {
			get {
               if(this.__Generator == null) {
                	this.__Generator = new Generator();     
			   }
                return __Generator;
			}
			set {
                __Generator = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Status Status {
			get {
               // An auto-created Status runs its constructor, which sets Code to 0, so a lazily
               // created Status still serializes a Code attribute.
               if(this.__Status == null) {
                	this.__Status = new Status();     
			   }
                return __Status;
			}
			set {
                __Status = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreationDate {
			get {
                return __CreationDate;
			}
			set {
                // Stores the value as given, without conversion; the Utc variant below is the path
                // that converts.
                __CreationDate = value;
                __CreationDateSpecified = true;
			}
		}

		/// <summary>
		/// Creation-Date ist im localtime-Format, hier kann das UTC-Datum übergeben und abgerufen werden
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreationDateUtc {
			get {
                // ToUniversalTime treats a Local or Unspecified value as local time; for example,
                // at UTC+2 a stored 14:00 comes back as 12:00.
                return __CreationDate.ToUniversalTime();
			}
			set {
                // ToLocalTime treats an Unspecified input as UTC and leaves a Local input
                // unchanged. At UTC+2, 12:00 UTC is stored as 14:00, and the getter returns 12:00
                // again.
                __CreationDate = value.ToLocalTime();
                __CreationDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SendDate {
			get {
                return __SendDate;
			}
			set {
                __SendDate = value;
                __SendDateSpecified = true;
			}
		}

		/// <summary>
		/// Send-Date ist im localtime-Format, hier kann das UTC-Datum übergeben und abgerufen werden
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SendDateUtc {
			get {
                // Applies the same conversion as CreationDateUtc to the send timestamp.
                return __SendDate.ToUniversalTime();
			}
			set {
                __SendDate = value.ToLocalTime();
                __SendDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string LanguageCode {
			get {
                return __LanguageCode;
			}
			set {
                __LanguageCode = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string RequestOrigin {
			get {
                return __RequestOrigin;
			}
			set {
                __RequestOrigin = value;
			}
		}

		/// <summary>
		/// Linked by name to __CreationDate; no code here sets it to false, so the CreationDate
		/// element is written unless a caller clears the flag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified = true;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SendDateSpecified = true;
        
		/// <summary>
		/// The two stamps come from separate DateTime.Now calls, so they can differ slightly;
		/// assign them afterwards if a fixed value is needed.
		/// </summary>
		public Header() {
			this.__CreationDate = System.DateTime.Now;
			this.__SendDate = System.DateTime.Now;
		}
	}

	/// <summary>
	/// Generator-Info
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class Generator {
          
		/// <summary>
		/// Both strings start null and are omitted until set, so a Generator created on demand
		/// through Header serializes as an empty element.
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
                return __GeneratorProgram;
			}
			set {
                __GeneratorProgram = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string GeneratorVersion {
			get {
                return __GeneratorVersion;
			}
			set {
                __GeneratorVersion = value;
			}
		}
	}

	/// <summary>
	/// Status
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Status")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class Status {
		/// <summary>
		/// Code and Text are attributes of the Status element, while Errors and Log become child
		/// elements.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Code", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __Code;
          
		/// <summary>
		/// A null Text leaves the Text attribute out entirely.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Text;
          
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Errors), ElementName="Errors", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Errors __Errors;
          
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Log), ElementName="Log", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Log __Log;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Code {
			get {
                return __Code;
			}
			set {
                __Code = value;
                __CodeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Text {
			get {
                return __Text;
			}
			set {
                __Text = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Errors Errors {
			get {
               // Lazy creation as elsewhere: reading Errors just to check it creates an Errors
               // element in the output.
               if(this.__Errors == null) {
                	this.__Errors = new Errors();     
			   }
                return __Errors;
			}
			set {
                __Errors = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Log Log {
			get {
               if(this.__Log == null) {
                	this.__Log = new Log();     
			   }
                return __Log;
			}
			set {
                __Log = value;
			}
		}

		/// <summary>
		/// Linked by name to __Code; the constructor's assignment keeps it true, so a status of 0
		/// is still written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CodeSpecified = true;
        
		/// <summary>
		/// Goes through the Code setter rather than the field so that __CodeSpecified is set as
		/// well.
		/// </summary>
		public Status() {
			this.Code = 0;
		}
	}

}
