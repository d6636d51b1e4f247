/*
 * Defines plain data classes that XmlSerializer maps to and from XML, one class per vehicle
 * criterion such as power, mileage, colour or price. Each class keeps its data in public
 * double-underscore fields that carry the XML mapping attributes. Matching properties are marked
 * XmlIgnore and only read and write those fields, so each value appears in the XML once. All
 * values are strings except Color's Metallic flag and ManufacturerDate's DeviationMonth, so
 * nothing here parses numbers or checks ranges. Constructors only preset defaults: string members
 * left null are omitted on serialization, while preset empty strings still produce an attribute
 * with an empty value.
 */
namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Platform")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class Platform
	{
		/// <summary>
		/// Rank is written as an unqualified attribute, and the element's text content comes from
		/// __Value. A null Rank leaves the attribute out, and a null __Value leaves the element
		/// empty.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Rank;
		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		/// <summary>
		/// XmlIgnore stops the serializer from emitting this property a second time next to its
		/// backing field. The property adds no checks, so whatever is assigned is written as is.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Rank
		{
			get { return __Rank; }
			set { __Rank = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
		{
			get { return __Value; }
			set { __Value = value; }
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Power")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class Power
	{
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Unit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Unit;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Rank;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Deviation", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Deviation;
		/// <summary>
		/// fromPower and toPower become child elements rather than attributes, qualified with the
		/// containing element's namespace. Because IsNullable is false, a null value omits the
		/// element instead of writing an xsi:nil element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "fromPower", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __fromPower;
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "toPower", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __toPower;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Unit
		{
			get { return __Unit; }
			set { __Unit = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Rank
		{
			get { return __Rank; }
			set { __Rank = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Deviation
		{
			get { return __Deviation; }
			set { __Deviation = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string fromPower
		{
			get { return __fromPower; }
			set { __fromPower = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string toPower
		{
			get { return __toPower; }
			set { __toPower = value; }
		}

		/// <summary>
		/// Unit is preset to an empty string, so a Unit attribute is emitted even if the caller
		/// never sets it. Deviation starts as the text "10", while Rank, fromPower and toPower stay
		/// null and are omitted. For example, setting only fromPower to "100" yields the attributes
		/// Unit="" and Deviation="10" plus one fromPower element holding 100.
		/// </summary>
		public Power()
		{
			Unit = System.String.Empty;
			Deviation = "10";
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CylinderCapacity")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class CylinderCapacity
	{
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Unit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Unit;
		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Unit
		{
			get { return __Unit; }
			set { __Unit = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
		{
			get { return __Value; }
			set { __Value = value; }
		}

		/// <summary>
		/// The empty Unit default means a new instance writes a Unit attribute, while Value stays
		/// null and produces no text content.
		/// </summary>
		public CylinderCapacity()
		{
			Unit = System.String.Empty;
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "EngineType")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class EngineType
	{
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Rank;
		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Rank
		{
			get { return __Rank; }
			set { __Rank = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
		{
			get { return __Value; }
			set { __Value = value; }
		}

		/// <summary>
		/// Unlike Platform and Variante, Rank starts as an empty string here. A serialized
		/// EngineType therefore carries Rank="" unless a caller assigns a value or null.
		/// </summary>
		public EngineType()
		{
			Rank = System.String.Empty;
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Variante")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class Variante
	{
		/// <summary>
		/// There is no constructor, so Rank and Value start null. A fresh Variante serializes with
		/// neither the Rank attribute nor text content.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Rank;
		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Rank
		{
			get { return __Rank; }
			set { __Rank = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
		{
			get { return __Value; }
			set { __Value = value; }
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Color")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class Color
	{
		/// <summary>
		/// Metallic is written in xs:boolean form, as true or false, and only while
		/// __MetallicSpecified is true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Metallic", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __Metallic;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Rank;
		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Metallic
		{
			get { return __Metallic; }
			// Every assignment also raises __MetallicSpecified, so once a caller sets the flag the
			// attribute is written even if the specified flag had been cleared before.
			set
			{
				__Metallic = value;
				__MetallicSpecified = true;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Rank
		{
			get { return __Rank; }
			set { __Rank = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
		{
			get { return __Value; }
			set { __Value = value; }
		}

		/// <summary>
		/// XmlSerializer treats a member named like another member plus Specified as that member's
		/// presence switch. While this is true the Metallic attribute is written, and when false it
		/// is left out. It starts true, and the constructor sets it again through the Metallic
		/// setter, so a new Color writes Metallic="false" unless a caller clears this flag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __MetallicSpecified = true;

		public Color()
		{
			Metallic = false;
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "ManufacturerDate")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class ManufacturerDate
	{
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Rank;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Deviation", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Deviation;
		/// <summary>
		/// DeviationMonth is an int with no DataType or Form given, so it is written as a plain
		/// integer attribute. As a value type without a Specified partner, it is emitted on every
		/// serialization.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "DeviationMonth")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __DeviationMonth;
		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Rank
		{
			get { return __Rank; }
			set { __Rank = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Deviation
		{
			get { return __Deviation; }
			set { __Deviation = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int DeviationMonth
		{
			get { return __DeviationMonth; }
			set { __DeviationMonth = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
		{
			get { return __Value; }
			set { __Value = value; }
		}

		/// <summary>
		/// Rank and Value stay null, so a new instance writes only Deviation="1" and
		/// DeviationMonth="6".
		/// </summary>
		public ManufacturerDate()
		{
			Deviation = "1";
			DeviationMonth = 6;
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Mileage")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class Mileage
	{
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Unit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Unit;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Rank;
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Deviation", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Deviation;
		/// <summary>
		/// The element names are spelled fromMilage and toMilage and must match the XML exactly,
		/// since the serializer compares names literally. The properties below use the same
		/// spelling.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "fromMilage", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __fromMilage;
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "toMilage", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __toMilage;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Unit
		{
			get { return __Unit; }
			set { __Unit = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Rank
		{
			get { return __Rank; }
			set { __Rank = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Deviation
		{
			get { return __Deviation; }
			set { __Deviation = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string fromMilage
		{
			get { return __fromMilage; }
			set { __fromMilage = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string toMilage
		{
			get { return __toMilage; }
			set { __toMilage = value; }
		}

		/// <summary>
		/// Unit starts empty and Deviation as the text "15000". The from and to elements stay null
		/// and are omitted until set.
		/// </summary>
		public Mileage()
		{
			Unit = System.String.Empty;
			Deviation = "15000";
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "VehiclePrice")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class VehiclePrice
	{
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Currency", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Currency;
		/// <summary>
		/// Both price bounds are child elements. Their properties below are named FromPrice and
		/// ToPrice, which differ in case from the element names. This only affects C# callers,
		/// because XmlIgnore hides the properties from the serializer.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "fromPrice", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __fromPrice;
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "toPrice", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __toPrice;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Currency
		{
			get { return __Currency; }
			set { __Currency = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string FromPrice
		{
			get { return __fromPrice; }
			set { __fromPrice = value; }
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ToPrice
		{
			get { return __toPrice; }
			set { __toPrice = value; }
		}

		/// <summary>
		/// Currency defaults to EUR and both bounds to the text "0". Unlike Power and Mileage, a
		/// new VehiclePrice therefore writes fromPrice and toPrice elements from the start.
		/// Assigning null to a bound drops its element.
		/// </summary>
		public VehiclePrice()
		{
			Currency = "EUR";
			FromPrice = "0";
			ToPrice = "0";
		}
	};

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Equipment")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public partial class Equipment_OLD
	{
		/// <summary>
		/// The class is named Equipment_OLD, but XmlType maps it to the XML type name Equipment. It
		/// holds only text content with no attributes, and Value stays null until set.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
		{
			get { return __Value; }
			set { __Value = value; }
		}
	}

}
