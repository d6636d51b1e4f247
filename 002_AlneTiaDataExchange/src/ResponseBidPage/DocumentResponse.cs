/*
 * Maps a "ResponseBidPage" XML document onto an object tree for XmlSerializer, with
 * DocumentResponse as the root holding Version, Header and VehiclePackages. Each class keeps its
 * XML mapping on public double-underscore fields and exposes matching [XmlIgnore] properties, so
 * the serializer reads and writes only the fields. Property getters for child objects create them
 * on first read. Setters for value-typed members also raise a companion Specified flag that
 * decides whether the attribute or element is written. Repeated elements are held in typed
 * ArrayList subclasses, wrapped by classes such as Errors that forward Count, indexing, Add, Clear
 * and Remove.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AlneTia.Data.Exchange.ResponseBidPage
{
	/// <summary>
	/// Typed list of Error objects; it is stored in Errors.__ErrorCollection, and each item is
	/// written as a sibling Error element.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ErrorCollection : ArrayList 
	{
		/// <summary>
		/// The cast fails with InvalidCastException if a non-Error object was stored through the
		/// inherited ArrayList.Add(object). An index outside 0..Count-1 throws
		/// ArgumentOutOfRangeException from ArrayList.
		/// </summary>
		[XmlIgnore]
		public new Error this[int index] 
		{
			get
			{
				return (Error)base[index];
			} 
			set
			{
				base[index] = value;
			}
		}

		/// <summary>
		/// Returns the same instance it appends, so a caller can add an item and go on filling it
		/// in one expression.
		/// </summary>
		public Error Add(Error obj)
		{
			base.Add( obj );
			return obj;
		}

		/// <summary>
		/// Appends a fresh Error and returns it, so its Text starts as string.Empty.
		/// </summary>
		public Error Add()
		{
			return this.Add( new Error() );
		}


		public new void Insert(int index, Error obj)
		{
			base.Insert (index, obj);
		}

		/// <summary>
		/// ArrayList.Remove uses Equals and removes only the first match; an object not in the list
		/// is ignored without an exception.
		/// </summary>
		public void Remove(Error obj)
		{
			base.Remove (obj);
		}
	}

	/// <summary>
	/// Same typed-list pattern as ErrorCollection, for VehiclePackage items held by
	/// VehiclePackages.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class VehiclePackageCollection : ArrayList 
	{
		[XmlIgnore]
		public new VehiclePackage this[int index] 
		{
			get
			{
				return (VehiclePackage)base[index];
			} 
			set
			{
				base[index] = value;
			}
		}

		public VehiclePackage Add(VehiclePackage obj)
		{
			base.Add( obj );
			return obj;
		}

		public VehiclePackage Add()
		{
			return this.Add( new VehiclePackage() );
		}


		public new void Insert(int index, VehiclePackage obj)
		{
			base.Insert (index, obj);
		}

		public void Remove(VehiclePackage obj)
		{
			base.Remove (obj);
		}
	}

	/// <summary>
	/// Same typed-list pattern, for VehiclePackageError items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class VehiclePackageErrorCollection : ArrayList 
	{
		[XmlIgnore]
		public new VehiclePackageError this[int index] 
		{
			get
			{
				return (VehiclePackageError)base[index];
			} 
			set
			{
				base[index] = value;
			}
		}

		public VehiclePackageError Add(VehiclePackageError obj)
		{
			base.Add( obj );
			return obj;
		}

		public VehiclePackageError Add()
		{
			return this.Add( new VehiclePackageError() );
		}


		public new void Insert(int index, VehiclePackageError obj)
		{
			base.Insert (index, obj);
		}

		public void Remove(VehiclePackageError obj)
		{
			base.Remove (obj);
		}
	}

	/// <summary>
	/// Root object, serialized as the ResponseBidPage element.
	/// </summary>
	[XmlRoot(ElementName="ResponseBidPage")]
	[Serializable()]
	public class DocumentResponse 
	{
		/// <summary>
		/// A null field is left out of the output, but reading the Version property below sets it,
		/// so the element appears afterwards.
		/// </summary>
		[XmlElement(Type=typeof(Version), ElementName="Version")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public	Version	__Version=null; 

		[XmlElement(Type=typeof(Header), ElementName="Header")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public	Header	__Header=null; 

		[XmlElement(Type=typeof(VehiclePackages), ElementName="VehiclePackages")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public	VehiclePackages	__VehiclePackages=null; 

		/// <summary>
		/// Creates and stores a new Version on first read, so the getter never returns null.
		/// Assigning null clears it, and the next read creates a new default instance.
		/// </summary>
		[XmlIgnore]
		public Version Version 
		{ 
			get 
			{ 
				if (__Version == null) 
				{
					__Version = new Version();
				}
				return __Version; 
			} 
			set
			{ 
				__Version = value; 
			} 
		}


		[XmlIgnore]
		public Header Header 
		{ 
			get 
			{ 
				if (__Header == null) 
				{
					__Header = new Header();
				}
				return __Header; 
			} 
			set
			{ 
				__Header = value; 
			} 
		}


		[XmlIgnore]
		public VehiclePackages VehiclePackages 
		{ 
			get 
			{ 
				if (__VehiclePackages == null) 
				{
					__VehiclePackages = new VehiclePackages();
				}
				return __VehiclePackages; 
			} 
			set
			{ 
				__VehiclePackages = value; 
			} 
		}


	}

	/// <summary>
	/// Holds the three version numbers as attributes of the Version element.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="ResponseVersion")]
	public class Version 
	{

		/// <summary>
		/// XmlSerializer pairs this field with __VersionMajorSpecified by name: when that flag is
		/// false the attribute is skipped on write, and when the attribute is read the serializer
		/// sets it to true.
		/// </summary>
		[XmlAttribute(AttributeName="VersionMajor", DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMajor; 

		/// <summary>
		/// Only the VersionMajor setter sets this flag; writing __VersionMajor directly leaves it
		/// unchanged.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMajorSpecified;


		[XmlAttribute(AttributeName="VersionMinor", DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMinor; 

		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMinorSpecified;


		[XmlAttribute(AttributeName="VersionRevision", DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionRevision; 

		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionRevisionSpecified;
		/// <summary>
		/// Going through the property setters raises all three Specified flags, so a new Version
		/// writes VersionMajor=1, VersionMinor=2 and VersionRevision=4 unless they are changed.
		/// </summary>
		public Version()
		{
			VersionMajor = 1;
			VersionMinor = 2;
			VersionRevision = 4;
		}

		/// <summary>
		/// Setting any value, including 0, marks the attribute for output.
		/// </summary>
		[XmlIgnore]
		public int VersionMajor 
		{ 
			get { return __VersionMajor; }
			set 
			{
				__VersionMajor = value;
				__VersionMajorSpecified = true;
			} 
		}

		[XmlIgnore]
		public int VersionMinor 
		{ 
			get { return __VersionMinor; }
			set 
			{
				__VersionMinor = value;
				__VersionMinorSpecified = true;
			} 
		}

		[XmlIgnore]
		public int VersionRevision 
		{ 
			get { return __VersionRevision; }
			set 
			{
				__VersionRevision = value;
				__VersionRevisionSpecified = true;
			} 
		}
	}

	/// <summary>
	/// Header element: user and transaction IDs, generator, status, two timestamps and a language
	/// code.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="ResponseHeader")]
	public class Header 
	{

		/// <summary>
		/// Qualified form writes these child elements in the document's namespace. A null string
		/// leaves the element out, since IsNullable is false.
		/// </summary>
		[XmlElement(ElementName="UserID", IsNullable=false, DataType="string", Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __UserID; 


		[XmlElement(ElementName="TransactionsID", IsNullable=false, DataType="string", Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __TransactionsID; 

		[XmlElement(Type=typeof(Generator), ElementName="Generator")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public	Generator	__Generator=null; 

		[XmlElement(Type=typeof(Status), ElementName="Status")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public	Status	__Status=null; 


		/// <summary>
		/// Written as an xs:dateTime element, but only while __CreationDateSpecified is true.
		/// </summary>
		[XmlElement(ElementName="CreationDate", IsNullable=false, DataType="dateTime", Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __CreationDate; 

		/// <summary>
		/// Set by the CreationDate and CreationDateUtc setters, or by the serializer when the
		/// element is read.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified;


		[XmlElement(ElementName="SendDate", IsNullable=false, DataType="dateTime", Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __SendDate; 

		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SendDateSpecified;


		[XmlElement(ElementName="LanguageCode", IsNullable=false, DataType="string", Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __LanguageCode; 
		/// <summary>
		/// The timestamps are assigned to the fields directly, so both Specified flags stay false.
		/// Unless a setter is called, CreationDate and SendDate hold the construction time in
		/// memory but are not written.
		/// </summary>
		public Header()
		{
			__CreationDate = DateTime.Now;
			__SendDate = DateTime.Now;
		}

		[XmlIgnore]
		public string UserID 
		{ 
			get { return __UserID; }
			set 
			{
				__UserID = value;
			} 
		}

		[XmlIgnore]
		public string TransactionsID 
		{ 
			get { return __TransactionsID; }
			set 
			{
				__TransactionsID = value;
			} 
		}



		/// <summary>
		/// Lazily created like the other child objects, so reading Header.Generator is enough to
		/// make an empty Generator element appear in the output.
		/// </summary>
		[XmlIgnore]
		public Generator Generator 
		{ 
			get 
			{ 
				if (__Generator == null) 
				{
					__Generator = new Generator();
				}
				return __Generator; 
			} 
			set
			{ 
				__Generator = value; 
			} 
		}


		[XmlIgnore]
		public Status Status 
		{ 
			get 
			{ 
				if (__Status == null) 
				{
					__Status = new Status();
				}
				return __Status; 
			} 
			set
			{ 
				__Status = value; 
			} 
		}

		[XmlIgnore]
		public System.DateTime CreationDate 
		{ 
			get { return __CreationDate; }
			set 
			{
				__CreationDate = value;
				__CreationDateSpecified = true;
			} 
		}


		/// <summary>
		/// The getter converts the stored value with ToUniversalTime. A Local or Unspecified value
		/// is shifted by the machine's offset, and a Utc value is returned unchanged.
		/// </summary>
		[XmlIgnore]
		public System.DateTime CreationDateUtc 
		{ 
			get
			{ 
				return __CreationDate.ToUniversalTime();
			} 
			set
			{
				// The value is stored in local time. With a UTC+2 machine offset, 10:00 Utc is
				// stored as 12:00 Local, and the getter turns it back into 10:00.
				__CreationDate = value.ToLocalTime();
				__CreationDateSpecified = true;
			} 
		}

		[XmlIgnore]
		public System.DateTime SendDate 
		{ 
			get { return __SendDate; }
			set 
			{
				__SendDate = value;
				__SendDateSpecified = true;
			} 
		}


		/// <summary>
		/// Works the same way as CreationDateUtc, but reads and writes __SendDate and its Specified
		/// flag.
		/// </summary>
		[XmlIgnore]
		public System.DateTime SendDateUtc 
		{ 
			get
			{ 
				return __SendDate.ToUniversalTime();
			} 
			set
			{
				__SendDate = value.ToLocalTime();
				__SendDateSpecified = true;
			} 
		}

		[XmlIgnore]
		public string LanguageCode 
		{ 
			get { return __LanguageCode; }
			set 
			{
				__LanguageCode = value;
			} 
		}
	}

	/// <summary>
	/// Generator element with two string children; either is omitted while its field is null.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="ResponseGenerator")]
	public class Generator 
	{

		[XmlElement(ElementName="GeneratorProgram", IsNullable=false, DataType="string", Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __GeneratorProgram; 


		[XmlElement(ElementName="GeneratorVersion", IsNullable=false, DataType="string", Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __GeneratorVersion; 

		[XmlIgnore]
		public string GeneratorProgram 
		{ 
			get { return __GeneratorProgram; }
			set 
			{
				__GeneratorProgram = value;
			} 
		}

		[XmlIgnore]
		public string GeneratorVersion 
		{ 
			get { return __GeneratorVersion; }
			set 
			{
				__GeneratorVersion = value;
			} 
		}
	}

	/// <summary>
	/// Status element: a numeric Code and a Text attribute, with optional Errors and Log children.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Status")]
	public class Status 
	{

		/// <summary>
		/// Paired with __CodeSpecified by name, like the Version attributes.
		/// </summary>
		[XmlAttribute(AttributeName="Code", DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Code; 

		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CodeSpecified;


		[XmlAttribute(AttributeName="Text", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Text; 

		[XmlElement(Type=typeof(Errors), ElementName="Errors")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public	Errors	__Errors=null; 

		[XmlElement(Type=typeof(Log), ElementName="Log")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public	Log	__Log=null; 
		/// <summary>
		/// Assigning through the property raises __CodeSpecified, so every new Status writes
		/// Code="0" unless it is changed.
		/// </summary>
		public Status()
		{
			Code = 0;
		}

		[XmlIgnore]
		public int Code 
		{ 
			get { return __Code; }
			set 
			{
				__Code = value;
				__CodeSpecified = true;
			} 
		}

		[XmlIgnore]
		public string Text 
		{ 
			get { return __Text; }
			set 
			{
				__Text = value;
			} 
		}


		/// <summary>
		/// Reading Errors, even just to check Count, creates an empty Errors object, which is then
		/// serialized as an empty Errors element.
		/// </summary>
		[XmlIgnore]
		public Errors Errors 
		{ 
			get 
			{ 
				if (__Errors == null) 
				{
					__Errors = new Errors();
				}
				return __Errors; 
			} 
			set
			{ 
				__Errors = value; 
			} 
		}


		[XmlIgnore]
		public Log Log 
		{ 
			get 
			{ 
				if (__Log == null) 
				{
					__Log = new Log();
				}
				return __Log; 
			} 
			set
			{ 
				__Log = value; 
			} 
		}
	}

	/// <summary>
	/// Wraps ErrorCollection so the Errors element contains repeated Error children.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Errors")]
	public class Errors 
	{

		/// <summary>
		/// XmlElement on a collection field writes its items inline as Error elements with no extra
		/// wrapper element.
		/// </summary>
		[XmlElement(Type=typeof(Error), ElementName="Error")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ErrorCollection __ErrorCollection;

		/// <summary>
		/// Goes through the lazy ErrorCollection getter, so it returns 0 for an empty instance and
		/// leaves the collection allocated.
		/// </summary>
		[XmlIgnore]
		public int Count
		{
			get
			{
				return this.ErrorCollection.Count;
			}
		}

		[XmlIgnore]
		public ErrorCollection ErrorCollection 
		{ 
			get 
			{ 
				if (__ErrorCollection == null) 
				{
					__ErrorCollection = new ErrorCollection();
				}
				return __ErrorCollection; 
			} 
			set
			{ 
				__ErrorCollection = value; 
			} 
		}

		[XmlIgnore]
		public Error this[int index] 
		{
			get
			{
				return this.ErrorCollection[index];
			} 
		}


		/// <summary>
		/// DISPID_NEWENUM marks this as the enumerator for COM callers. The GetEnumerator method
		/// also lets C# foreach run over Errors directly.
		/// </summary>
		[DispId(-4)] 
		public IEnumerator GetEnumerator() 
		{ 
			return this.ErrorCollection.GetEnumerator(); 
		} 

		public Error Add(Error obj)
		{
			return this.ErrorCollection.Add( obj );
		}

		public void Clear()
		{
			this.ErrorCollection.Clear();
		}

		/// <summary>
		/// Removes by value after reading by index, so ArrayList removes the first equal item. For
		/// [a, b, a], Remove(2) returns a but removes the item at index 0, leaving [b, a]. An index
		/// out of range throws before anything is removed.
		/// </summary>
		public Error Remove(int index)
		{
			Error retValue = this.ErrorCollection[index];
			this.ErrorCollection.Remove ( retValue );
			return retValue;
		}

		/// <summary>
		/// Takes object, so it also accepts items that are not Error; if nothing matches, the list
		/// is unchanged.
		/// </summary>
		public void Remove(object obj)
		{
			this.ErrorCollection.Remove ( obj );
		}

	}

	/// <summary>
	/// Single Error element whose message is stored in the Text attribute.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Error")]
	public class Error 
	{

		[XmlAttribute(AttributeName="Text", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Text; 
		/// <summary>
		/// Text starts as a non-null empty string, so the Text attribute is written even if no
		/// message is set.
		/// </summary>
		public Error()
		{
			Text = string.Empty;
		}

		[XmlIgnore]
		public string Text 
		{ 
			get { return __Text; }
			set 
			{
				__Text = value;
			} 
		}
	}

	/// <summary>
	/// Wraps the entry collection the same way Errors wraps ErrorCollection, writing repeated Entry
	/// children inside the Log element.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Log")]
	public class Log 
	{

		[XmlElement(Type=typeof(Entry), ElementName="Entry")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public EntryCollection __EntryCollection;

		[XmlIgnore]
		public int Count
		{
			get
			{
				return this.EntryCollection.Count;
			}
		}

		[XmlIgnore]
		public EntryCollection EntryCollection 
		{ 
			get 
			{ 
				if (__EntryCollection == null) 
				{
					__EntryCollection = new EntryCollection();
				}
				return __EntryCollection; 
			} 
			set
			{ 
				__EntryCollection = value; 
			} 
		}

		[XmlIgnore]
		public Entry this[int index] 
		{
			get
			{
				return this.EntryCollection[index];
			} 
		}


		[DispId(-4)] 
		public IEnumerator GetEnumerator() 
		{ 
			return this.EntryCollection.GetEnumerator(); 
		} 

		public Entry Add(Entry obj)
		{
			return this.EntryCollection.Add( obj );
		}

		public void Clear()
		{
			this.EntryCollection.Clear();
		}

		/// <summary>
		/// Same index-then-value removal as Errors.Remove(int): when duplicates exist, the first
		/// equal Entry is removed, whichever index was given.
		/// </summary>
		public Entry Remove(int index)
		{
			Entry retValue = this.EntryCollection[index];
			this.EntryCollection.Remove ( retValue );
			return retValue;
		}

		public void Remove(object obj)
		{
			this.EntryCollection.Remove ( obj );
		}

	}

	[Serializable()]
	[XmlType(TypeName="Entry")]
	public class Entry 
	{

		[XmlAttribute(AttributeName="Text", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Text; 
		/// <summary>
		/// Like Error, a new Entry starts with empty Text, so its attribute is always emitted.
		/// </summary>
		public Entry()
		{
			Text = string.Empty;
		}

		[XmlIgnore]
		public string Text 
		{ 
			get { return __Text; }
			set 
			{
				__Text = value;
			} 
		}
	}

	/// <summary>
	/// VehiclePackages element holding the repeated VehiclePackage children, with the same
	/// forwarding members as Errors and Log.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="ResponseVehiclePackages")]
	public class VehiclePackages 
	{

		/// <summary>
		/// Items are written inline as VehiclePackage elements. The collection is created on first
		/// access through the property, Count or Add.
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackage), ElementName="VehiclePackage")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;

		[XmlIgnore]
		public int Count
		{
			get
			{
				return this.VehiclePackageCollection.Count;
			}
		}

		[XmlIgnore]
		public VehiclePackageCollection VehiclePackageCollection 
		{ 
			get 
			{ 
				if (__VehiclePackageCollection == null) 
				{
					__VehiclePackageCollection = new VehiclePackageCollection();
				}
				return __VehiclePackageCollection; 
			} 
			set
			{ 
				__VehiclePackageCollection = value; 
			} 
		}

		[XmlIgnore]
		public VehiclePackage this[int index] 
		{
			get
			{
				return this.VehiclePackageCollection[index];
			} 
		}


		[DispId(-4)] 
		public IEnumerator GetEnumerator() 
		{ 
			return this.VehiclePackageCollection.GetEnumerator(); 
		} 

		public VehiclePackage Add(VehiclePackage obj)
		{
			return this.VehiclePackageCollection.Add( obj );
		}

		public void Clear()
		{
			this.VehiclePackageCollection.Clear();
		}

		/// <summary>
		/// Returns the package read at index but removes the first equal one. For a list where the
		/// same instance sits at positions 0 and 1, Remove(1) takes out position 0.
		/// </summary>
		public VehiclePackage Remove(int index)
		{
			VehiclePackage retValue = this.VehiclePackageCollection[index];
			this.VehiclePackageCollection.Remove ( retValue );
			return retValue;
		}

		public void Remove(object obj)
		{
			this.VehiclePackageCollection.Remove ( obj );
		}
	}

}
