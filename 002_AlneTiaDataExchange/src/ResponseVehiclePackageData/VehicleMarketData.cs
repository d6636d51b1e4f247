using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AlneTia.Data.Exchange.ResponseVehiclePackageData
{
	#region Collection-Classes
	#region ImageCollection Class
	
	/// <summary>
	/// Strongly typed collection of Image objects.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ImageCollection:ArrayList
	{
		///<summary>
		/// Add a new Image object to the collection.
		///</summary>
		public Image Add(Image obj)
		{
			// The same object is returned so that a caller can add and fill it in one expression.
			// Null and duplicates are accepted.
			base.Add(obj);
			return obj;
		}

		///<summary>
		/// Create a new Image object and add it to the collection.
		///</summary>
		public Image Add()
		{
			// This adds a new Image with its default state and hands it back for filling in.
			return Add(new Image()) ;
		}

		///<summary>
		/// Insert a Image object into the collection without overwriting an existing Image object .
		///</summary>
		public void Insert(int index,Image obj) 
		{
			// The index must lie in 0..Count, where Count appends at the end. Later items shift up
			// by one.
			base.Insert(index,obj) ;
		}

		///<summary>
		/// Remove a specific Image object from the collection.
		///</summary>
		public void Remove(Image obj)
		{
			base.Remove(obj) ;
		}
		
		///<summary>
		/// Access a Image object in the collection by index.
		///</summary>
		public new Image this[int index]
		{
			// The cast throws InvalidCastException if something other than an Image was stored
			// through the untyped ArrayList members that this class inherits.
			get { return (Image) base[index] ; }
			set { base[index] = value ; }
		}
	}
	#endregion

	#region VehiclePackageCollection Class
	
	/// <summary>
	/// Strongly typed collection of VehiclePackage objects.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class VehiclePackageCollection:ArrayList
	{
		///<summary>
		/// Add a new VehiclePackage object to the collection.
		///</summary>
		public VehiclePackage Add(VehiclePackage obj)
		{
			// This returns the argument itself, and the list holds a reference to it, not a copy.
			base.Add(obj);
			return obj;
		}

		///<summary>
		/// Create a new VehiclePackage object and add it to the collection.
		///</summary>
		public VehiclePackage Add()
		{
			// A new VehiclePackage carries the current time in its three dates, set by its
			// constructor.
			return Add(new VehiclePackage()) ;
		}

		///<summary>
		/// Insert a VehiclePackage object into the collection without overwriting an existing VehiclePackage object .
		///</summary>
		public void Insert(int index,VehiclePackage obj) 
		{
			// The index must lie in 0..Count, and existing items from index onward move up one
			// place.
			base.Insert(index,obj) ;
		}

		///<summary>
		/// Remove a specific VehiclePackage object from the collection.
		///</summary>
		public void Remove(VehiclePackage obj)
		{
			base.Remove(obj) ;
		}
		
		///<summary>
		/// Access a VehiclePackage object in the collection by index.
		///</summary>
		public new VehiclePackage this[int index]
		{
			// This throws InvalidCastException for any non-VehiclePackage item added through the
			// base ArrayList API.
			get { return (VehiclePackage) base[index] ; }
			set { base[index] = value ; }
		}
	}
	#endregion

	#region VehiclePackageErrorCollection Class
	
	/// <summary>
	/// Strongly typed collection of VehiclePackageError objects.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class VehiclePackageErrorCollection:ArrayList
	{
		///<summary>
		/// Add a new VehiclePackageError object to the collection.
		///</summary>
		public VehiclePackageError Add(VehiclePackageError obj)
		{
			// This returns the argument, and adding the same object twice stores it twice.
			base.Add(obj);
			return obj;
		}

		///<summary>
		/// Create a new VehiclePackageError object and add it to the collection.
		///</summary>
		public VehiclePackageError Add()
		{
			// This adds a default-constructed error and returns it for filling in.
			return Add(new VehiclePackageError()) ;
		}

		///<summary>
		/// Insert a VehiclePackageError object into the collection without overwriting an existing VehiclePackageError object .
		///</summary>
		public void Insert(int index,VehiclePackageError obj) 
		{
			// The index must lie in 0..Count, otherwise ArrayList throws
			// ArgumentOutOfRangeException.
			base.Insert(index,obj) ;
		}

		///<summary>
		/// Remove a specific VehiclePackageError object from the collection.
		///</summary>
		public void Remove(VehiclePackageError obj)
		{
			base.Remove(obj) ;
		}
		
		///<summary>
		/// Access a VehiclePackageError object in the collection by index.
		///</summary>
		public new VehiclePackageError this[int index]
		{
			get { return (VehiclePackageError) base[index] ; }
			set { base[index] = value ; }
		}
	}
	#endregion

	#endregion

	#region XMLRootElement Class
	/// <summary>
	/// Provides easy acces to all dom-object.<br/>
	/// ex.: <code>ResponseVehiclePackageData.Document.Child.Value = 10;</code>
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="ResponseVehiclePackageData",IsNullable=false) ]
	public class ResponseVehiclePackageData
	{
			/// <summary>
		/// Property Version <br />
		/// Get or set the Version Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Version Version 
		{
			get 
			{
				// Reading this property creates an empty Version when none exists. Because
				// __Version is then non-null, merely reading it causes a Version element to be
				// serialized.
				if(__Version==null)
				{
					__Version=new Version();
				}
			        return __Version;
			}
			set 
			{
			        __Version = value;
			}
		}

		/// <summary>
		/// Declaration for element Version
		/// </summary>
		[XmlElement(Type=typeof(Version), ElementName="Version", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Version __Version;

		/// <summary>
		/// Property Header <br />
		/// Get or set the Header Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Header Header 
		{
			get 
			{
				// A read creates an empty Header whose constructor stamps both dates with the
				// current time. After this, the Header element is always written.
				if(__Header==null)
				{
					__Header=new Header();
				}
			        return __Header;
			}
			set 
			{
			        __Header = value;
			}
		}

		/// <summary>
		/// Declaration for element Header
		/// </summary>
		[XmlElement(Type=typeof(Header), ElementName="Header", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Header __Header;

		/// <summary>
		/// Property VehiclePackages <br />
		/// Get or set the VehiclePackages Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public VehiclePackages VehiclePackages 
		{
			get 
			{
				// Reading this creates an empty container, so an empty VehiclePackages element is
				// written afterwards.
				if(__VehiclePackages==null)
				{
					__VehiclePackages=new VehiclePackages();
				}
			        return __VehiclePackages;
			}
			set 
			{
			        __VehiclePackages = value;
			}
		}

		/// <summary>
		/// Declaration for element VehiclePackages
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackages __VehiclePackages;
	}
	#endregion

	#region XmlClass(es)

	#region Version Class
	/// <summary>
	/// Complex type Version
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Version")]
	public class Version
	{
		/// <summary>
		/// Property VersionMajor <br />
		/// Get or set the VersionMajor Property
		/// </summary>
		[XmlIgnore()] 
		public int VersionMajor 
		{
			get { return __VersionMajor; }
			set
			{
			        __VersionMajor = value;
                                __VersionMajorSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for attribute VersionMajor
		/// </summary>
		[XmlAttribute(AttributeName="VersionMajor", DataType="int") ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMajor;
		/// <summary>
		/// Property VersionMinor <br />
		/// Get or set the VersionMinor Property
		/// </summary>
		[XmlIgnore()] 
		public int VersionMinor 
		{
			get { return __VersionMinor; }
			set
			{
			        __VersionMinor = value;
                                // Assigning through the property marks the attribute as one to
                                // write.
                                __VersionMinorSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for attribute VersionMinor
		/// </summary>
		[XmlAttribute(AttributeName="VersionMinor", DataType="int") ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionMinor;
		/// <summary>
		/// Property VersionRevision <br />
		/// Get or set the VersionRevision Property
		/// </summary>
		[XmlIgnore()] 
		public int VersionRevision 
		{
			get { return __VersionRevision; }
			set
			{
			        __VersionRevision = value;
                                // Assigning through the property marks the attribute as one to
                                // write.
                                __VersionRevisionSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for attribute VersionRevision
		/// </summary>
		[XmlAttribute(AttributeName="VersionRevision", DataType="int") ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __VersionRevision;

		/// <summary>
		/// Attribute-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMajorSpecified = true;

		/// <summary>
		/// Attribute-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionMinorSpecified = true;

		/// <summary>
		/// Attribute-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VersionRevisionSpecified = true;

		/// <summary>
		/// Version ctor
		/// </summary>
		public Version()
		{
			// All three flags are already initialised to true in their declarations. Setting them
			// again here keeps all three attributes written, even when left at 0.
			__VersionMajorSpecified = true;
			__VersionMinorSpecified = true;
			__VersionRevisionSpecified = true;
		}
	}
	#endregion

	#region Header Class
	/// <summary>
	/// Complex type Header
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Header")]
	public class Header
	{
		/// <summary>
		/// Property UserID <br />
		/// Get or set the UserID Property
		/// </summary>
		[XmlIgnore()]
		public string UserID 
		{
			get {return __UserID;}
			set {__UserID=value;}
		}

		/// <summary>
		/// Declaration for element UserID
		/// </summary>
		[XmlElement(ElementName="UserID", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __UserID;

		/// <summary>
		/// Property TransactionsID <br />
		/// Get or set the TransactionsID Property
		/// </summary>
		[XmlIgnore()]
		public string TransactionsID 
		{
			get {return __TransactionsID;}
			set {__TransactionsID=value;}
		}

		/// <summary>
		/// Declaration for element TransactionsID
		/// </summary>
		[XmlElement(ElementName="TransactionsID", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __TransactionsID;

		/// <summary>
		/// Property Generator <br />
		/// Get or set the Generator Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Generator Generator 
		{
			get 
			{
				// A read leaves a Generator object behind, which is then serialized with its two
				// strings.
				if(__Generator==null)
				{
					__Generator=new Generator();
				}
			        return __Generator;
			}
			set 
			{
			        __Generator = value;
			}
		}

		/// <summary>
		/// Declaration for element Generator
		/// </summary>
		[XmlElement(Type=typeof(Generator), ElementName="Generator", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Generator __Generator;

		/// <summary>
		/// Property Status <br />
		/// Get or set the Status Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Status Status 
		{
			get 
			{
				// A read creates a Status whose constructor sets Code to 0, so the element appears
				// with Code="0".
				if(__Status==null)
				{
					__Status=new Status();
				}
			        return __Status;
			}
			set 
			{
			        __Status = value;
			}
		}

		/// <summary>
		/// Declaration for element Status
		/// </summary>
		[XmlElement(Type=typeof(Status), ElementName="Status", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Status __Status;

		/// <summary>
		/// Property CreationDate <br />
		/// Get or set the CreationDate Property
		/// </summary>
		[XmlIgnore()] 
		public DateTime CreationDate 
		{
			get { return __CreationDate; }
			set
			{
			        __CreationDate = value;
                                // Setting the local value raises the flag in the same way the UTC
                                // wrapper does.
                                __CreationDateSpecified = true;
			}
		}

		/// <summary>
		/// Property CreationDateUtc <br />
		/// Get or set the CreationDateUtc Property
		/// </summary>
		/// <remarks>
		/// <para>CreationDateUtc is just a wrapper for CreationDate as UTC, so the default DateTime kind is Local.</para>
		/// <para>Use this property if you have a DateTime object kind of UTC. Setting this property will automatically convert it to local time, so the CreationDate will be initialized in local time.
		/// Similarly getting the property will automatically convert a Local or Unknown DateTime kind to UTC.</para>
		/// </remarks>
		/// <value>
		/// Local Time
		/// </value>
		[XmlIgnore()] 
		public DateTime CreationDateUtc 
		{ 
			// An Unspecified or Local value is taken as local time. At UTC+2, a stored 12:00
			// becomes 10:00 Utc, and a Utc value is returned unchanged.
			get { return __CreationDate.ToUniversalTime(); }
			set
			{
				// The value is stored in local time so CreationDate and CreationDateUtc stay two
				// views of one field. A Utc 10:00 at UTC+2 is stored as 12:00 Local.
				__CreationDate = value.ToLocalTime();
				__CreationDateSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for element CreationDate
		/// </summary>
		[XmlElement(ElementName="CreationDate", IsNullable=false, DataType="dateTime"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __CreationDate;

		/// <summary>
		/// Property SendDate <br />
		/// Get or set the SendDate Property
		/// </summary>
		[XmlIgnore()] 
		public DateTime SendDate 
		{
			get { return __SendDate; }
			set
			{
			        __SendDate = value;
                                // Setting the local value raises the flag in the same way the UTC
                                // wrapper does.
                                __SendDateSpecified = true;
			}
		}

		/// <summary>
		/// Property SendDateUtc <br />
		/// Get or set the SendDateUtc Property
		/// </summary>
		/// <remarks>
		/// <para>SendDateUtc is just a wrapper for SendDate as UTC, so the default DateTime kind is Local.</para>
		/// <para>Use this property if you have a DateTime object kind of UTC. Setting this property will automatically convert it to local time, so the SendDate will be initialized in local time.
		/// Similarly getting the property will automatically convert a Local or Unknown DateTime kind to UTC.</para>
		/// </remarks>
		/// <value>
		/// Local Time
		/// </value>
		[XmlIgnore()] 
		public DateTime SendDateUtc 
		{ 
			// This follows the same conversion as CreationDateUtc. A stored local 12:00 at UTC+2
			// reads as 10:00 Utc.
			get { return __SendDate.ToUniversalTime(); }
			set
			{
				// This stores local time, so a later read of SendDate returns the converted value
				// rather than the one passed in.
				__SendDate = value.ToLocalTime();
				__SendDateSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for element SendDate
		/// </summary>
		[XmlElement(ElementName="SendDate", IsNullable=false, DataType="dateTime"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __SendDate;

		/// <summary>
		/// Property LanguageCode <br />
		/// Get or set the LanguageCode Property
		/// </summary>
		[XmlIgnore()]
		public string LanguageCode 
		{
			get {return __LanguageCode;}
			set {__LanguageCode=value;}
		}

		/// <summary>
		/// Declaration for element LanguageCode
		/// </summary>
		[XmlElement(ElementName="LanguageCode", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __LanguageCode;

		/// <summary>
		/// Element-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified = true;

		/// <summary>
		/// Element-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SendDateSpecified = true;

		/// <summary>
		/// Header ctor
		/// </summary>
		public Header()
		{
			// Every new Header starts with both dates at the moment of construction. On
			// deserialization the constructor runs first and the values read from XML then replace
			// these, so a document lacking the elements keeps the construction time instead of
			// DateTime.MinValue.
			this.CreationDate = DateTime.Now;
			this.SendDate = DateTime.Now;
		}
	}
	#endregion

	#region Generator Class
	/// <summary>
	/// Complex type Generator
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Generator")]
	public class Generator
	{
		/// <summary>
		/// Property GeneratorProgram <br />
		/// Get or set the GeneratorProgram Property
		/// </summary>
		[XmlIgnore()]
		public string GeneratorProgram 
		{
			get {return __GeneratorProgram;}
			set {__GeneratorProgram=value;}
		}

		/// <summary>
		/// Declaration for element GeneratorProgram
		/// </summary>
		[XmlElement(ElementName="GeneratorProgram", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __GeneratorProgram;

		/// <summary>
		/// Property GeneratorVersion <br />
		/// Get or set the GeneratorVersion Property
		/// </summary>
		[XmlIgnore()]
		public string GeneratorVersion 
		{
			get {return __GeneratorVersion;}
			set {__GeneratorVersion=value;}
		}

		/// <summary>
		/// Declaration for element GeneratorVersion
		/// </summary>
		[XmlElement(ElementName="GeneratorVersion", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __GeneratorVersion;
	}
	#endregion

	#region Status Class
	/// <summary>
	/// Complex type Status
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Status")]
	public class Status
	{
		/// <summary>
		/// Property Code <br />
		/// Get or set the Code Property
		/// </summary>
		[XmlIgnore()] 
		public int Code 
		{
			get { return __Code; }
			set
			{
			        __Code = value;
                                // Assigning Code also sets the flag, including when the value
                                // assigned is 0.
                                __CodeSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for attribute Code
		/// </summary>
		[XmlAttribute(AttributeName="Code", DataType="int") ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Code;
		/// <summary>
		/// Property Text <br />
		/// Get or set the Text Property
		/// </summary>
		[XmlIgnore()]
		public string Text 
		{
			get {return __Text;}
			set {__Text=value;}
		}

		/// <summary>
		/// Declaration for attribute Text
		/// </summary>
		[XmlAttribute(AttributeName="Text", DataType="string"), ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Text;

		/// <summary>
		/// Property Errors <br />
		/// Get or set the Errors Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Errors Errors 
		{
			get 
			{
				// A read here makes an empty Errors element appear in the output.
				if(__Errors==null)
				{
					__Errors=new Errors();
				}
			        return __Errors;
			}
			set 
			{
			        __Errors = value;
			}
		}

		/// <summary>
		/// Declaration for element Errors
		/// </summary>
		[XmlElement(Type=typeof(Errors), ElementName="Errors", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Errors __Errors;

		/// <summary>
		/// Property Log <br />
		/// Get or set the Log Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Log Log 
		{
			get 
			{
				// A read here makes an empty Log element appear in the output.
				if(__Log==null)
				{
					__Log=new Log();
				}
			        return __Log;
			}
			set 
			{
			        __Log = value;
			}
		}

		/// <summary>
		/// Declaration for element Log
		/// </summary>
		[XmlElement(Type=typeof(Log), ElementName="Log", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Log __Log;

		/// <summary>
		/// Attribute-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CodeSpecified = true;

		/// <summary>
		/// Status ctor
		/// </summary>
		public Status()
		{
			// Going through the property instead of the field also marks Code as specified, so a
			// new Status always writes Code="0".
			Code = 0;
		}
	}
	#endregion

	#region Errors Class
	/// <summary>
	/// Complex type Errors
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Errors")]
	public class Errors
	{
		/// <summary>
		/// Returns an enumerator to use in a "foreach" loop
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator()
		{
			// Enumeration walks the inner list, so foreach over Errors yields the Error items
			// directly. DispId -4 is the COM id for enumerators, which lets COM clients enumerate
			// it as well.
			return this.ErrorCollection.GetEnumerator();
		}

		/// <summary>
		/// Member class as bridge to the ErrorCollection <br/>
		/// Use  <code></code>  instead to access a Error at  
		/// </summary>
		public Error Add(Error obj)
		{
			// This delegates to the inner list and returns what its Add returns.
			return this.ErrorCollection.Add(obj);
		}

		/// <summary>
		/// Bridge property to point to the ErrorCollection <br/>
		/// Use  <code></code>  instead to access a Error at    
		/// </summary>
		[XmlIgnore()]
		public Error this[int index]
		{
			get
			{
				return this.ErrorCollection[index];
			}
		}

		/// <summary>
		/// Bridge property to point to the ErrorCollection <br/>
		/// Use  <code></code>  instead to count the elements 
		/// </summary>
		[XmlIgnore()]
		public int Count
		{
			get
			{
				return this.ErrorCollection.Count;
			}
		}
		/// <summary>
		/// Bridge member to clear the ErrorCollection<br/>
		/// </summary>
		public void Clear()
		{
			this.ErrorCollection.Clear();
		}

		/// <summary>
		/// Bridge member to remove a single Error from the ErrorCollection<br/>
		/// </summary>
		public Error Remove(int index)
		{
			// The item is fetched first, so an index outside 0..Count-1 throws before anything is
			// removed.
			Error obj = this.ErrorCollection[index];
			// ArrayList.Remove deletes the first element equal to obj. If the same Error object is
			// stored at an earlier position as well, that earlier one is removed, not the one at
			// index.
			this.ErrorCollection.Remove(obj);
			return obj;
		}
		
		/// <summary>
		/// Bridge member to remove a single Error from the ErrorCollection<br/>
		/// </summary>
		public void Remove(object obj)
		{
			// If obj is not in the list, nothing happens and no error is raised.
			this.ErrorCollection.Remove(obj);
		}

		/// <summary>
		/// Property ErrorCollection <br />
		/// Get or set the ErrorCollection Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public ErrorCollection ErrorCollection 
		{
			get 
			{
				// This creates the list on first access so that Add, Count and enumeration never
				// see null. The setter can still put null back, and the next read then replaces it
				// with a new, empty list.
				if(__ErrorCollection==null)
				{
					__ErrorCollection=new ErrorCollection();
				}
			        return __ErrorCollection;
			}
			set 
			{
			        // Assigning null here is allowed, and the next access recreates an empty list.
			        __ErrorCollection = value;
			}
		}

		/// <summary>
		/// Declaration for element ErrorCollection
		/// </summary>
		[XmlElement(Type=typeof(Error), ElementName="Error", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ErrorCollection __ErrorCollection;
	}
	#endregion

	#region Error Class
	/// <summary>
	/// Complex type Error
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Error")]
	public class Error
	{
		/// <summary>
		/// Property Text <br />
		/// Get or set the Text Property
		/// </summary>
		[XmlIgnore()]
		public string Text 
		{
			get {return __Text;}
			set {__Text=value;}
		}

		/// <summary>
		/// Declaration for attribute Text
		/// </summary>
		[XmlAttribute(AttributeName="Text", DataType="string"), ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Text;

		/// <summary>
		/// Error ctor
		/// </summary>
		public Error()
		{
			// Text starts as an empty string instead of null, so a new Error writes an empty Text
			// attribute rather than omitting it.
			Text = string.Empty;
		}
	}
	#endregion

	#region Log Class
	/// <summary>
	/// Complex type Log
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Log")]
	public class Log
	{
		/// <summary>
		/// Returns an enumerator to use in a "foreach" loop
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator()
		{
			// This enumerates the Entry items of the inner list, which is created if it is absent.
			return this.EntryCollection.GetEnumerator();
		}

		/// <summary>
		/// Member class as bridge to the EntryCollection <br/>
		/// Use  <code></code>  instead to access a Entry at  
		/// </summary>
		public Entry Add(Entry obj)
		{
			// This delegates to the inner list and returns what its Add returns.
			return this.EntryCollection.Add(obj);
		}

		/// <summary>
		/// Bridge property to point to the EntryCollection <br/>
		/// Use  <code></code>  instead to access a Entry at    
		/// </summary>
		[XmlIgnore()]
		public Entry this[int index]
		{
			get
			{
				return this.EntryCollection[index];
			}
		}

		/// <summary>
		/// Bridge property to point to the EntryCollection <br/>
		/// Use  <code></code>  instead to count the elements 
		/// </summary>
		[XmlIgnore()]
		public int Count
		{
			get
			{
				return this.EntryCollection.Count;
			}
		}
		/// <summary>
		/// Bridge member to clear the EntryCollection<br/>
		/// </summary>
		public void Clear()
		{
			this.EntryCollection.Clear();
		}

		/// <summary>
		/// Bridge member to remove a single Entry from the EntryCollection<br/>
		/// </summary>
		public Entry Remove(int index)
		{
			// An index outside 0..Count-1 throws here and leaves the log unchanged.
			Entry obj = this.EntryCollection[index];
			// This removes the first matching occurrence, which is the one at index only when the
			// same Entry is not also stored earlier.
			this.EntryCollection.Remove(obj);
			return obj;
		}
		
		/// <summary>
		/// Bridge member to remove a single Entry from the EntryCollection<br/>
		/// </summary>
		public void Remove(object obj)
		{
			// Nothing happens when obj is absent.
			this.EntryCollection.Remove(obj);
		}

		/// <summary>
		/// Property EntryCollection <br />
		/// Get or set the EntryCollection Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public EntryCollection EntryCollection 
		{
			get 
			{
				// This lazily creates the list so that the bridge members on Log work on a fresh
				// instance.
				if(__EntryCollection==null)
				{
					__EntryCollection=new EntryCollection();
				}
			        return __EntryCollection;
			}
			set 
			{
			        __EntryCollection = value;
			}
		}

		/// <summary>
		/// Declaration for element EntryCollection
		/// </summary>
		[XmlElement(Type=typeof(Entry), ElementName="Entry", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public EntryCollection __EntryCollection;
	}
	#endregion

	#region Entry Class
	/// <summary>
	/// Complex type Entry
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Entry")]
	public class Entry
	{
		/// <summary>
		/// Property Text <br />
		/// Get or set the Text Property
		/// </summary>
		[XmlIgnore()]
		public string Text 
		{
			get {return __Text;}
			set {__Text=value;}
		}

		/// <summary>
		/// Declaration for attribute Text
		/// </summary>
		[XmlAttribute(AttributeName="Text", DataType="string"), ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Text;

		/// <summary>
		/// Entry ctor
		/// </summary>
		public Entry()
		{
			// Text starts empty, not null, so the attribute is present on a new Entry.
			Text = string.Empty;
		}
	}
	#endregion

	#region VehiclePackages Class
	/// <summary>
	/// Complex type VehiclePackages
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="VehiclePackages")]
	public class VehiclePackages
	{
		/// <summary>
		/// Returns an enumerator to use in a "foreach" loop
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator()
		{
			// This enumerates the packages of the inner list. Changing the list during the loop
			// makes the ArrayList enumerator throw.
			return this.VehiclePackageCollection.GetEnumerator();
		}

		/// <summary>
		/// Member class as bridge to the VehiclePackageCollection <br/>
		/// Use  <code></code>  instead to access a VehiclePackage at  
		/// </summary>
		public VehiclePackage Add(VehiclePackage obj)
		{
			// This returns the same package that was passed in, after storing it.
			return this.VehiclePackageCollection.Add(obj);
		}

		/// <summary>
		/// Bridge property to point to the VehiclePackageCollection <br/>
		/// Use  <code></code>  instead to access a VehiclePackage at    
		/// </summary>
		[XmlIgnore()]
		public VehiclePackage this[int index]
		{
			get
			{
				return this.VehiclePackageCollection[index];
			}
		}

		/// <summary>
		/// Bridge property to point to the VehiclePackageCollection <br/>
		/// Use  <code></code>  instead to count the elements 
		/// </summary>
		[XmlIgnore()]
		public int Count
		{
			get
			{
				return this.VehiclePackageCollection.Count;
			}
		}
		/// <summary>
		/// Bridge member to clear the VehiclePackageCollection<br/>
		/// </summary>
		public void Clear()
		{
			this.VehiclePackageCollection.Clear();
		}

		/// <summary>
		/// Bridge member to remove a single VehiclePackage from the VehiclePackageCollection<br/>
		/// </summary>
		public VehiclePackage Remove(int index)
		{
			// An out-of-range index throws before the list changes.
			VehiclePackage obj = this.VehiclePackageCollection[index];
			// With duplicate references, the first equal occurrence is removed, which is not
			// necessarily the one at index.
			this.VehiclePackageCollection.Remove(obj);
			return obj;
		}
		
		/// <summary>
		/// Bridge member to remove a single VehiclePackage from the VehiclePackageCollection<br/>
		/// </summary>
		public void Remove(object obj)
		{
			// Nothing happens when obj is absent, and no exception is raised.
			this.VehiclePackageCollection.Remove(obj);
		}

		/// <summary>
		/// Property VehiclePackageCollection <br />
		/// Get or set the VehiclePackageCollection Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public VehiclePackageCollection VehiclePackageCollection 
		{
			get 
			{
				// The list is created on first access. A package list read from XML replaces this
				// through the field.
				if(__VehiclePackageCollection==null)
				{
					__VehiclePackageCollection=new VehiclePackageCollection();
				}
			        return __VehiclePackageCollection;
			}
			set 
			{
			        // A list assigned here is shared by reference, so later changes made through
			        // either holder show in both.
			        __VehiclePackageCollection = value;
			}
		}

		/// <summary>
		/// Declaration for element VehiclePackageCollection
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackage), ElementName="VehiclePackage", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;
	}
	#endregion

	#region VehiclePackage Class
	/// <summary>
	/// Complex type VehiclePackage
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="VehiclePackage")]
	public class VehiclePackage
	{
		/// <summary>
		/// Property Index <br />
		/// Get or set the Index Property
		/// </summary>
		[XmlIgnore()]
		public string Index 
		{
			get {return __Index;}
			set {__Index=value;}
		}

		/// <summary>
		/// Declaration for attribute Index
		/// </summary>
		[XmlAttribute(AttributeName="Index", DataType="string"), ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Index;
		/// <summary>
		/// Property LocalPackageID <br />
		/// Get or set the LocalPackageID Property
		/// </summary>
		[XmlIgnore()]
		public string LocalPackageID 
		{
			get {return __LocalPackageID;}
			set {__LocalPackageID=value;}
		}

		/// <summary>
		/// Declaration for element LocalPackageID
		/// </summary>
		[XmlElement(ElementName="LocalPackageID", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __LocalPackageID;

		/// <summary>
		/// Property AlneTiaPackageID <br />
		/// Get or set the AlneTiaPackageID Property
		/// </summary>
		[XmlIgnore()]
		public string AlneTiaPackageID 
		{
			get {return __AlneTiaPackageID;}
			set {__AlneTiaPackageID=value;}
		}

		/// <summary>
		/// Declaration for element AlneTiaPackageID
		/// </summary>
		[XmlElement(ElementName="AlneTiaPackageID", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __AlneTiaPackageID;

		/// <summary>
		/// Property EntryDate <br />
		/// Get or set the EntryDate Property
		/// </summary>
		[XmlIgnore()] 
		public DateTime EntryDate 
		{
			get { return __EntryDate; }
			set
			{
			        __EntryDate = value;
                                // Setting the local value raises the flag, matching the behaviour
                                // of EntryDateUtc.
                                __EntryDateSpecified = true;
			}
		}

		/// <summary>
		/// Property EntryDateUtc <br />
		/// Get or set the EntryDateUtc Property
		/// </summary>
		/// <remarks>
		/// <para>EntryDateUtc is just a wrapper for EntryDate as UTC, so the default DateTime kind is Local.</para>
		/// <para>Use this property if you have a DateTime object kind of UTC. Setting this property will automatically convert it to local time, so the EntryDate will be initialized in local time.
		/// Similarly getting the property will automatically convert a Local or Unknown DateTime kind to UTC.</para>
		/// </remarks>
		/// <value>
		/// Local Time
		/// </value>
		[XmlIgnore()] 
		public DateTime EntryDateUtc 
		{ 
			// An Unspecified value, which is what a date without an offset can come back as after
			// reading XML, is treated as local time here. With the machine at UTC+2, a stored
			// 12:00 Unspecified reads back as 10:00 Utc.
			get { return __EntryDate.ToUniversalTime(); }
			set
			{
				// ToLocalTime returns a Local value unchanged and converts a Utc or Unspecified
				// value from UTC. With the machine at UTC+2, a Utc input of 10:00 is stored as
				// 12:00 Local.
				__EntryDate = value.ToLocalTime();
				__EntryDateSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for element EntryDate
		/// </summary>
		[XmlElement(ElementName="EntryDate", IsNullable=false, DataType="dateTime"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __EntryDate;

		/// <summary>
		/// Property FileNumber <br />
		/// Get or set the FileNumber Property
		/// </summary>
		[XmlIgnore()]
		public string FileNumber 
		{
			get {return __FileNumber;}
			set {__FileNumber=value;}
		}

		/// <summary>
		/// Declaration for element FileNumber
		/// </summary>
		[XmlElement(ElementName="FileNumber", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __FileNumber;

		/// <summary>
		/// Property Adress <br />
		/// Get or set the Adress Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Adress Adress 
		{
			get 
			{
				// A read creates an empty Adress, which then gets serialized.
				if(__Adress==null)
				{
					__Adress=new Adress();
				}
			        return __Adress;
			}
			set 
			{
			        __Adress = value;
			}
		}

		/// <summary>
		/// Declaration for element Adress
		/// </summary>
		[XmlElement(Type=typeof(Adress), ElementName="Adress", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Adress __Adress;

		/// <summary>
		/// Property VehiclePackageType <br />
		/// Get or set the VehiclePackageType Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public VehiclePackageType VehiclePackageType 
		{
			get 
			{
				// A read creates an empty VehiclePackageType, which then gets serialized.
				if(__VehiclePackageType==null)
				{
					__VehiclePackageType=new VehiclePackageType();
				}
			        return __VehiclePackageType;
			}
			set 
			{
			        __VehiclePackageType = value;
			}
		}

		/// <summary>
		/// Declaration for element VehiclePackageType
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackageType), ElementName="VehiclePackageType", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageType __VehiclePackageType;

		/// <summary>
		/// Property OfferValidUntil <br />
		/// Get or set the OfferValidUntil Property
		/// </summary>
		[XmlIgnore()] 
		public DateTime OfferValidUntil 
		{
			get { return __OfferValidUntil; }
			set
			{
			        __OfferValidUntil = value;
                                // Setting the local value raises the flag, matching the behaviour
                                // of OfferValidUntilUtc.
                                __OfferValidUntilSpecified = true;
			}
		}

		/// <summary>
		/// Property OfferValidUntilUtc <br />
		/// Get or set the OfferValidUntilUtc Property
		/// </summary>
		/// <remarks>
		/// <para>OfferValidUntilUtc is just a wrapper for OfferValidUntil as UTC, so the default DateTime kind is Local.</para>
		/// <para>Use this property if you have a DateTime object kind of UTC. Setting this property will automatically convert it to local time, so the OfferValidUntil will be initialized in local time.
		/// Similarly getting the property will automatically convert a Local or Unknown DateTime kind to UTC.</para>
		/// </remarks>
		/// <value>
		/// Local Time
		/// </value>
		[XmlIgnore()] 
		public DateTime OfferValidUntilUtc 
		{ 
			// An Unspecified or Local value is taken as local time before it is converted to UTC.
			get { return __OfferValidUntil.ToUniversalTime(); }
			set
			{
				// The deadline is kept in local time, so serializing it writes the local clock
				// reading for this machine.
				__OfferValidUntil = value.ToLocalTime();
				__OfferValidUntilSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for element OfferValidUntil
		/// </summary>
		[XmlElement(ElementName="OfferValidUntil", IsNullable=false, DataType="dateTime"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __OfferValidUntil;

		/// <summary>
		/// Property BidBindingEndDate <br />
		/// Get or set the BidBindingEndDate Property
		/// </summary>
		[XmlIgnore()] 
		public DateTime BidBindingEndDate 
		{
			get { return __BidBindingEndDate; }
			set
			{
			        __BidBindingEndDate = value;
                                // Setting the local value raises the flag, matching the behaviour
                                // of BidBindingEndDateUtc.
                                __BidBindingEndDateSpecified = true;
			}
		}

		/// <summary>
		/// Property BidBindingEndDateUtc <br />
		/// Get or set the BidBindingEndDateUtc Property
		/// </summary>
		/// <remarks>
		/// <para>BidBindingEndDateUtc is just a wrapper for BidBindingEndDate as UTC, so the default DateTime kind is Local.</para>
		/// <para>Use this property if you have a DateTime object kind of UTC. Setting this property will automatically convert it to local time, so the BidBindingEndDate will be initialized in local time.
		/// Similarly getting the property will automatically convert a Local or Unknown DateTime kind to UTC.</para>
		/// </remarks>
		/// <value>
		/// Local Time
		/// </value>
		[XmlIgnore()] 
		public DateTime BidBindingEndDateUtc 
		{ 
			// This is read through the same local-to-UTC conversion as the other date wrappers.
			get { return __BidBindingEndDate.ToUniversalTime(); }
			set
			{
				// The value is stored as local time, and the flag is raised so the element is
				// written.
				__BidBindingEndDate = value.ToLocalTime();
				__BidBindingEndDateSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for element BidBindingEndDate
		/// </summary>
		[XmlElement(ElementName="BidBindingEndDate", IsNullable=false, DataType="dateTime"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __BidBindingEndDate;

		/// <summary>
		/// Property UserData <br />
		/// Get or set the UserData Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public UserData UserData 
		{
			get 
			{
				// Reading this leaves a UserData object that will be written as an element.
				if(__UserData==null)
				{
					__UserData=new UserData();
				}
			        return __UserData;
			}
			set 
			{
			        __UserData = value;
			}
		}

		/// <summary>
		/// Declaration for element UserData
		/// </summary>
		[XmlElement(Type=typeof(UserData), ElementName="UserData", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UserData __UserData;

		/// <summary>
		/// Property VehiclePackageStatus <br />
		/// Get or set the VehiclePackageStatus Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public VehiclePackageStatus VehiclePackageStatus 
		{
			get 
			{
				// Reading this leaves a VehiclePackageStatus object that will be written as an
				// element.
				if(__VehiclePackageStatus==null)
				{
					__VehiclePackageStatus=new VehiclePackageStatus();
				}
			        return __VehiclePackageStatus;
			}
			set 
			{
			        __VehiclePackageStatus = value;
			}
		}

		/// <summary>
		/// Declaration for element VehiclePackageStatus
		/// </summary>
		[XmlElement(Type=typeof(VehiclePackageStatus), ElementName="VehiclePackageStatus", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public VehiclePackageStatus __VehiclePackageStatus;

		/// <summary>
		/// Property Vehicles <br />
		/// Get or set the Vehicles Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public Vehicles Vehicles 
		{
			get 
			{
				// Reading this leaves a Vehicles object that will be written as an element.
				if(__Vehicles==null)
				{
					__Vehicles=new Vehicles();
				}
			        return __Vehicles;
			}
			set 
			{
			        __Vehicles = value;
			}
		}

		/// <summary>
		/// Declaration for element Vehicles
		/// </summary>
		[XmlElement(Type=typeof(Vehicles), ElementName="Vehicles", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Vehicles __Vehicles;

		/// <summary>
		/// Property MarketID <br />
		/// Get or set the MarketID Property
		/// </summary>
		[XmlIgnore()]
		public string MarketID 
		{
			get {return __MarketID;}
			set {__MarketID=value;}
		}

		/// <summary>
		/// Declaration for element MarketID
		/// </summary>
		[XmlElement(ElementName="MarketID", IsNullable=false, DataType="string"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __MarketID;

		/// <summary>
		/// Property CarTVInformation <br />
		/// Get or set the CarTVInformation Property
		/// </summary>
		[XmlIgnoreAttribute()]
		public CarTVInformation CarTVInformation 
		{
			get 
			{
				// Reading this leaves a CarTVInformation object that will be written as an
				// element.
				if(__CarTVInformation==null)
				{
					__CarTVInformation=new CarTVInformation();
				}
			        return __CarTVInformation;
			}
			set 
			{
			        __CarTVInformation = value;
			}
		}

		/// <summary>
		/// Declaration for element CarTVInformation
		/// </summary>
		[XmlElement(Type=typeof(CarTVInformation), ElementName="CarTVInformation", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CarTVInformation __CarTVInformation;

		/// <summary>
		/// Property TradeType <br />
		/// Get or set the TradeType Property
		/// </summary>
		[XmlIgnore()] 
		public int TradeType 
		{
			get { return __TradeType; }
			set
			{
			        __TradeType = value;
                                // TradeType is a plain int with no nullable form, so the flag
                                // alone marks whether it was assigned. Because the flag starts
                                // true, the value 0 is written by default.
                                __TradeTypeSpecified = true;
			}
		}

		/// <summary>
		/// Declaration for element TradeType
		/// </summary>
		[XmlElement(ElementName="TradeType", IsNullable=false, DataType="int"),  ]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __TradeType;

		/// <summary>
		/// Element-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __EntryDateSpecified = true;

		/// <summary>
		/// Element-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __OfferValidUntilSpecified = true;

		/// <summary>
		/// Element-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BidBindingEndDateSpecified = true;

		/// <summary>
		/// Element-Specified declaration
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __TradeTypeSpecified = true;

		/// <summary>
		/// VehiclePackage ctor
		/// </summary>
		public VehiclePackage()
		{
			// A new package gets all three dates set to the construction time, so they are never
			// left at DateTime.MinValue. When reading XML, dates present in the document overwrite
			// these.
			this.EntryDate = DateTime.Now;
			// OfferValidUntil starts equal to the creation moment, not some later point. A caller
			// must set a real deadline.
			this.OfferValidUntil = DateTime.Now;
			// BidBindingEndDate also defaults to now. The package is written with this value
			// unless it is replaced.
			this.BidBindingEndDate = DateTime.Now;
		}
	}
	#endregion

	#endregion

}
