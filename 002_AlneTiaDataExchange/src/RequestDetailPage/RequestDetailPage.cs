/*
 * Defines the object tree that XmlSerializer writes to and reads from a RequestDetailPage XML
 * document. The root holds a version, a header with user, transaction, generator and date data, a
 * debug flag and a list of vehicle packages. XML mapping sits only on the public double-underscore
 * fields. The matching properties are marked XmlIgnore and serve callers; reference-typed ones
 * create their child object on first read, so code like page.Header.Generator.GeneratorProgram = x
 * needs no null checks. Value-type members are paired with a __…Specified flag that XmlSerializer
 * checks before writing them, and every setter turns it back on. Vehicle packages live in a typed
 * ArrayList subclass, and a container type forwards list operations to it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;


namespace AlneTia.Data.Exchange.RequestDetailPage {

    /// <summary>
    /// Root element. The constructor sets the version attributes to 1, 2 and 0 and Debug to false,
    /// so a freshly built page already serializes with a Version and a Debug element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "RequestDetailPage", IsNullable = false)]
    [Serializable]
    public class RequestDetailPage {

        /// <summary>
        /// With IsNullable false, a null reference field is left out of the XML entirely. Reading
        /// the matching property first would instead create an empty object, which is then written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Version), ElementName = "Version", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Version __Version;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Header), ElementName = "Header", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Header __Header;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(VehiclePackages), ElementName = "VehiclePackages", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackages __VehiclePackages;

        /// <summary>
        /// DataType boolean makes the element text true or false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Debug", IsNullable = false, DataType = "boolean", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Debug;

        /// <summary>
        /// XmlSerializer pairs this flag with __Debug by its name and writes the Debug element only
        /// while the flag is true. It starts true and the Debug setter sets it again, so the
        /// element is dropped only if a caller clears the flag directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __DebugSpecified = true;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Version Version
		{
			// Reading stores a new empty Version when none is set, so the getter never returns
			// null. A read alone is therefore enough to make the element appear in the output.
			get
			{
				if (this.__Version == null)
				{
					this.__Version = new Version();
				}
				return this.__Version;
			}
			// Null may be assigned; the next read replaces it with a fresh instance.
			set
			{
				this.__Version = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Header Header
		{
			get
			{
				if (this.__Header == null)
				{
					this.__Header = new Header();
				}
				return this.__Header;
			}
			set
			{
				this.__Header = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public VehiclePackages VehiclePackages
		{
			// Lazy in the same way, so page.VehiclePackages.Add(...) works on a brand-new page.
			get
			{
				if (this.__VehiclePackages == null)
				{
					this.__VehiclePackages = new VehiclePackages();
				}
				return this.__VehiclePackages;
			}
			set
			{
				this.__VehiclePackages = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Debug
		{
			get
			{
				return this.__Debug;
			}
			set
			{
				this.__Debug = value;
				this.__DebugSpecified = true;
			}
		}

		/// <summary>
		/// Goes through the properties rather than the fields. The Version getter creates the
		/// Version object and each setter marks its value as specified, so the new page serializes
		/// as &lt;Version VersionMajor="1" VersionMinor="2" VersionRevision="0" /&gt;.
		/// </summary>
		public RequestDetailPage()
		{
			this.Debug = false;
			this.Version.VersionMajor = 1;
			this.Version.VersionMinor = 2;
			this.Version.VersionRevision = 0;
		}
    }

    /// <summary>
    /// Three integer attributes, each with a Specified flag that starts true. All three are written
    /// even while they hold 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Version")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable]
    public class Version {

        /// <summary>
        /// Mapped as XML attributes, so the numbers sit on the Version element itself rather than
        /// in child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "VersionMajor", DataType = "int", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMajor;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "VersionMinor", DataType = "int", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionMinor;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "VersionRevision", DataType = "int", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __VersionRevision;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __VersionMajorSpecified = true;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __VersionMinorSpecified = true;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __VersionRevisionSpecified = true;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int VersionMajor
		{
			get
			{
				return this.__VersionMajor;
			}
			set
			{
				this.__VersionMajor = value;
				this.__VersionMajorSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int VersionMinor
		{
			get
			{
				return this.__VersionMinor;
			}
			set
			{
				this.__VersionMinor = value;
				this.__VersionMinorSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int VersionRevision
		{
			get
			{
				return this.__VersionRevision;
			}
			set
			{
				this.__VersionRevision = value;
				this.__VersionRevisionSpecified = true;
			}
		}

		/// <summary>
		/// Sets all three flags to true for each new instance, including one that XmlSerializer
		/// creates while reading.
		/// </summary>
		public Version()
		{
			this.__VersionMajorSpecified = true;
			this.__VersionMinorSpecified = true;
			this.__VersionRevisionSpecified = true;
		}
    }

    /// <summary>
    /// Header block with four string elements, a nested Generator, two dateTime elements and a
    /// language code. The strings have no Specified flag, so a null string is simply omitted. The
    /// two dates always hold a value and are written while their flags stay true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Header")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable]
    public class Header {

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "UserID", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserID;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "UID", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UID;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "UserPassword", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UserPassword;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TransactionsID", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TransactionsID;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Generator), ElementName = "Generator", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Generator __Generator;

        /// <summary>
        /// DataType dateTime writes date and time together. The value's DateTimeKind decides
        /// whether a zone offset or Z follows it, and the DateTime.Now defaults are Local.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CreationDate", IsNullable = false, DataType = "dateTime", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreationDate;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SendDate", IsNullable = false, DataType = "dateTime", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __SendDate;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "LanguageCode", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __LanguageCode;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __CreationDateSpecified = true;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SendDateSpecified = true;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string UserID
		{
			get
			{
				return this.__UserID;
			}
			set
			{
				this.__UserID = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string UID
		{
			get
			{
				return this.__UID;
			}
			set
			{
				this.__UID = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string UserPassword
		{
			get
			{
				return this.__UserPassword;
			}
			set
			{
				this.__UserPassword = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string TransactionsID
		{
			get
			{
				return this.__TransactionsID;
			}
			set
			{
				this.__TransactionsID = value;
			}
		}

		/// <summary>
		/// Lazy like the root's child properties, so header.Generator never returns null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Generator Generator
		{
			get
			{
				if (this.__Generator == null)
				{
					this.__Generator = new Generator();
				}
				return this.__Generator;
			}
			set
			{
				this.__Generator = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreationDate
		{
			get
			{
				return this.__CreationDate;
			}
			set
			{
				this.__CreationDate = value;
				this.__CreationDateSpecified = true;
			}
		}

		/// <summary>
		/// A UTC view over the same field, not a second value. Reading converts with
		/// ToUniversalTime, and writing converts with ToLocalTime before storing, so the field
		/// holds local time after this setter. Example: at UTC+2, setting 10:00 UTC stores 12:00
		/// local, and reading returns 10:00 UTC again. A value of Kind Unspecified is treated as
		/// UTC by ToLocalTime.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreationDateUtc
		{
			get
			{
				DateTime utcCreationDate = this.__CreationDate.ToUniversalTime();
				return utcCreationDate;
			}
			set
			{
				this.__CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SendDate
		{
			get
			{
				return this.__SendDate;
			}
			set
			{
				this.__SendDate = value;
				this.__SendDateSpecified = true;
			}
		}

		/// <summary>
		/// Same conversion as CreationDateUtc, applied to __SendDate.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime SendDateUtc
		{
			get
			{
				DateTime utcSendDate = this.__SendDate.ToUniversalTime();
				return utcSendDate;
			}
			set
			{
				this.__SendDate = value.ToLocalTime();
				this.__SendDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string LanguageCode
		{
			get
			{
				return this.__LanguageCode;
			}
			set
			{
				this.__LanguageCode = value;
			}
		}

		/// <summary>
		/// Both timestamps start at local construction time, each from its own DateTime.Now read.
		/// No other header member gets a default, so the strings and Generator stay null and are
		/// omitted until set or read.
		/// </summary>
		public Header()
		{
			this.__CreationDate = DateTime.Now;
			this.__SendDate = DateTime.Now;
		}


    }

    /// <summary>
    /// Two string elements, each left out while null. A Generator object with both strings null
    /// still serializes as an empty Generator element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Generator")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable]
    public class Generator {

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "GeneratorProgram", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorProgram;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "GeneratorVersion", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GeneratorVersion;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string GeneratorProgram
		{
			get
			{
				return this.__GeneratorProgram;
			}
			set
			{
				this.__GeneratorProgram = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string GeneratorVersion
		{
			get
			{
				return this.__GeneratorVersion;
			}
			set
			{
				this.__GeneratorVersion = value;
			}
		}
    }

    /// <summary>
    /// Container element for the vehicle packages. Its list operations all go through the lazily
    /// created VehiclePackageCollection, so none of them meets a null list.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "VehiclePackages")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable]
    public class VehiclePackages {

        /// <summary>
        /// XmlElement on a collection field makes XmlSerializer write each item as its own
        /// VehiclePackage element directly inside VehiclePackages, with no extra wrapper. Reading
        /// collects repeated VehiclePackage elements back into this list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(VehiclePackage), ElementName = "VehiclePackage", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VehiclePackageCollection __VehiclePackageCollection;

        /// <summary>
        /// DispId -4 marks this member as the COM enumerator; C# foreach also finds it by name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.VehiclePackageCollection.GetEnumerator();
        }

        /// <summary>
        /// Returns the package that was passed in, not its index, so the call can be used inline.
        /// </summary>
        public VehiclePackage Add(VehiclePackage obj)
        {
            return this.VehiclePackageCollection.Add(obj);
        }

		/// <summary>
		/// Read-only here, so replacing an item goes through the collection's own indexer. An index
		/// outside 0..Count-1 throws ArgumentOutOfRangeException from ArrayList.
		/// </summary>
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
        /// Looks up the item at index, then removes it by value through ArrayList.Remove, which
        /// drops the first equal entry. With the same package stored at 0 and 3, Remove(3) takes
        /// out position 0. The looked-up package is returned either way.
        /// </summary>
        public VehiclePackage Remove(int index)
        {
            VehiclePackage obj = this.VehiclePackageCollection[index];
            this.VehiclePackageCollection.Remove(obj);
            return obj;
        }

        /// <summary>
        /// Goes through ArrayList.Remove(object), so any object is accepted. An object not in the
        /// list leaves it unchanged, and an equal entry is removed at its first occurrence.
        /// </summary>
        public void Remove(object obj)
        {
            ArrayList arr = this.VehiclePackageCollection;
            arr.Remove(obj);
        }

		/// <summary>
		/// XmlIgnore keeps the list from being serialized twice, since the field already carries
		/// it. The getter creates an empty list on first access, and assigning null is undone by
		/// the next read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public VehiclePackageCollection VehiclePackageCollection
        {
            get
            {
                if (this.__VehiclePackageCollection == null)
                {
                    this.__VehiclePackageCollection = new VehiclePackageCollection();
                }
                return this.__VehiclePackageCollection;
            }
            set
            {
                this.__VehiclePackageCollection = value;
            }
        }
    }
	/// <summary>
	/// Typed wrapper over ArrayList. Entries read through the typed indexer must be VehiclePackage
	/// instances, but the untyped ArrayList members stay reachable and accept anything. A foreign
	/// entry makes the typed indexer throw InvalidCastException.
	/// </summary>
	[Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class VehiclePackageCollection : ArrayList
    {
        /// <summary>
        /// base.Add returns the new index, which is dropped; the package itself is returned
        /// instead. ArrayList stores null as an ordinary entry.
        /// </summary>
        public VehiclePackage Add(VehiclePackage obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Creates, appends and returns an empty VehiclePackage for the caller to fill in place.
        /// </summary>
        public VehiclePackage Add()
        {
            return this.Add(new VehiclePackage());
        }

        public void Insert(int index, VehiclePackage obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(VehiclePackage obj)
        {
            base.Remove(obj);
        }

		/// <summary>
		/// Hides the object indexer of ArrayList with a cast on read, and the setter takes only
		/// VehiclePackage values. Positions outside 0..Count-1 throw ArgumentOutOfRangeException.
		/// </summary>
		public VehiclePackage this[int index]
        {
            get
            {
                return ((VehiclePackage)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
}
