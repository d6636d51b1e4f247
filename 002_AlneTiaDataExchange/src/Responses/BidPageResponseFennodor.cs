/*
 * Models an XML bid-page response for XmlSerializer: a root element with a Header (user and
 * transaction IDs, generator info, a status with its error list, creation and send times) and a
 * list of vehicle packages, each with IDs, a binding end date, a salvage value and bids. Every
 * non-collection class pairs public double-underscore fields, which carry the XML mapping, with
 * XmlIgnore properties that code uses. Getters of reference-typed members create an empty child on
 * first read, so merely reading one adds that element to the next serialized output. Dates and the
 * salvage value are written only once their Specified flag is set, which the property setters do.
 * Repeated elements live in typed ArrayList subclasses.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

namespace AlneTia.Data.Exchange.Responses
{
    /// <summary>
    /// The root element name comes from this attribute rather than the class name, so renaming the
    /// class leaves the XML shape unchanged.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName = "ResponseBidPageForfennodor", IsNullable = false)]
    [global::System.Serializable]
    public class BidPageResponseFennodor
    {
        /// <summary>
        /// Public because XmlSerializer only maps public members; this field, not the Header
        /// property, is what gets read and written. With IsNullable = false a null value is left
        /// out of the output instead of being written as a nil element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = XmlSchemaForm.Qualified, ElementName = "Header", Type = typeof(BidPageResponseHeader), IsNullable = false)]
        public BidPageResponseHeader __Header;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = XmlSchemaForm.Qualified, ElementName = "VehiclePackages", Type = typeof(BidPageResponseVehiclePackages), IsNullable = false)]
        public BidPageResponseVehiclePackages __VehiclePackages;

        [XmlIgnore]
        public BidPageResponseHeader Header
        {
            get
            {
                // Creating the child on read lets callers chain Header.Status.Code without null
                // checks, but it also makes a previously null header appear as an element when the
                // object is serialized afterwards.
                if ((__Header == null))
                    __Header = new BidPageResponseHeader();
                return __Header;
            }
            set
            {
                __Header = value;
            }
        }

        [XmlIgnore]
        public BidPageResponseVehiclePackages VehiclePackages
        {
            get
            {
                // Same lazy creation as Header: after any read, serialization writes a
                // VehiclePackages element even if it holds no packages.
                if ((__VehiclePackages == null))
                    __VehiclePackages = new BidPageResponseVehiclePackages();
                return __VehiclePackages;
            }
            set
            {
                __VehiclePackages = value;
            }
        }
    }

    /// <summary>
    /// TypeName names the schema type only; the element name used in the document comes from the
    /// ElementName on the referring field.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "BidPageResponseHeader")]
    [global::System.Serializable]
    public class BidPageResponseHeader
    {
        /// <summary>
        /// String elements without a Specified flag: null leaves the element out, while an empty
        /// string writes an empty element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "UserID", DataType = "string", IsNullable = false)]
        public string __UserID;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "TransactionsID", DataType = "string", IsNullable = false)]
        public string __TransactionsID;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Generator", Type = typeof(BidPageResponseGenerator), IsNullable = false)]
        public BidPageResponseGenerator __Generator;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Status", Type = typeof(BidPageResponseStatus), IsNullable = false)]
        public BidPageResponseStatus __Status;

        /// <summary>
        /// Written only while __CreationDateSpecified is true, following XmlSerializer's convention
        /// of pairing a member with a bool member named after it plus Specified.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "CreationDate", DataType = "dateTime", IsNullable = false)]
        public System.DateTime __CreationDate;

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; on deserialization XmlSerializer sets it
        /// to true when the CreationDate element is present.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreationDateSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "SendDate", DataType = "dateTime", IsNullable = false)]
        public System.DateTime __SendDate;

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SendDateSpecified;

        /// <summary>
        /// Both dates start at the local construction time, but neither Specified flag is set here,
        /// so a fresh header serializes with no CreationDate or SendDate while the getters still
        /// return that time.
        /// </summary>
        public BidPageResponseHeader()
        {
            __CreationDate = System.DateTime.Now;
            __SendDate = System.DateTime.Now;
        }

        [XmlIgnore]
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

        [XmlIgnore]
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

        [XmlIgnore]
        public BidPageResponseGenerator Generator
        {
            get
            {
                // Lazily created like the root's children, so reading Generator or Status makes
                // that element appear in the output.
                if ((this.__Generator == null))
                    this.__Generator = new BidPageResponseGenerator();
                return this.__Generator;
            }
            set
            {
                this.__Generator = value;
            }
        }

        [XmlIgnore]
        public BidPageResponseStatus Status
        {
            get
            {
                if ((this.__Status == null))
                    this.__Status = new BidPageResponseStatus();
                return this.__Status;
            }
            set
            {
                this.__Status = value;
            }
        }

        [XmlIgnore]
        public System.DateTime CreationDate
        {
            get
            {
                return this.__CreationDate;
            }
            set
            {
                this.__CreationDate = value;
                // Any assignment through the property, even of the value already stored, turns the
                // flag on so the date is written.
                this.__CreationDateSpecified = true;
            }
        }

        /// <summary>
        /// Converts on every access rather than storing a second value; the field holds local time.
        /// Example: on a machine at UTC+01:00, a stored 11:00 reads back here as 10:00.
        /// </summary>
        [XmlIgnore]
        public System.DateTime CreationDateUtc
        {
            get
            {
                return this.__CreationDate.ToUniversalTime();
            }
            set
            {
                // ToLocalTime leaves a value of Kind Local unchanged and treats Unspecified as
                // UTC, so an unspecified 10:00 is stored as 11:00 on a UTC+01:00 machine.
                this.__CreationDate = value.ToLocalTime();
                this.__CreationDateSpecified = true;
            }
        }

        [XmlIgnore]
        public System.DateTime SendDate
        {
            get
            {
                return this.__SendDate;
            }
            set
            {
                this.__SendDate = value;
                // Same flag handling as CreationDate: only assignments through SendDate or
                // SendDateUtc cause the element to be written.
                this.__SendDateSpecified = true;
            }
        }

        [XmlIgnore]
        public System.DateTime SendDateUtc
        {
            get
            {
                return this.__SendDate.ToUniversalTime();
            }
            set
            {
                this.__SendDate = value.ToLocalTime();
                this.__SendDateSpecified = true;
            }
        }
    }

    /// <summary>
    /// Two plain string elements; null values are omitted, so an untouched generator serializes as
    /// an empty Generator element.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "BidPageResponseGenerator")]
    [global::System.Serializable]
    public class BidPageResponseGenerator
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "GeneratorProgram", DataType = "string", IsNullable = false)]
        public string __GeneratorProgram;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "GeneratorVersion", DataType = "string", IsNullable = false)]
        public string __GeneratorVersion;

        [XmlIgnore]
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

        [XmlIgnore]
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
    /// Text and Code are unqualified XML attributes on the Status element, whereas Errors is a
    /// qualified child element.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "Status")]
    [global::System.Serializable]
    public class BidPageResponseStatus
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "Text", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string __Text;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "Code", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string __Code;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Errors", Type = typeof(BidPageResponseErrors), IsNullable = false)]
        public BidPageResponseErrors __Errors;

        [XmlIgnore]
        public string Text
        {
            get
            {
                return this.__Text;
            }
            set
            {
                this.__Text = value;
            }
        }

        [XmlIgnore]
        public string Code
        {
            get
            {
                return this.__Code;
            }
            set
            {
                this.__Code = value;
            }
        }

        [XmlIgnore]
        public BidPageResponseErrors Errors
        {
            get
            {
                // Even checking Errors.Count goes through this getter and creates an Errors
                // element for the next serialization.
                if ((this.__Errors == null))
                    this.__Errors = new BidPageResponseErrors();
                return this.__Errors;
            }
            set
            {
                this.__Errors = value;
            }
        }
    }

    /// <summary>
    /// A plain class rather than a collection type, so XmlSerializer maps it as an element whose
    /// only content is the repeated Error children; the list members below forward to
    /// ErrorCollection, which is created on first use.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "Errors")]
    [global::System.Serializable]
    public class BidPageResponseErrors
    {
        /// <summary>
        /// Mapped with XmlElement instead of XmlArray, so each item is written as its own Error
        /// element directly inside Errors with no extra wrapper; Type fixes the item type expected
        /// when reading.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Error", Type = typeof(BidPageResponseError), IsNullable = false)]
        public BidPageResponseErrorCollection __ErrorCollection;

        /// <summary>
        /// DispId -4 marks this as the COM enumerator member; the public GetEnumerator method also
        /// lets foreach walk the errors, with items typed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.ErrorCollection.GetEnumerator();
        }

        /// <summary>
        /// Returns the same instance that was passed in, so the call can be chained to set Text.
        /// </summary>
        public BidPageResponseError Add(BidPageResponseError obj)
        {
            return this.ErrorCollection.Add(obj);
        }

        /// <summary>
        /// Read-only here; an index outside 0 to Count-1 throws ArgumentOutOfRangeException from
        /// the underlying ArrayList.
        /// </summary>
        [XmlIgnore]
        public BidPageResponseError this[int index]
        {
            get
            {
                return this.ErrorCollection[index];
            }
        }

        [XmlIgnore]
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
        /// Looks up the item at index, removes it by value through the collection and returns it;
        /// an out-of-range index throws before anything is removed.
        /// </summary>
        public BidPageResponseError Remove(int index)
        {
            BidPageResponseError obj = this.ErrorCollection[index];
            this.ErrorCollection.Remove(obj);
            return obj;
        }

        /// <summary>
        /// The cast binds the call to ArrayList.Remove(object), so any object can be passed; one
        /// not in the list leaves it unchanged.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.ErrorCollection)).Remove(obj);
        }

        [XmlIgnore]
        public BidPageResponseErrorCollection ErrorCollection
        {
            get
            {
                if ((this.__ErrorCollection == null))
                    this.__ErrorCollection = new BidPageResponseErrorCollection();
                return this.__ErrorCollection;
            }
            set
            {
                this.__ErrorCollection = value;
            }
        }
    }

    /// <summary>
    /// Typed front over ArrayList: the new members return and accept BidPageResponseError, but the
    /// base ArrayList API stays reachable through an ArrayList reference and accepts any object.
    /// </summary>
    [global::System.Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class BidPageResponseErrorCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Hides ArrayList.Add, which returns the new index, and returns the added item instead.
        /// </summary>
        public new BidPageResponseError Add(BidPageResponseError obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a fresh blank error and returns it so the caller can fill it in place.
        /// </summary>
        public new BidPageResponseError Add()
        {
            return this.Add(new BidPageResponseError());
        }

        public new void Insert(int index, BidPageResponseError obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// An overload, not a hiding member: Remove calls with an argument of another type still
        /// resolve to ArrayList.Remove(object).
        /// </summary>
        public void Remove(BidPageResponseError obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// The cast assumes every element is a BidPageResponseError; an element of another type,
        /// added through the base ArrayList API, makes the getter throw InvalidCastException.
        /// </summary>
        public new BidPageResponseError this[int index]
        {
            get
            {
                return ((BidPageResponseError)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// A single Text attribute; an Error element without that attribute deserializes to a null
    /// Text.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "Error")]
    [global::System.Serializable]
    public class BidPageResponseError
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "Text", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string __Text;

        [XmlIgnore]
        public string Text
        {
            get
            {
                return this.__Text;
            }
            set
            {
                this.__Text = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape as BidPageResponseErrors, here for VehiclePackage elements written
    /// directly inside VehiclePackages.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "VehiclePackages")]
    [global::System.Serializable]
    public class BidPageResponseVehiclePackages
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "VehiclePackage", Type = typeof(BidPageResponseVehiclePackage), IsNullable = false)]
        public BidPageResponseVehiclePackageCollection __VehiclePackageCollection;

        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.VehiclePackageCollection.GetEnumerator();
        }

        public BidPageResponseVehiclePackage Add(BidPageResponseVehiclePackage obj)
        {
            return this.VehiclePackageCollection.Add(obj);
        }

        [XmlIgnore]
        public BidPageResponseVehiclePackage this[int index]
        {
            get
            {
                return this.VehiclePackageCollection[index];
            }
        }

        [XmlIgnore]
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
        /// Same lookup-then-remove-by-value sequence as the error list; the removed package is
        /// returned to the caller.
        /// </summary>
        public BidPageResponseVehiclePackage Remove(int index)
        {
            BidPageResponseVehiclePackage obj = this.VehiclePackageCollection[index];
            this.VehiclePackageCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.VehiclePackageCollection)).Remove(obj);
        }

        [XmlIgnore]
        public BidPageResponseVehiclePackageCollection VehiclePackageCollection
        {
            get
            {
                if ((this.__VehiclePackageCollection == null))
                    this.__VehiclePackageCollection = new BidPageResponseVehiclePackageCollection();
                return this.__VehiclePackageCollection;
            }
            set
            {
                this.__VehiclePackageCollection = value;
            }
        }
    }

    /// <summary>
    /// Same typed ArrayList front as the error collection, for vehicle packages.
    /// </summary>
    [global::System.Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class BidPageResponseVehiclePackageCollection : System.Collections.ArrayList
    {
        public new BidPageResponseVehiclePackage Add(BidPageResponseVehiclePackage obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new package whose BidBindingEndDate starts at the current local time with its
        /// flag off.
        /// </summary>
        public new BidPageResponseVehiclePackage Add()
        {
            return this.Add(new BidPageResponseVehiclePackage());
        }

        public new void Insert(int index, BidPageResponseVehiclePackage obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(BidPageResponseVehiclePackage obj)
        {
            base.Remove(obj);
        }

        public new BidPageResponseVehiclePackage this[int index]
        {
            get
            {
                return ((BidPageResponseVehiclePackage)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// One package entry: three string IDs, an optional binding end date and salvage value, and a
    /// lazily created Bids child.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "VehiclePackage")]
    [global::System.Serializable]
    public class BidPageResponseVehiclePackage
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "PackageID", DataType = "string", IsNullable = false)]
        public string __PackageID;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "LocalPackageID", DataType = "string", IsNullable = false)]
        public string __LocalPackageID;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "FileNumber", DataType = "string", IsNullable = false)]
        public string __FileNumber;

        /// <summary>
        /// Written only while __BidBindingEndDateSpecified is true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "BidBindingEndDate", DataType = "dateTime", IsNullable = false)]
        public System.DateTime __BidBindingEndDate;

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BidBindingEndDateSpecified;

        /// <summary>
        /// An int cannot be null, so without the flag a value of 0 could not be told apart from a
        /// value never set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = XmlSchemaForm.Qualified, ElementName = "SalvageValue", Type = typeof(int), DataType = "int", IsNullable = false)]
        public int __SalvageValue;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Bids", Type = typeof(BidPageResponseBids), IsNullable = false)]
        public BidPageResponseBids __Bids;

        /// <summary>
        /// Starts at construction time with the flag off, so an untouched package leaves
        /// BidBindingEndDate out of the output.
        /// </summary>
        public BidPageResponseVehiclePackage()
        {
            __BidBindingEndDate = System.DateTime.Now;
        }

        [XmlIgnore]
        public string PackageID
        {
            get
            {
                return this.__PackageID;
            }
            set
            {
                this.__PackageID = value;
            }
        }

        [XmlIgnore]
        public string LocalPackageID
        {
            get
            {
                return this.__LocalPackageID;
            }
            set
            {
                this.__LocalPackageID = value;
            }
        }

        [XmlIgnore]
        public string FileNumber
        {
            get
            {
                return this.__FileNumber;
            }
            set
            {
                this.__FileNumber = value;
            }
        }

        [XmlIgnore]
        public System.DateTime BidBindingEndDate
        {
            get
            {
                return this.__BidBindingEndDate;
            }
            set
            {
                this.__BidBindingEndDate = value;
                this.__BidBindingEndDateSpecified = true;
            }
        }

        [XmlIgnore]
        public System.DateTime BidBindingEndDateUtc
        {
            get
            {
                return this.__BidBindingEndDate.ToUniversalTime();
            }
            set
            {
                // Stores local time; the Kind of the incoming value decides the conversion, as in
                // CreationDateUtc.
                this.__BidBindingEndDate = value.ToLocalTime();
                this.__BidBindingEndDateSpecified = true;
            }
        }

        /// <summary>
        /// XmlSerializer uses __SalvageValueSpecified to decide whether SalvageValue is written.
        /// SalvageValueSpecified shares it and, unlike the other Specified flags, also travels in the
        /// XML as its own element.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SalvageValueSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = XmlSchemaForm.Qualified, ElementName = "SalvageValueSpecified", Type = typeof(bool), DataType = "boolean", IsNullable = false)]
        public bool SalvageValueSpecified
        {
            get
            {
                return this.__SalvageValueSpecified;
            }
            // Setting this to false keeps SalvageValue out of the output even after a value was
            // assigned; when reading, the incoming SalvageValueSpecified element also lands here.
            set
            {
                this.__SalvageValueSpecified = value;
            }
        }

        [XmlIgnore]
        public int SalvageValue
        {
            get
            {
                return this.__SalvageValue;
            }
            set
            {
                this.__SalvageValue = value;
                // Goes through the property so the flag is set; assigning 0 therefore still writes
                // a SalvageValue of 0.
                this.SalvageValueSpecified = true;
            }
        }

        [XmlIgnore]
        public BidPageResponseBids Bids
        {
            get
            {
                // Reading Bids creates an empty Bids element, which then carries a QuantityOfBids
                // of 0 on output.
                if ((this.__Bids == null))
                    this.__Bids = new BidPageResponseBids();
                return this.__Bids;
            }
            set
            {
                this.__Bids = value;
            }
        }
    }

    /// <summary>
    /// Bid summary for one package; BidsDocument and MaxBidValue are lazily created like the other
    /// children, and each Bid is written directly inside this element.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "Bids")]
    [global::System.Serializable]
    public class BidPageResponseBids
    {
        /// <summary>
        /// Has no Specified flag, so it is always written, 0 by default; it is a separate value
        /// that nothing here keeps in step with BidCollection.Count.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = XmlSchemaForm.Qualified, ElementName = "QuantityOfBids", Type = typeof(int), DataType = "int", IsNullable = false)]
        public int __QuantityOfBids;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "BidsDocument", Type = typeof(BidPageResponseBidsDocument), IsNullable = false)]
        public BidPageResponseBidsDocument __BidsDocument;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "MaxBidValue", Type = typeof(BidPageResponseMaxBidValue), IsNullable = false)]
        public BidPageResponseMaxBidValue __MaxBidValue;

        /// <summary>
        /// Each item becomes its own Bid element, with no wrapper element around the list.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Bid", Type = typeof(BidPageResponseBid), IsNullable = false)]
        public BidPageResponseBidCollection __BidCollection;

        [XmlIgnore]
        public int QuantityOfBids
        {
            get
            {
                return this.__QuantityOfBids;
            }
            set
            {
                this.__QuantityOfBids = value;
            }
        }

        [XmlIgnore]
        public BidPageResponseBidsDocument BidsDocument
        {
            get
            {
                if ((this.__BidsDocument == null))
                    this.__BidsDocument = new BidPageResponseBidsDocument();
                return this.__BidsDocument;
            }
            set
            {
                this.__BidsDocument = value;
            }
        }

        [XmlIgnore]
        public BidPageResponseMaxBidValue MaxBidValue
        {
            get
            {
                if ((this.__MaxBidValue == null))
                    this.__MaxBidValue = new BidPageResponseMaxBidValue();
                return this.__MaxBidValue;
            }
            set
            {
                this.__MaxBidValue = value;
            }
        }

        [XmlIgnore]
        public BidPageResponseBidCollection BidCollection
        {
            get
            {
                if ((this.__BidCollection == null))
                    this.__BidCollection = new BidPageResponseBidCollection();
                return this.__BidCollection;
            }
            set
            {
                this.__BidCollection = value;
            }
        }
    }

    /// <summary>
    /// Typed ArrayList front for bids, with the same Add, Insert, Remove and indexer behaviour as
    /// the error and package collections.
    /// </summary>
    [global::System.Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class BidPageResponseBidCollection : System.Collections.ArrayList
    {
        public new BidPageResponseBid Add(BidPageResponseBid obj)
        {
            base.Add(obj);
            return obj;
        }

        public new BidPageResponseBid Add()
        {
            return this.Add(new BidPageResponseBid());
        }

        public new void Insert(int index, BidPageResponseBid obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(BidPageResponseBid obj)
        {
            base.Remove(obj);
        }

        public new BidPageResponseBid this[int index]
        {
            get
            {
                return ((BidPageResponseBid)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
}
