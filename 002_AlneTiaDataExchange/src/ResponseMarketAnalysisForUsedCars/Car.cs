/*
 * Maps one used-car listing to XML for XmlSerializer. Car holds the listing's scalar data as
 * elements or attributes, and Power, Color, Mileage, Price, LinkObjectPicture and Address are
 * nested inside it as child elements. Each serialized value lives in a public double-underscore
 * field that carries the XML attribute. A same-named property marked XmlIgnore gives code access,
 * so the serializer reads and writes only the fields. Value-type members have a companion
 * ...Specified flag that XmlSerializer pairs with them by name to decide whether to emit them. The
 * getters for nested objects create an empty instance on first read.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.ResponseMarketAnalysisForUsedCars
{
	/// <summary>
	/// The Rating, Distance and lstno attributes sit on the Car element itself, and every other
	/// member becomes a child element.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Car")]
	[XmlRootAttribute()]
	public class Car
	{
		/// <summary>
		/// Written as the Rating attribute while __RatingSpecified is true. Because that flag
		/// starts true, an unset rating goes out as Rating="0" rather than being left out.
		/// </summary>
		[XmlAttributeAttribute("Rating", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  int __Rating;

		[XmlIgnore]
		public  int Rating 
		{
			get 
			{
				return this.__Rating;
			}
			set 
			{
				this.__Rating = value;
				// Every assignment sets the flag again. Code that wants the attribute omitted must
				// clear __RatingSpecified after its last set of Rating, not before.
				this.__RatingSpecified = true;
			}
		}

		[XmlAttributeAttribute("Distance", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  int __Distance;

		[XmlIgnore]
		public  int Distance 
		{
			get 
			{
				return this.__Distance;
			}
			set 
			{
				this.__Distance = value;
				// Same flag rule as Rating: any set of Distance turns its attribute back on.
				this.__DistanceSpecified = true;
			}
		}

		/// <summary>
		/// The constructor also sets this flag explicitly, so a new Car writes lstno="0" until a
		/// number is assigned.
		/// </summary>
		[XmlAttributeAttribute("lstno", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  int __lstno;

		[XmlIgnore]
		public  int lstno 
		{
			get 
			{
				return this.__lstno;
			}
			set 
			{
				this.__lstno = value;
				this.__lstnoSpecified = true;
			}
		}

		/// <summary>
		/// String elements like this one have no flag. With IsNullable=false a null value leaves
		/// the element out entirely, while an empty string still writes an empty Distributor
		/// element.
		/// </summary>
		[XmlElementAttribute("Distributor", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Distributor;

		[XmlIgnore]
		public  string Distributor 
		{
			get 
			{
				return this.__Distributor;
			}
			set 
			{
				this.__Distributor = value;
			}
		}

		[XmlElementAttribute("DealerType", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __DealerType;

		[XmlIgnore]
		public  string DealerType 
		{
			get 
			{
				return this.__DealerType;
			}
			set 
			{
				this.__DealerType = value;
			}
		}

		[XmlElementAttribute("Manufacturer", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Manufacturer;

		[XmlIgnore]
		public  string Manufacturer 
		{
			get 
			{
				return this.__Manufacturer;
			}
			set 
			{
				this.__Manufacturer = value;
			}
		}

		[XmlElementAttribute("Type", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Type;

		[XmlIgnore]
		public  string Type 
		{
			get 
			{
				return this.__Type;
			}
			set 
			{
				this.__Type = value;
			}
		}

		/// <summary>
		/// Nested element built from the Power type below, which has a Unit attribute and a decimal
		/// as its text.
		/// </summary>
		[XmlElementAttribute("Power", typeof(Power), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  Power __Power;

		[XmlIgnore]
		public  Power Power 
		{
			get 
			{ 
				// Reading the property fills a null field with a fresh Power. Even a read-only
				// access therefore makes a Power element appear on the next serialization, so test
				// __Power directly to see whether one was supplied.
				if (__Power == null) 
					__Power = new Power();
				return this.__Power;
			}
			set 
			{
				this.__Power = value;
			}
		}

		/// <summary>
		/// Decimal element with a flag, so 0 is written unless __CylinderCapacitySpecified is
		/// cleared.
		/// </summary>
		[XmlElementAttribute("CylinderCapacity", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  decimal __CylinderCapacity;

		[XmlIgnore]
		public  decimal CylinderCapacity 
		{
			get 
			{
				return this.__CylinderCapacity;
			}
			set 
			{
				this.__CylinderCapacity = value;
				this.__CylinderCapacitySpecified = true;
			}
		}

		[XmlElementAttribute("EngineType", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __EngineType;

		[XmlIgnore]
		public  string EngineType 
		{
			get 
			{
				return this.__EngineType;
			}
			set 
			{
				this.__EngineType = value;
			}
		}

		[XmlElementAttribute("Color", typeof(Color), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  Color __Color;

		[XmlIgnore]
		public  Color Color 
		{
			get 
			{ 
				if (__Color == null) 
					__Color = new Color();
				return this.__Color;
			}
			set 
			{
				this.__Color = value;
			}
		}

		/// <summary>
		/// Serialized as a dateTime element. The constructor seeds it with the current local time,
		/// so a Car never given a registration date still writes the moment it was created.
		/// </summary>
		[XmlElementAttribute("FirstRegistrationDate", DataType="dateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  DateTime __FirstRegistrationDate;

		[XmlIgnore]
		public  DateTime FirstRegistrationDate 
		{
			get 
			{
				return this.__FirstRegistrationDate;
			}
			set 
			{
				this.__FirstRegistrationDate = value;
				this.__FirstRegistrationDateSpecified = true;
			}
		}

		/// <summary>
		/// UTC view of the same field. The getter converts the stored value to UTC, and the setter
		/// converts its input to local time before storing. For example, on a machine at UTC+1,
		/// setting 10:00 UTC stores 11:00 local time, and reading this property gives 10:00 again.
		/// </summary>
		[XmlIgnore]
		public  System.DateTime FirstRegistrationDateUtc
		{
			get
			{
				return this.__FirstRegistrationDate.ToUniversalTime();
			}
			set
			{
				this.__FirstRegistrationDate = value.ToLocalTime();
				this.__FirstRegistrationDateSpecified = true;
			}
		}

		/// <summary>
		/// Nested element with the same shape as Power: a Unit attribute plus decimal text.
		/// </summary>
		[XmlElementAttribute("Mileage", typeof(Mileage), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  Mileage __Mileage;

		[XmlIgnore]
		public  Mileage Mileage 
		{
			get 
			{ 
				if (__Mileage == null) 
					__Mileage = new Mileage();
				return this.__Mileage;
			}
			set 
			{
				this.__Mileage = value;
			}
		}

		/// <summary>
		/// The door count is kept as text, so whatever string is assigned is written unchanged,
		/// with no numeric check here.
		/// </summary>
		[XmlElementAttribute("NumberOfDoors", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __NumberOfDoors;

		[XmlIgnore]
		public  string NumberOfDoors 
		{
			get 
			{
				return this.__NumberOfDoors;
			}
			set 
			{
				this.__NumberOfDoors = value;
			}
		}

		/// <summary>
		/// Boolean element written as true or false. With its flag defaulting true, a listing that
		/// never set it still writes false.
		/// </summary>
		[XmlElementAttribute("VatClaimable", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __VatClaimable;

		[XmlIgnore]
		public  bool VatClaimable 
		{
			get 
			{
				return this.__VatClaimable;
			}
			set 
			{
				this.__VatClaimable = value;
				this.__VatClaimableSpecified = true;
			}
		}

		/// <summary>
		/// Price carries a currencyCode attribute and keeps the amount itself as a string, so the
		/// caller decides how the number is formatted.
		/// </summary>
		[XmlElementAttribute("Price", typeof(Price), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  Price __Price;

		[XmlIgnore]
		public  Price Price 
		{
			get 
			{ 
				if (__Price == null) 
					__Price = new Price();
				return this.__Price;
			}
			set 
			{
				this.__Price = value;
			}
		}

		[XmlElementAttribute("PostCode", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __PostCode;

		[XmlIgnore]
		public  string PostCode 
		{
			get 
			{
				return this.__PostCode;
			}
			set 
			{
				this.__PostCode = value;
			}
		}

		[XmlElementAttribute("Equipment", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Equipment;

		[XmlIgnore]
		public  string Equipment 
		{
			get 
			{
				return this.__Equipment;
			}
			set 
			{
				this.__Equipment = value;
			}
		}

		/// <summary>
		/// Declared as anyURI for the XML type but held as a plain string; no URI parsing happens
		/// here.
		/// </summary>
		[XmlElementAttribute("LinkObjectData", DataType="anyURI", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __LinkObjectData;

		[XmlIgnore]
		public  string LinkObjectData 
		{
			get 
			{
				return this.__LinkObjectData;
			}
			set 
			{
				this.__LinkObjectData = value;
			}
		}

		/// <summary>
		/// Its getter also creates a default instance on first read, and that instance brings
		/// Format="JPG" with it.
		/// </summary>
		[XmlElementAttribute("LinkObjectPicture", typeof(LinkObjectPicture), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  LinkObjectPicture __LinkObjectPicture;

		[XmlIgnore]
		public  LinkObjectPicture LinkObjectPicture 
		{
			get 
			{ 
				if (__LinkObjectPicture == null) 
					__LinkObjectPicture = new LinkObjectPicture();
				return this.__LinkObjectPicture;
			}
			set 
			{
				this.__LinkObjectPicture = value;
			}
		}

		/// <summary>
		/// Reading Address creates an empty one, which then serializes as an empty Address element
		/// because all its strings are null.
		/// </summary>
		[XmlElementAttribute("Address", typeof(Address), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  Address __Address;

		[XmlIgnore]
		public  Address Address 
		{
			get 
			{ 
				if (__Address == null) 
					__Address = new Address();
				return this.__Address;
			}
			set 
			{
				this.__Address = value;
			}
		}

		/// <summary>
		/// This Format is a child element of Car and is separate from the Format attribute of
		/// LinkObjectPicture.
		/// </summary>
		[XmlElementAttribute("Format", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Format;

		[XmlIgnore]
		public  string Format 
		{
			get 
			{
				return this.__Format;
			}
			set 
			{
				this.__Format = value;
			}
		}

		/// <summary>
		/// Each flag pairs by name with the field that has the same name minus the Specified
		/// suffix. All start true, so every flagged value is written by default. After reading XML,
		/// a true flag does not show that the value was in the input, because a missing value
		/// leaves its initial true in place.
		/// </summary>
		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __RatingSpecified = true;

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __DistanceSpecified = true;

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __lstnoSpecified = true;

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __CylinderCapacitySpecified = true;

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __FirstRegistrationDateSpecified = true;

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __VatClaimableSpecified = true;

		/// <summary>
		/// XmlSerializer calls this parameterless constructor before filling fields, so the values
		/// set here are the defaults for anything missing from the input.
		/// </summary>
		public Car() 
		{
			// Assigned to the field directly, skipping the setter; the flag is already true from
			// its initializer.
			this.__FirstRegistrationDate = DateTime.Now;
			this.__lstnoSpecified = true;
		}

	}

	/// <summary>
	/// Quantity with a unit: the decimal becomes the element text and Unit an unqualified
	/// attribute, so a value of 85 with unit kW is written as a Power element with Unit="kW" and
	/// text 85.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Power")]
	[XmlRootAttribute()]
	public class Power
	{
		[XmlAttributeAttribute("Unit", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Unit;

		[XmlIgnore]
		public  string Unit 
		{
			get 
			{
				return this.__Unit;
			}
			set 
			{
				this.__Unit = value;
			}
		}

		[XmlTextAttribute(DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  decimal __Value;

		[XmlIgnore]
		public  decimal Value 
		{
			get 
			{
				return this.__Value;
			}
			set 
			{
				this.__Value = value;
				this.__ValueSpecified = true;
			}
		}

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __ValueSpecified = true;

		public Power() 
		{
			// Unit starts as an empty string rather than null, so a Power never given a unit is
			// still written with Unit="". Setting it to null drops the attribute.
			this.Unit = string.Empty;
		}

	
	}

	/// <summary>
	/// The colour name is the element text and metallic is an attribute. The constructor sets
	/// metallic through the property, so metallic="false" is written unless the flag is cleared.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Color")]
	[XmlRootAttribute()]
	public class Color
	{
		[XmlAttributeAttribute("metallic", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __metallic;

		[XmlIgnore]
		public  bool metallic 
		{
			get 
			{
				return this.__metallic;
			}
			set 
			{
				this.__metallic = value;
				this.__metallicSpecified = true;
			}
		}

		[XmlTextAttribute(DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Value;

		[XmlIgnore]
		public  string Value 
		{
			get 
			{
				return this.__Value;
			}
			set 
			{
				this.__Value = value;
			}
		}

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __metallicSpecified = true;

		public Color() 
		{
			this.metallic = false;
		}

	
	}

	/// <summary>
	/// Same layout and defaults as Power: decimal text plus a Unit attribute that starts empty.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Mileage")]
	[XmlRootAttribute()]
	public class Mileage
	{
		[XmlAttributeAttribute("Unit", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Unit;

		[XmlIgnore]
		public  string Unit 
		{
			get 
			{
				return this.__Unit;
			}
			set 
			{
				this.__Unit = value;
			}
		}

		[XmlTextAttribute(DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  decimal __Value;

		[XmlIgnore]
		public  decimal Value 
		{
			get 
			{
				return this.__Value;
			}
			set 
			{
				this.__Value = value;
				this.__ValueSpecified = true;
			}
		}

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __ValueSpecified = true;

		public Mileage() 
		{
			this.Unit = string.Empty;
		}

	
	}

	/// <summary>
	/// currencyCode starts empty, so it is written as an empty attribute until a code is assigned.
	/// The amount text starts null, in which case no text is written.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Price")]
	[XmlRootAttribute()]
	public class Price
	{
		[XmlAttributeAttribute("currencyCode", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __currencyCode;

		[XmlIgnore]
		public  string currencyCode 
		{
			get 
			{
				return this.__currencyCode;
			}
			set 
			{
				this.__currencyCode = value;
			}
		}

		[XmlTextAttribute(DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Value;

		[XmlIgnore]
		public  string Value 
		{
			get 
			{
				return this.__Value;
			}
			set 
			{
				this.__Value = value;
			}
		}

		public Price() 
		{
			this.currencyCode = string.Empty;
		}

	}

	/// <summary>
	/// Picture reference whose element text is typed anyURI, with the Embedded and Format
	/// attributes alongside it.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="LinkObjectPicture")]
	[XmlRootAttribute()]
	public class LinkObjectPicture
	{
		[XmlAttributeAttribute("Embedded", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __Embedded;

		[XmlIgnore]
		public  bool Embedded 
		{
			get 
			{
				return this.__Embedded;
			}
			set 
			{
				this.__Embedded = value;
				this.__EmbeddedSpecified = true;
			}
		}

		[XmlAttributeAttribute("Format", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Format;

		[XmlIgnore]
		public  string Format 
		{
			get 
			{
				return this.__Format;
			}
			set 
			{
				this.__Format = value;
			}
		}

		[XmlTextAttribute(DataType="anyURI")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Value;

		[XmlIgnore]
		public  string Value 
		{
			get 
			{
				return this.__Value;
			}
			set 
			{
				this.__Value = value;
			}
		}

		[XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  bool __EmbeddedSpecified = true;

		/// <summary>
		/// Every new instance, including one made by Car's lazy getter, starts with
		/// Embedded="false" and Format="JPG", and the Embedded flag is set.
		/// </summary>
		public LinkObjectPicture() 
		{
			this.Embedded = false;
			this.Format = "JPG";
		}

	}

	/// <summary>
	/// Flat set of string elements. Each is omitted when null, and this type has no flags or
	/// defaults.
	/// </summary>
	[SerializableAttribute()]
	[XmlTypeAttribute(TypeName="Address")]
	[XmlRootAttribute()]
	public class Address
	{
		[XmlElementAttribute("Name", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Name;

		[XmlIgnore]
		public  string Name 
		{
			get 
			{
				return this.__Name;
			}
			set 
			{
				this.__Name = value;
			}
		}

		[XmlElementAttribute("Street", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Street;

		[XmlIgnore]
		public  string Street 
		{
			get 
			{
				return this.__Street;
			}
			set 
			{
				this.__Street = value;
			}
		}

		[XmlElementAttribute("Country", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Country;

		[XmlIgnore]
		public  string Country 
		{
			get 
			{
				return this.__Country;
			}
			set 
			{
				this.__Country = value;
			}
		}

		[XmlElementAttribute("Postcode", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Postcode;

		[XmlIgnore]
		public  string Postcode 
		{
			get 
			{
				return this.__Postcode;
			}
			set 
			{
				this.__Postcode = value;
			}
		}

		[XmlElementAttribute("City", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __City;

		[XmlIgnore]
		public  string City 
		{
			get 
			{
				return this.__City;
			}
			set 
			{
				this.__City = value;
			}
		}

		[XmlElementAttribute("Telephone", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Telephone;

		[XmlIgnore]
		public  string Telephone 
		{
			get 
			{
				return this.__Telephone;
			}
			set 
			{
				this.__Telephone = value;
			}
		}

		[XmlElementAttribute("Fax", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __Fax;

		[XmlIgnore]
		public  string Fax 
		{
			get 
			{
				return this.__Fax;
			}
			set 
			{
				this.__Fax = value;
			}
		}

		[XmlElementAttribute("EmailAddress", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  string __EmailAddress;

		[XmlIgnore]
		public  string EmailAddress 
		{
			get 
			{
				return this.__EmailAddress;
			}
			set 
			{
				this.__EmailAddress = value;
			}
		}

	}
}
