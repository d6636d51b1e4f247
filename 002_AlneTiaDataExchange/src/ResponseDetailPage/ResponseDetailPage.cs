using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.ResponseDetailPage
{

	/// <summary>
	/// Typed wrapper over ArrayList. The typed members hide the base ones only at compile time, so
	/// a call through an ArrayList reference can still store a non-Entry object, and the typed
	/// indexer then throws InvalidCastException on read.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]// Sub-collection of ResponseDetailPage.Status.Log
	public class EntryCollection : System.Collections.ArrayList
	{
		public  Entry  Add(Entry obj)
		{
			base.Add(obj);
			return obj;
		}
		
		/// <summary>
		/// Creates an empty Entry, appends it and returns it so the caller can fill it in place.
		/// </summary>
		public  Entry  Add()
		{
			Entry obj=new Entry();
			return Add(obj);
		}
		
		public  void  Insert(int index, Entry obj)
		{
			base.Insert(index,obj);
		}
		
		public  void  Remove(Entry obj)
		{
			base.Remove(obj);
		}
		
		/// <summary>
		/// The cast in the getter is where a foreign object stored through the untyped base
		/// surfaces as an exception.
		/// </summary>
		public  new Entry  this[int index] {
			get { return (Entry)base[index];  }
			set {  base[index] = value; }
		}
	}

	/// <summary>
	/// Same typed-ArrayList pattern as EntryCollection, applied to Error items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]// Sub-collection of ResponseDetailPage.Status.Errors
	public class ErrorCollection : System.Collections.ArrayList
	{
		public  Error  Add(Error obj)
		{
			base.Add(obj);
			return obj;
		}
		
		public  Error  Add()
		{
			Error obj=new Error();
			return Add(obj);
		}
		
		public  void  Insert(int index, Error obj)
		{
			base.Insert(index,obj);
		}
		
		public  void  Remove(Error obj)
		{
			base.Remove(obj);
		}
		
		public  new Error  this[int index] {
			get { return (Error)base[index];  }
			set {  base[index] = value; }
		}
	}

	/// <summary>
	/// Same typed-ArrayList pattern, applied to VehiclePackage items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]// Sub-collection of VehiclePackages
	public class VehiclePackageCollection : System.Collections.ArrayList
	{
		public  VehiclePackage  Add(VehiclePackage obj)
		{
			base.Add(obj);
			return obj;
		}
		
		public  VehiclePackage  Add()
		{
			VehiclePackage obj=new VehiclePackage();
			return Add(obj);
		}
		
		public  void  Insert(int index, VehiclePackage obj)
		{
			base.Insert(index,obj);
		}
		
		public  void  Remove(VehiclePackage obj)
		{
			base.Remove(obj);
		}
		
		public  new VehiclePackage  this[int index] {
			get { return (VehiclePackage)base[index];  }
			set {  base[index] = value; }
		}
	}

	/// <summary>
	/// Same typed-ArrayList pattern, applied to VehiclePackageError items. Nothing in this file
	/// creates one.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class VehiclePackageErrorCollection : System.Collections.ArrayList
	{
		public  VehiclePackageError  Add(VehiclePackageError obj)
		{
			base.Add(obj);
			return obj;
		}
		
		public  VehiclePackageError  Add()
		{
			VehiclePackageError obj=new VehiclePackageError();
			return Add(obj);
		}
		
		public  void  Insert(int index, VehiclePackageError obj)
		{
			base.Insert(index,obj);
		}
		
		public  void  Remove(VehiclePackageError obj)
		{
			base.Remove(obj);
		}
		
		public  new VehiclePackageError  this[int index] {
			get { return (VehiclePackageError)base[index];  }
			set {  base[index] = value; }
		}
	}

	/// <summary>
	/// Document root. Each child is exposed through a lazy property over a public field, and only
	/// the field is seen by XmlSerializer.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="ResponseDetailPage",IsNullable=false)]
	public class ResponseDetailPage
	{
		/// <summary>
		/// Gets/sets xsd:element 'Version'
		/// </summary>
		[XmlIgnore]
		public Version Version
		{
            // The getter creates the child on first read, so callers never get null, but any read
            // of the property makes the element appear in the output. Assigning null through the
            // setter drops the element until the next read.
            get { if( __Version == null ) __Version = new Version(); return __Version; }
			set { __Version = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'Version'
		/// </summary>
		[XmlElement(Type=typeof(Version),ElementName="Version",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Version __Version;
		/// <summary>
		/// Gets/sets xsd:element 'Header'
		/// </summary>
		[XmlIgnore]
		public Header Header
		{
            get { if( __Header == null ) __Header = new Header(); return __Header; }
			set { __Header = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'Header'
		/// </summary>
		[XmlElement(Type=typeof(Header),ElementName="Header",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Header __Header;
		/// <summary>
		/// Gets/sets xsd:element 'VehiclePackages'
		/// </summary>
		[XmlIgnore]
		public VehiclePackages VehiclePackages
		{
            get { if( __VehiclePackages == null ) __VehiclePackages = new VehiclePackages(); return __VehiclePackages; }
			set { __VehiclePackages = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'VehiclePackages'
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackages),ElementName="VehiclePackages",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackages __VehiclePackages;

        /// <summary>
        /// A simple constructor, which also initializes the version numbers.
        /// </summary>
        public ResponseDetailPage()
        {
			// The defaults 1, 2 and 0 are written into every new instance and also at the start of
			// deserialization. Values read from the XML then overwrite them, so a document missing
			// a version attribute keeps the default.
			this.Version.VersionMajor=1;
			this.Version.VersionMinor=2;
			this.Version.VersionRevision=0;
        }
    }

	/// <summary>
	/// Every attribute has a matching ...Specified flag. XmlSerializer reads such a flag to decide
	/// whether to write the attribute, and sets it to true when it reads the attribute.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Version")]
	[XmlRoot]
	public class Version
	{
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlIgnore]
		public int VersionMajor
		{
			get { return __VersionMajor; }
			// Setting the value also marks it as specified. Writing the field directly does not,
			// so only the __VersionMajorSpecified flag controls whether the attribute is emitted.
			set { __VersionMajor = value; __VersionMajorSpecified = true; }
		}
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlAttribute(AttributeName="VersionMajor",Form=XmlSchemaForm.Unqualified,DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMajor;
		/// <summary>
		/// Starts as true, so the attribute is emitted with value 0 even if it was never set. Set
		/// it to false to leave the attribute out.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMajorSpecified = true;
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlIgnore]
		public int VersionMinor
		{
			get { return __VersionMinor; }
			set { __VersionMinor = value; __VersionMinorSpecified = true; }
		}
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlAttribute(AttributeName="VersionMinor",Form=XmlSchemaForm.Unqualified,DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMinor;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMinorSpecified = true;
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlIgnore]
		public int VersionRevision
		{
			get { return __VersionRevision; }
			set { __VersionRevision = value; __VersionRevisionSpecified = true; }
		}
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlAttribute(AttributeName="VersionRevision",Form=XmlSchemaForm.Unqualified,DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionRevision;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionRevisionSpecified = true;

        /// <summary>
        /// A simple, non-validating constructor.
        /// </summary>
        public Version()
        {
			// Repeats the field initializers, so all three attributes are emitted by default.
			__VersionMajorSpecified = true;
			__VersionMinorSpecified = true;
			__VersionRevisionSpecified = true;
        }
	}

	/// <summary>
	/// UserID, TransactionsID and LanguageCode have no default. A null string is left out of the
	/// XML rather than written as nil, because IsNullable is false.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Header")]
	[XmlRoot]
	public class Header
	{
		/// <summary>
		/// Gets/sets xsd:element 'UserID'
		/// </summary>
		[XmlIgnore]
		public String UserID
		{
			get { return __UserID; }
			set { __UserID = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'UserID'
		/// </summary>
		[XmlElement(ElementName="UserID",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __UserID;
		/// <summary>
		/// Gets/sets xsd:element 'TransactionsID'
		/// </summary>
		[XmlIgnore]
		public String TransactionsID
		{
			get { return __TransactionsID; }
			set { __TransactionsID = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'TransactionsID'
		/// </summary>
		[XmlElement(ElementName="TransactionsID",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __TransactionsID;
		/// <summary>
		/// Gets/sets xsd:element 'Generator'
		/// </summary>
		[XmlIgnore]
		public Generator Generator
		{
            // Lazily created, like the root's children. Reading Header.Generator or Header.Status
            // forces that element into the output.
            get { if( __Generator == null ) __Generator = new Generator(); return __Generator; }
			set { __Generator = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'Generator'
		/// </summary>
		[XmlElement(Type=typeof(Generator),ElementName="Generator",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Generator __Generator;
		/// <summary>
		/// Gets/sets xsd:element 'Status'
		/// </summary>
		[XmlIgnore]
		public Status Status
		{
            get { if( __Status == null ) __Status = new Status(); return __Status; }
			set { __Status = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'Status'
		/// </summary>
		[XmlElement(Type=typeof(Status),ElementName="Status",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Status __Status;
		/// <summary>
		/// Gets/sets xsd:element 'CreationDate'
		/// </summary>
		[XmlIgnore]
		public DateTime CreationDate
		{
			get { return __CreationDate; }
			// The value is stored as given, with its Kind unchanged. The serializer formats
			// dateTime according to the Kind, so Local, Utc and Unspecified values produce
			// different offsets in the XML.
			set { __CreationDate = value; __CreationDateSpecified = true; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'CreationDate'
		/// </summary>
		[XmlIgnore]
		public DateTime CreationDateUtc
		{
			// This converts on every read. A value with Kind Unspecified is treated as local time
			// by ToUniversalTime, so for example 10:00 Unspecified at UTC+2 is returned as 08:00
			// Utc.
			get { return __CreationDate.ToUniversalTime(); }
			// The value is stored as local time, so the raw field and CreationDate always hold
			// local time after this setter. An Unspecified input is treated as UTC by ToLocalTime.
			set { __CreationDate = value.ToLocalTime(); __CreationDateSpecified = true; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'CreationDate'
		/// </summary>
		[XmlElement(ElementName="CreationDate",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __CreationDate;
		/// <summary>
		/// Starts as true and stays true here, so CreationDate is always written, holding the
		/// constructor time when nothing else was set.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified = true;
		/// <summary>
		/// Gets/sets xsd:element 'SendDate'
		/// </summary>
		[XmlIgnore]
		public DateTime SendDate
		{
			get { return __SendDate; }
			set { __SendDate = value; __SendDateSpecified = true; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'SendDate'
		/// </summary>
		[XmlIgnore]
		public DateTime SendDateUtc
		{
			// Same round trip as CreationDateUtc: a UTC view over a value stored as local time.
			get { return __SendDate.ToUniversalTime(); }
			set { __SendDate = value.ToLocalTime(); __SendDateSpecified = true; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'SendDate'
		/// </summary>
		[XmlElement(ElementName="SendDate",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __SendDate;
		/// <summary>
		/// Always true by default, so SendDate is emitted even if only the constructor set it.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SendDateSpecified = true;
		/// <summary>
		/// Gets/sets xsd:element 'LanguageCode'
		/// </summary>
		[XmlIgnore]
		public String LanguageCode
		{
			get { return __LanguageCode; }
			set { __LanguageCode = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'LanguageCode'
		/// </summary>
		[XmlElement(ElementName="LanguageCode",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __LanguageCode;

        /// <summary>
        /// A simple, non-validating constructor that initializes DateTime fields to the current time.
        /// </summary>
        public Header()
        {
			// Both timestamps take DateTime.Now at construction, with Kind Local. The two calls
			// are separate, so the values can differ by a few ticks, and deserialization
			// overwrites them with whatever the XML holds.
			__CreationDate = System.DateTime.Now;
			__SendDate = System.DateTime.Now;
        }
	}

	[Serializable]
	[XmlType(TypeName="Generator")]
	[XmlRoot]
	public class Generator
	{
		/// <summary>
		/// Gets/sets xsd:element 'GeneratorProgram'
		/// </summary>
		[XmlIgnore]
		public String GeneratorProgram
		{
			get { return __GeneratorProgram; }
			set { __GeneratorProgram = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'GeneratorProgram'
		/// </summary>
		[XmlElement(ElementName="GeneratorProgram",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __GeneratorProgram;
		/// <summary>
		/// Gets/sets xsd:element 'GeneratorVersion'
		/// </summary>
		[XmlIgnore]
		public String GeneratorVersion
		{
			get { return __GeneratorVersion; }
			set { __GeneratorVersion = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'GeneratorVersion'
		/// </summary>
		[XmlElement(ElementName="GeneratorVersion",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __GeneratorVersion;
	}

	/// <summary>
	/// Code is an attribute, and a specified Code of 0 is emitted by default because of the
	/// Specified flag.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Status")]
	[XmlRoot]
	public class Status
	{
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlIgnore]
		public int Code
		{
			get { return __Code; }
			set { __Code = value; __CodeSpecified = true; }
		}
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlAttribute(AttributeName="Code",Form=XmlSchemaForm.Unqualified,DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Code;
		/// <summary>
		/// Starts as true, so Code="0" appears in the output unless this flag is cleared.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CodeSpecified = true;
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlIgnore]
		public String Text
		{
			get { return __Text; }
			set { __Text = value; }
		}
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlAttribute(AttributeName="Text",Form=XmlSchemaForm.Unqualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Text;
		/// <summary>
		/// Gets/sets xsd:element 'Errors'
		/// </summary>
		[XmlIgnore]
		public Errors Errors
		{
            get { if( __Errors == null ) __Errors = new Errors(); return __Errors; }
			set { __Errors = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'Errors'
		/// </summary>
		[XmlElement(Type=typeof(Errors),ElementName="Errors",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Errors __Errors;
		/// <summary>
		/// Gets/sets xsd:element 'Log'
		/// </summary>
		[XmlIgnore]
		public Log Log
		{
            get { if( __Log == null ) __Log = new Log(); return __Log; }
			set { __Log = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'Log'
		/// </summary>
		[XmlElement(Type=typeof(Log),ElementName="Log",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Log __Log;

        /// <summary>
        /// A simple, non-validating constructor.
        /// </summary>
        public Status()
        {
			// Goes through the property, so it sets __CodeSpecified as well as the value.
			Code=0;
        }
	}

	/// <summary>
	/// Wrapper element. The field's XmlElement on the collection makes each item a repeated
	/// &lt;Error&gt; child directly under &lt;Errors&gt;, with no extra level of nesting.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Errors")]
	[XmlRoot]
	public class Errors
	{
		/// <summary>
		/// Gets/sets sub-collection
		/// </summary>
		[XmlIgnore]
		public ErrorCollection ErrorCollection
		{
            // Lazily created. Calling Count, Clear or any other member creates the collection,
            // which is empty but not null.
            get { if( __ErrorCollection == null ) __ErrorCollection = new ErrorCollection(); return __ErrorCollection; }
			set {  __ErrorCollection = value; }
		}
		/// <summary>
		/// Gets/sets sub-collection
		/// </summary>
		[XmlElement(Type=typeof(Error),ElementName="Error",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ErrorCollection __ErrorCollection;

		/// <summary>
		/// DispId -4 marks this as the COM enumerator, so COM clients and foreach can iterate the
		/// Errors object directly.
		/// </summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.ErrorCollection.GetEnumerator();
		}
		
		public  Error  Add(Error obj)
		{
			return this.ErrorCollection.Add(obj);
		}
		
		/// <summary>
		/// Gets sub-item collection
		/// </summary>
		[XmlIgnore]
		public Error this[ int index ]  {
			get { return this.ErrorCollection[index]; }
		}
		
		[XmlIgnore]
		public int Count 
		{
			get { return this.ErrorCollection.Count; }
		}
		
		public void Clear()
		{
			this.ErrorCollection.Clear();
		}
		
		/// <summary>
		/// Throws ArgumentOutOfRangeException on a bad index. ArrayList.Remove deletes the first
		/// item that Equals obj, which is the same instance because Error does not override Equals.
		/// </summary>
		public Error Remove( int index )
		{
			Error obj = this.ErrorCollection[ index ];
			this.ErrorCollection.Remove( obj );
			return obj;
		}

		/// <summary>
		/// Does nothing if obj is not present or is not in the collection.
		/// </summary>
		public void Remove(Object obj)
		{
			this.ErrorCollection.Remove( obj );
		}

	}

	[Serializable]
	[XmlType(TypeName="Error")]
	[XmlRoot]
	public class Error
	{
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlIgnore]
		public String Text
		{
			get { return __Text; }
			set { __Text = value; }
		}
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlAttribute(AttributeName="Text",Form=XmlSchemaForm.Unqualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Text;

        /// <summary>
        /// A simple, non-validating constructor.
        /// </summary>
        public Error()
        {
            // Empty rather than null, so the Text attribute is always written.
            this.Text = string.Empty;
        }
	}

	/// <summary>
	/// Wrapper element whose items are repeated &lt;Entry&gt; children, with the same lazy and
	/// Remove behaviour as Errors.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="Log")]
	[XmlRoot]
	public class Log
	{
		/// <summary>
		/// Gets/sets sub-collection
		/// </summary>
		[XmlIgnore]
		public EntryCollection EntryCollection
		{
            get { if( __EntryCollection == null ) __EntryCollection = new EntryCollection(); return __EntryCollection; }
			set {  __EntryCollection = value; }
		}
		/// <summary>
		/// Gets/sets sub-collection
		/// </summary>
		[XmlElement(Type=typeof(Entry),ElementName="Entry",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public EntryCollection __EntryCollection;

		/// <summary>
		/// COM enumerator identifier, as in Errors.
		/// </summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.EntryCollection.GetEnumerator();
		}
		
		public  Entry  Add(Entry obj)
		{
			return this.EntryCollection.Add(obj);
		}
		
		/// <summary>
		/// Gets sub-item collection
		/// </summary>
		[XmlIgnore]
		public Entry this[ int index ]  {
			get { return this.EntryCollection[index]; }
		}
		
		[XmlIgnore]
		public int Count 
		{
			get { return this.EntryCollection.Count; }
		}
		
		public void Clear()
		{
			this.EntryCollection.Clear();
		}
		
		/// <summary>
		/// Throws on an out-of-range index, and removes the first matching instance.
		/// </summary>
		public Entry Remove( int index )
		{
			Entry obj = this.EntryCollection[ index ];
			this.EntryCollection.Remove( obj );
			return obj;
		}

		public void Remove(Object obj)
		{
			this.EntryCollection.Remove( obj );
		}

	}

	[Serializable]
	[XmlType(TypeName="Entry")]
	[XmlRoot]
	public class Entry
	{
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlIgnore]
		public String Text
		{
			get { return __Text; }
			set { __Text = value; }
		}
		/// <summary>
		/// Gets/sets informational text
		/// </summary>
		[XmlAttribute(AttributeName="Text",Form=XmlSchemaForm.Unqualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Text;

        /// <summary>
        /// A simple, non-validating constructor.
        /// </summary>
        public Entry()
        {
            // Empty rather than null, so the Text attribute is always written.
            this.Text = string.Empty;
        }
	}

	/// <summary>
	/// Wrapper element whose items are repeated &lt;VehiclePackage&gt; children, with the same lazy
	/// and Remove behaviour as Errors.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="VehiclePackages")]
	[XmlRoot]
	public class VehiclePackages
	{
		/// <summary>
		/// Gets/sets sub-collection
		/// </summary>
		[XmlIgnore]
		public VehiclePackageCollection VehiclePackageCollection
		{
            get { if( __VehiclePackageCollection == null ) __VehiclePackageCollection = new VehiclePackageCollection(); return __VehiclePackageCollection; }
			set {  __VehiclePackageCollection = value; }
		}
		/// <summary>
		/// Gets/sets sub-collection
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackage),ElementName="VehiclePackage",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;

		/// <summary>
		/// COM enumerator identifier, as in Errors.
		/// </summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.VehiclePackageCollection.GetEnumerator();
		}
		
		public  VehiclePackage  Add(VehiclePackage obj)
		{
			return this.VehiclePackageCollection.Add(obj);
		}
		
		/// <summary>
		/// Gets sub-item collection
		/// </summary>
		[XmlIgnore]
		public VehiclePackage this[ int index ]  {
			get { return this.VehiclePackageCollection[index]; }
		}
		
		[XmlIgnore]
		public int Count 
		{
			get { return this.VehiclePackageCollection.Count; }
		}
		
		public void Clear()
		{
			this.VehiclePackageCollection.Clear();
		}
		
		/// <summary>
		/// Throws on an out-of-range index, and removes the first matching instance.
		/// </summary>
		public VehiclePackage Remove( int index )
		{
			VehiclePackage obj = this.VehiclePackageCollection[ index ];
			this.VehiclePackageCollection.Remove( obj );
			return obj;
		}

		public void Remove(Object obj)
		{
			this.VehiclePackageCollection.Remove( obj );
		}

	}

	/// <summary>
	/// One vehicle entry in the reply. Index is a boolean attribute, and the string IDs are left
	/// out when null.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="VehiclePackage")]
	[XmlRoot]
	public class VehiclePackage
	{
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlIgnore]
		public bool Index
		{
			get { return __Index; }
			// Setting the value also marks it as specified.
			set { __Index = value; __IndexSpecified = true; }
		}
		/// <summary>
		/// Gets/sets optional mark of specification values availability
		/// </summary>
		[XmlAttribute(AttributeName="Index",Form=XmlSchemaForm.Unqualified,DataType="boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __Index;
		/// <summary>
		/// Starts as true, so Index="false" is written by default.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IndexSpecified = true;
		/// <summary>
		/// Gets/sets xsd:element 'AlneTiaPackageID'
		/// </summary>
		[XmlIgnore]
		public String AlneTiaPackageID
		{
			get { return __AlneTiaPackageID; }
			set { __AlneTiaPackageID = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'AlneTiaPackageID'
		/// </summary>
		[XmlElement(ElementName="AlneTiaPackageID",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __AlneTiaPackageID;
		/// <summary>
		/// Gets/sets xsd:element 'LocalPackageID'
		/// </summary>
		[XmlIgnore]
		public String LocalPackageID
		{
			get { return __LocalPackageID; }
			set { __LocalPackageID = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'LocalPackageID'
		/// </summary>
		[XmlElement(ElementName="LocalPackageID",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __LocalPackageID;
		/// <summary>
		/// Gets/sets xsd:element 'FileNumber'
		/// </summary>
		[XmlIgnore]
		public String FileNumber
		{
			get { return __FileNumber; }
			set { __FileNumber = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'FileNumber'
		/// </summary>
		[XmlElement(ElementName="FileNumber",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __FileNumber;
		/// <summary>
		/// Gets/sets xsd:element 'LanguageCode'
		/// </summary>
		[XmlIgnore]
		public String LanguageCode
		{
			get { return __LanguageCode; }
			set { __LanguageCode = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'LanguageCode'
		/// </summary>
		[XmlElement(ElementName="LanguageCode",IsNullable=false,Form=XmlSchemaForm.Qualified,DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __LanguageCode;
		/// <summary>
		/// Gets/sets xsd:element 'DetailPageDocument'
		/// </summary>
		[XmlIgnore]
		public DetailPageDocument DetailPageDocument
		{
            // Lazily created. Reading this property adds a DetailPageDocument whose CreationDate
            // is the current time.
            get { if( __DetailPageDocument == null ) __DetailPageDocument = new DetailPageDocument(); return __DetailPageDocument; }
			set { __DetailPageDocument = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'DetailPageDocument'
		/// </summary>
		[XmlElement(Type=typeof(DetailPageDocument),ElementName="DetailPageDocument",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DetailPageDocument __DetailPageDocument;
		/// <summary>
		/// Gets/sets xsd:element 'VehiclePackageStatus'
		/// </summary>
		[XmlIgnore]
		public VehiclePackageStatus VehiclePackageStatus
		{
            // Lazily created, like DetailPageDocument.
            get { if( __VehiclePackageStatus == null ) __VehiclePackageStatus = new VehiclePackageStatus(); return __VehiclePackageStatus; }
			set { __VehiclePackageStatus = value; }
		}
		/// <summary>
		/// Gets/sets xsd:element 'VehiclePackageStatus'
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackageStatus),ElementName="VehiclePackageStatus",IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageStatus __VehiclePackageStatus;

        /// <summary>
        /// A simple, non-validating constructor.
        /// </summary>
        public VehiclePackage()
        {
			// Repeats the field initializer.
			__IndexSpecified = true;
        }
	}

	/// <summary>
	/// Element whose text content is the link and whose CreationDate is an attribute.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="DetailPageDocument")]
	[XmlRoot]
	public class DetailPageDocument
	{
		/// <summary>
		/// Gets/sets xsd:attribute 'CreationDate'
		/// </summary>
		[XmlIgnore]
		public DateTime CreationDate
		{
			get { return __CreationDate; }
			set { __CreationDate = value; __CreationDateSpecified = true; }
		}
		/// <summary>
		/// Gets/sets xsd:attribute 'CreationDate'
		/// </summary>
		[XmlIgnore]
		public DateTime CreationDateUtc
		{
			get { return __CreationDate.ToUniversalTime(); }
			// The value is stored as local time, as in Header.CreationDateUtc.
			set { __CreationDate = value.ToLocalTime(); __CreationDateSpecified = true; }
		}
		/// <summary>
		/// Gets/sets xsd:attribute 'CreationDate'
		/// </summary>
		[XmlAttribute(AttributeName="CreationDate",Form=XmlSchemaForm.Unqualified,DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __CreationDate;
		/// <summary>
		/// Starts as true, so the attribute is always present, holding the constructor time by
		/// default.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified = true;
		/// <summary>
		/// Gets/sets the element's text content
		/// </summary>
		[XmlIgnore]
		public String Value
		{
			get { return __Value; }
			set { __Value = value; }
		}
		/// <summary>
		/// Gets/sets the element's text content
		/// </summary>
		[XmlText(DataType="anyURI")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String __Value;

        /// <summary>
        /// A simple, non-validating constructor that initializes DateTime fields to the current time.
        /// </summary>
        public DetailPageDocument()
        {
			// Goes through the property, which also sets the Specified flag. Deserialization
			// replaces this value when the attribute is present.
			CreationDate = System.DateTime.Now;
        }
	}
}
