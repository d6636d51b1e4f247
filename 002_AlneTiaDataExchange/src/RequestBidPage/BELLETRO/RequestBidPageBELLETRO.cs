/*
 * Maps the RequestBidPage XML message to objects for XmlSerializer: the root holds a Version, a
 * Header with a Generator, a list of vehicle packages and a Debug flag. Each public "__" field
 * carries the XML mapping, and the XmlIgnore'd property of the same name wraps it for callers.
 * Getters of reference-typed children create an empty child on first read, so chains such as
 * request.Header.Generator.GeneratorProgram never meet null. Setters of value-typed members also
 * set the matching "__XSpecified" field, which XmlSerializer checks by naming convention before
 * writing that element or attribute. VehiclePackages adds list operations over an ArrayList
 * subclass that casts its items to VehiclePackage.
 */
namespace AlneTia.Data.Exchange.RequestBidPage.BELLETRO
{
	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "RequestBidPage", Namespace = "ws.alnetia.belletro.de")]
	[System.SerializableAttribute()]
	public class RequestBidPageBELLETRO {
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Version __Version;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Header __Header;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(typeof(VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public VehiclePackages __VehiclePackages;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Debug", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __Debug;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __DebugSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Version Version {
			// Creates a default Version on first read. After Version = null, the next read returns
			// a new 0.0.0 Version rather than the 1.2.4 set by the root constructor.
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
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Header Header {
			// A Header built here stamps both of its dates with the current time on creation.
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
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public VehiclePackages VehiclePackages {
			// Lazily creates the wrapper, so callers can Add packages to a new request without
			// creating the container first.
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
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Debug {
			get {
				return this.__Debug;
			}
			// Setting the value also sets __DebugSpecified, so XmlSerializer writes the Debug
			// element. Writing __Debug directly leaves the flag unchanged, and the element stays
			// omitted while the flag is false.
			set {
				this.__Debug = value;
				this.__DebugSpecified = true;
			}
		}

	    /// <summary>
	    /// Every new request carries version 1.2.4. Reading Version here goes through the lazy
	    /// getter, which creates the Version object before its setters run.
	    /// </summary>
	    public RequestBidPageBELLETRO()
	    {
	        Version.VersionMajor = 1;
	        Version.VersionMinor = 2;
	        Version.VersionRevision = 4;
            // The field is already false. The assignment goes through the setter only so that
            // __DebugSpecified becomes true, which makes the Debug element be written as false
            // instead of being left out.
            Debug = false;
	    }
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Version")]
	[System.SerializableAttribute()]
	public class Version {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("VersionMajor", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __VersionMajor;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __VersionMajorSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("VersionMinor", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __VersionMinor;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __VersionMinorSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute("VersionRevision", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __VersionRevision;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __VersionRevisionSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int VersionMajor {
			get {
				return this.__VersionMajor;
			}
			// Each of the three version setters marks its attribute as specified, so a value of 0
			// is still written out.
			set {
				this.__VersionMajor = value;
				this.__VersionMajorSpecified = true;
			}
		}
		
		/// <remarks/>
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
		
		/// <remarks/>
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
		/// All three attributes start as specified, so a new Version serializes as VersionMajor="0"
		/// VersionMinor="0" VersionRevision="0" even if no setter is called.
		/// </summary>
		public Version() {
			__VersionMajorSpecified = true;
			__VersionMinorSpecified = true;
			__VersionRevisionSpecified = true;
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Header")]
	[System.SerializableAttribute()]
	public class Header {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="UserID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __UserID;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="UID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __UID;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="UserPassword", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __UserPassword;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="TransactionsID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __TransactionsID;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Generator), ElementName="Generator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Generator __Generator;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="CreationDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __CreationDate;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __CreationDateSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SendDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __SendDate;
		
		/// <remarks/>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __SendDateSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="LanguageCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __LanguageCode;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string UserID {
			get {
				return this.__UserID;
			}
			set {
				this.__UserID = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string UID {
			get {
				return this.__UID;
			}
			set {
				this.__UID = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string UserPassword {
			get {
				return this.__UserPassword;
			}
			set {
				this.__UserPassword = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string TransactionsID {
			get {
				return this.__TransactionsID;
			}
			set {
				this.__TransactionsID = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Generator Generator {
			// Creates an empty Generator on first read, so its program and version strings can be
			// set without a null check.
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
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreationDate {
			get {
				return this.__CreationDate;
			}
			// Besides storing the date, the setter sets __CreationDateSpecified, and that flag
			// decides whether the CreationDate element is written at all.
			set {
				this.__CreationDate = value;
				this.__CreationDateSpecified = true;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreationDateUtc {
			// Exposes the same stored value in UTC. The getter converts with ToUniversalTime,
			// which treats a value of Kind Unspecified as local. With the local zone at UTC+1, a
			// stored 12:00 reads back as 11:00.
			get {
				return this.__CreationDate.ToUniversalTime();
			}
			set {
				// ToLocalTime treats a value of Kind Unspecified as UTC and returns a Kind Local
				// value unchanged, so only Utc or Unspecified inputs are shifted before storage.
				this.__CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
		}
		
		/// <remarks/>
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
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SendDateUtc {
			// SendDateUtc follows the same rules as CreationDateUtc: UTC on read, local time on
			// write, and it marks the SendDate element as specified.
			get {
				return this.__SendDate.ToUniversalTime();
			}
			set {
				this.__SendDate = value.ToLocalTime();
				this.__SendDateSpecified = true;
			}
		}
		
		/// <remarks/>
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
	    /// The constructor assigns the fields directly, not through the setters. Both dates hold
	    /// the creation time, but __CreationDateSpecified and __SendDateSpecified stay false, so
	    /// neither date is written until a setter runs.
	    /// </summary>
	    public Header()
	    {
            this.__CreationDate = System.DateTime.Now;
            this.__SendDate = System.DateTime.Now;
	    }
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator")]
	[System.SerializableAttribute()]
	public class Generator {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorProgram", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __GeneratorProgram;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="GeneratorVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __GeneratorVersion;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string GeneratorProgram {
			get {
				return this.__GeneratorProgram;
			}
			set {
				this.__GeneratorProgram = value;
			}
		}
		
		/// <remarks/>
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
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackages")]
	[System.SerializableAttribute()]
	public class VehiclePackages {
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(typeof(VehiclePackage), ElementName="VehiclePackage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;

	    /// <remarks/>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
	    {
	        // Delegates to the lazily created collection, so enumerating a new wrapper yields no
	        // items instead of failing on null. DispId -4 marks this method as the COM enumerator.
	        return VehiclePackageCollection.GetEnumerator();
	    }

        public VehiclePackage Add(VehiclePackage obj)
	    {
	        // Returns the same package it was given, so a caller can add a package and keep
	        // filling it in one expression.
	        return VehiclePackageCollection.Add(obj) ;
	    }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public VehiclePackage this[int index] {
			get {
				// Read-only access by position. An index outside 0..Count-1 throws
				// ArgumentOutOfRangeException from ArrayList.
				return this.VehiclePackageCollection[index];
			}
		}
		
		/// <remarks/>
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
		/// Removes by value, not by position: ArrayList.Remove drops the first element equal to the
		/// one found at index. If the same package sits at indices 0 and 3, Remove(3) returns it
		/// but takes it out at index 0.
		/// </summary>
		public VehiclePackage Remove(int index) {
			VehiclePackage r = this.VehiclePackageCollection[index];
			this.VehiclePackageCollection.Remove(r);
			return r;
		}
		
		/// <summary>
		/// An object that is not in the list is ignored without error.
		/// </summary>
		public void Remove(object obj) {
			this.VehiclePackageCollection.Remove(obj);
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public VehiclePackageCollection VehiclePackageCollection {
			// Created on first access, so the wrapper's Count, Add and enumeration work on a
			// freshly deserialized or constructed instance.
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
	
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class VehiclePackageCollection : System.Collections.ArrayList {
		
		/// <remarks/>
		public new VehiclePackage Add(VehiclePackage obj) {
			// Hides ArrayList.Add, which returns the index, and returns the added package instead.
			// The typed indexer casts every element, so the list must hold only VehiclePackage
			// instances.
			base.Add(obj);
			return obj;
		}

		/// <remarks/>
		public new VehiclePackage Add() {
			// Appends a default VehiclePackage and returns it, so the caller fills in the new
			// entry after adding it.
			return this.Add(new VehiclePackage());
		}
		
		/// <remarks/>
		public new void Insert(int index, VehiclePackage obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public new void Remove(VehiclePackage obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new VehiclePackage this[int index] {
			get {
				// The cast throws InvalidCastException if a non-VehiclePackage item was stored
				// through an ArrayList reference.
				return ((VehiclePackage)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class SingleBidCollection : System.Collections.ArrayList {


        /// <remarks/>
        public new SingleBid Add(SingleBid obj)
        {
            // SingleBid items use the same typed ArrayList pattern as VehiclePackageCollection.
            // Add returns the item rather than its index.
            base.Add(obj);
            return obj;
        }

        /// <remarks/>
        public new SingleBid Add()
        {
            // Appends a default SingleBid and returns it for the caller to fill in.
            return this.Add(new SingleBid());
        }

        /// <remarks/>
        public new void Insert(int index, SingleBid obj)
        {
            base.Insert(index, obj);
        }

        /// <remarks/>
        public new void Remove(SingleBid obj)
        {
            base.Remove(obj);
        }

        /// <remarks/>
        public new SingleBid this[int index]
        {
            get
            {
                // Casts each stored item, so only SingleBid instances may be placed in this list.
                return ((SingleBid)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
}
