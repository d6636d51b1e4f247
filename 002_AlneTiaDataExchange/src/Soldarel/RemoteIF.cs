/*
 * Defines XML-serializable types for a Gebote root. The root holds an evaluation date, a
 * Gebotsauswertung text element, repeated Gebot elements and a trailing GebotsNachsatz text. Each
 * Gebot carries a participant id, an Adresse with repeated NAME lines, two dates, Wert, Freigabe
 * and Storno children, and further text. Every class keeps its data in public double-underscore
 * fields that carry the XmlSerializer markings, while XmlIgnore properties wrap those fields for
 * code. Value-typed members pair with bool Specified fields that the setters raise, and
 * reference-typed children are created lazily by their getters.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Soldarel
{
	/// <summary>
	/// All elements are namespace-qualified. IsNullable false means a null field is left out of the
	/// XML rather than written as a nil element.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "Adresse")]
	public class Adresse
	{

		/// <summary>
		/// Marked with Type NAME, so each collection item is written as its own NAME element
		/// directly inside Adresse, with no wrapping element. On reading, XmlSerializer adds one
		/// NAME per element found.
		/// </summary>
		[XmlElement(Type = typeof(NAME), ElementName = "NAME", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public NAMECollection __NAMECollection;

		[XmlElement(ElementName = "Strasse", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Strasse;

		[XmlElement(ElementName = "Land", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Land;

		[XmlElement(ElementName = "Plz", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Plz;

		[XmlElement(ElementName = "Ort", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Ort;

		[XmlElement(ElementName = "Telefon", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Telefon;

		[XmlElement(ElementName = "Fax", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Fax;

		[XmlElement(ElementName = "EMail", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __EMail;

		[XmlElement(ElementName = "Ansprechpartner", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Ansprechpartner;

		[XmlElement(ElementName = "Abteilung", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Abteilung;

		/// <summary>
		/// Creates an empty collection on first read, so callers can add lines without a null
		/// check. An empty collection produces no NAME elements, so this lazy creation does not
		/// change the output.
		/// </summary>
		[XmlIgnore]
		public NAMECollection NAMECollection
		{
			get
			{
				if (__NAMECollection == null)
				{
					__NAMECollection = new NAMECollection();
				}
				return __NAMECollection;
			}
			set
			{
				__NAMECollection = value;
			}
		}

		/// <summary>
		/// This property and the other plain ones pass the serialized field through unchanged.
		/// Assigning null removes the element from the next serialization.
		/// </summary>
		[XmlIgnore]
		public string Strasse
		{
			get
			{
				return __Strasse;
			}
			set
			{
				__Strasse = value;
			}
		}

		[XmlIgnore]
		public string Land
		{
			get
			{
				return __Land;
			}
			set
			{
				__Land = value;
			}
		}

		[XmlIgnore]
		public string Plz
		{
			get
			{
				return __Plz;
			}
			set
			{
				__Plz = value;
			}
		}

		[XmlIgnore]
		public string Ort
		{
			get
			{
				return __Ort;
			}
			set
			{
				__Ort = value;
			}
		}

		[XmlIgnore]
		public string Telefon
		{
			get
			{
				return __Telefon;
			}
			set
			{
				__Telefon = value;
			}
		}

		[XmlIgnore]
		public string Fax
		{
			get
			{
				return __Fax;
			}
			set
			{
				__Fax = value;
			}
		}

		[XmlIgnore]
		public string EMail
		{
			get
			{
				return __EMail;
			}
			set
			{
				__EMail = value;
			}
		}

		[XmlIgnore]
		public string Ansprechpartner
		{
			get
			{
				return __Ansprechpartner;
			}
			set
			{
				__Ansprechpartner = value;
			}
		}

		[XmlIgnore]
		public string Abteilung
		{
			get
			{
				return __Abteilung;
			}
			set
			{
				__Abteilung = value;
			}
		}
	}

	/// <summary>
	/// Text-only element whose content is __Value. XSIType becomes an unqualified attribute
	/// literally named XSIType, separate from the standard xsi:type attribute.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "Dienstleistungsobjekt")]
	public class Dienstleistungsobjekt
	{
		[XmlAttribute(AttributeName = "XSIType", Form = XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __XSIType;

		[XmlText(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[XmlIgnore]
		public string XSIType
		{
			get
			{
				return __XSIType;
			}
			set
			{
				__XSIType = value;
			}
		}

		[XmlIgnore]
		public string Value
		{
			get
			{
				return __Value;
			}
			set
			{
				__Value = value;
			}
		}
	}

	/// <summary>
	/// Typed front over ArrayList. The inherited object-typed members stay callable, so an entry of
	/// another type can still be added, and reading it through the typed indexer then fails.
	/// </summary>
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GebotCollection : System.Collections.ArrayList
	{
		public Gebot Add(Gebot obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a new, empty Gebot and returns it, so a caller can fill the entry in place after
		/// adding it.
		/// </summary>
		public Gebot Add()
		{
			return Add(new Gebot());
		}

		public void Insert(int index, Gebot obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Gebot obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Hides ArrayList's object indexer. The getter's cast throws InvalidCastException for an
		/// entry that is not a Gebot, and a null entry comes back as null.
		/// </summary>
		public new Gebot this[int index]
		{
			get
			{
				return (Gebot)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}

	/// <summary>
	/// Same shape as Dienstleistungsobjekt: string text content plus an unqualified XSIType
	/// attribute.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "Feststellung")]
	public class Feststellung
	{
		[XmlAttribute(AttributeName = "XSIType", Form = XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __XSIType;

		[XmlText(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[XmlIgnore]
		public string XSIType
		{
			get
			{
				return __XSIType;
			}
			set
			{
				__XSIType = value;
			}
		}

		[XmlIgnore]
		public string Value
		{
			get
			{
				return __Value;
			}
			set
			{
				__Value = value;
			}
		}
	}

	[Serializable]
	[XmlType(TypeName = "Freigabe")]
	public class Freigabe
	{
		/// <summary>
		/// Written as the unqualified boolean attribute Gesendet, but only when __GesendetSpecified
		/// is true.
		/// </summary>
		[XmlAttribute(AttributeName = "Gesendet", Form = XmlSchemaForm.Unqualified, DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __Gesendet;

		/// <summary>
		/// Follows the XmlSerializer rule that a bool named after a member plus Specified decides
		/// whether that member is written. The serializer sets it true when it reads the attribute.
		/// A Freigabe whose Gesendet was never assigned writes no attribute, even though Gesendet
		/// reads false.
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __GesendetSpecified;

		[XmlText(DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[XmlIgnore]
		public bool Gesendet
		{
			get
			{
				return __Gesendet;
			}
			// Any assignment, false included, marks the attribute as specified, so setting false
			// writes Gesendet="false" instead of omitting it.
			set
			{
				__Gesendet = value;
				__GesendetSpecified = true;
			}
		}

		[XmlIgnore]
		public string Value
		{
			get
			{
				return __Value;
			}
			set
			{
				__Value = value;
			}
		}
	}

	[Serializable]
	[XmlType(TypeName = "Gebot")]
	public class Gebot
	{
		[XmlElement(ElementName = "IdTeilnehmer", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __IdTeilnehmer;

		[XmlElement(Type = typeof(Adresse), ElementName = "Adresse", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Adresse __Adresse;

		/// <summary>
		/// Serialized as xs:dateTime, but only while __GebotsDatumSpecified is true.
		/// </summary>
		[XmlElement(ElementName = "GebotsDatum", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "dateTime")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __GebotsDatum;

		/// <summary>
		/// Pairs with __GebotsDatum by the Specified naming rule. It is set by the GebotsDatum and
		/// GebotsDatumUtc setters and by XmlSerializer when the element is read.
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __GebotsDatumSpecified;

		[XmlElement(Type = typeof(Wert), ElementName = "Wert", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Wert __Wert;

		[XmlElement(ElementName = "LokalerBieter", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		public string __lokalerBieter;

		[XmlElement(ElementName = "Bemerkung", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Bemerkung;

		[XmlElement(Type = typeof(Freigabe), ElementName = "Freigabe", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Freigabe __Freigabe;

		[XmlElement(Type = typeof(Storno), ElementName = "Storno", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Storno __Storno;

		[XmlElement(ElementName = "GebotsBindedatum", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "dateTime")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __GebotsBindedatum;

		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __GebotsBindedatumSpecified;

		[XmlElement(ElementName = "Herkunft", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Herkunft;

		[XmlIgnore]
		public string IdTeilnehmer
		{
			get
			{
				return __IdTeilnehmer;
			}
			set
			{
				__IdTeilnehmer = value;
			}
		}

		/// <summary>
		/// This lazy getter, like those of Wert, Freigabe and Storno, makes the child non-null on
		/// first read. The next serialization then writes that element even if nothing in it was
		/// filled in.
		/// </summary>
		[XmlIgnore]
		public Adresse Adresse
		{
			get
			{
				if (__Adresse == null)
				{
					__Adresse = new Adresse();
				}
				return __Adresse;
			}
			set
			{
				__Adresse = value;
			}
		}

		[XmlIgnore]
		public DateTime GebotsDatum
		{
			get
			{
				return __GebotsDatum;
			}
			set
			{
				__GebotsDatum = value;
				__GebotsDatumSpecified = true;
			}
		}

		/// <summary>
		/// Converts on every access. The getter treats the stored value as local unless its Kind is
		/// Utc. The setter stores local time, so on a machine at UTC+1, assigning 10:00 UTC stores
		/// 11:00 local, and the getter returns 10:00 UTC again.
		/// </summary>
		[XmlIgnore]
		public DateTime GebotsDatumUtc
		{
			get
			{
				return __GebotsDatum.ToUniversalTime();
			}
			set
			{
				// Raises the Specified flag as the plain setter does, so assigning through either
				// property makes the date appear in the XML.
				__GebotsDatum = value.ToLocalTime();
				__GebotsDatumSpecified = true;
			}
		}

		[XmlIgnore]
		public Wert Wert
		{
			get
			{
				if (__Wert == null)
				{
					__Wert = new Wert();
				}
				return __Wert;
			}
			set
			{
				__Wert = value;
			}
		}

		[XmlIgnore]
		public string LokalerBieter
		{
			get
			{
				return __lokalerBieter;
			}
			set
			{
				__lokalerBieter = value;
			}
		}

		[XmlIgnore]
		public string Bemerkung
		{
			get
			{
				return __Bemerkung;
			}
			set
			{
				__Bemerkung = value;
			}
		}

		[XmlIgnore]
		public Freigabe Freigabe
		{
			get
			{
				if (__Freigabe == null)
				{
					__Freigabe = new Freigabe();
				}
				return __Freigabe;
			}
			set
			{
				__Freigabe = value;
			}
		}

		[XmlIgnore]
		public Storno Storno
		{
			get
			{
				if (__Storno == null)
				{
					__Storno = new Storno();
				}
				return __Storno;
			}
			set
			{
				__Storno = value;
			}
		}

		[XmlIgnore]
		public DateTime GebotsBindedatum
		{
			get
			{
				return __GebotsBindedatum;
			}
			set
			{
				__GebotsBindedatum = value;
				__GebotsBindedatumSpecified = true;
			}
		}

		/// <summary>
		/// Same conversion as GebotsDatumUtc, applied to __GebotsBindedatum.
		/// </summary>
		[XmlIgnore]
		public DateTime GebotsBindedatumUtc
		{
			get
			{
				return __GebotsBindedatum.ToUniversalTime();
			}
			set
			{
				__GebotsBindedatum = value.ToLocalTime();
				__GebotsBindedatumSpecified = true;
			}
		}

		[XmlIgnore]
		public string Herkunft
		{
			get
			{
				return __Herkunft;
			}
			set
			{
				__Herkunft = value;
			}
		}

		/// <summary>
		/// Writes both dates directly to the fields with the current local time, so their Specified
		/// flags stay false. Neither date is serialized until a property setter runs or the flag is
		/// set.
		/// </summary>
		public Gebot()
		{
			__GebotsDatum = System.DateTime.Now;
			__GebotsBindedatum = System.DateTime.Now;
		}
	}

	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Gebote")]
	public class Gebote
	{
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Auswertungsdatum", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "dateTime")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __Auswertungsdatum;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __AuswertungsdatumSpecified;

		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Gebotsauswertung), ElementName = "Gebotsauswertung", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Gebotsauswertung __Gebotsauswertung;

		/// <summary>
		/// With Type Gebot on a collection field, each entry becomes a repeated Gebot element
		/// directly under Gebote, with no wrapper element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Gebot), ElementName = "Gebot", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public GebotCollection __GebotCollection;

		[System.Xml.Serialization.XmlElementAttribute(ElementName = "GebotsNachsatz", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __GebotsNachsatz;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime Auswertungsdatum
		{
			get
			{
				return this.__Auswertungsdatum;
			}
			set
			{
				this.__Auswertungsdatum = value;
				this.__AuswertungsdatumSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime AuswertungsdatumUtc
		{
			get
			{
				return this.__Auswertungsdatum.ToUniversalTime();
			}
			set
			{
				this.__Auswertungsdatum = value.ToLocalTime();
				this.__AuswertungsdatumSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Gebotsauswertung Gebotsauswertung
		{
			get
			{
				if ((this.__Gebotsauswertung == null))
				{
					this.__Gebotsauswertung = new Gebotsauswertung();
				}
				return this.__Gebotsauswertung;
			}
			set
			{
				this.__Gebotsauswertung = value;
			}
		}

		/// <summary>
		/// Creating the collection on first read lets callers use GebotCollection.Add() directly.
		/// An empty collection still writes no Gebot elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public GebotCollection GebotCollection
		{
			get
			{
				if ((this.__GebotCollection == null))
				{
					this.__GebotCollection = new GebotCollection();
				}
				return this.__GebotCollection;
			}
			set
			{
				this.__GebotCollection = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string GebotsNachsatz
		{
			get
			{
				return this.__GebotsNachsatz;
			}
			set
			{
				this.__GebotsNachsatz = value;
			}
		}
		/// <summary>
		/// Stores the current local time in the field only, so Auswertungsdatum is left out of the
		/// XML until its setter runs or __AuswertungsdatumSpecified is set.
		/// </summary>
		public Gebote()
		{
			this.__Auswertungsdatum = System.DateTime.Now;
		}
	}

	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Gebotsauswertung")]
	public class Gebotsauswertung
	{

		/// <summary>
		/// Dateityp becomes an unqualified attribute and __Value the element's text.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Dateityp", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Dateityp;

		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Dateityp
		{
			get
			{
				return this.__Dateityp;
			}
			set
			{
				this.__Dateityp = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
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
	}

	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "NAME")]
	public class NAME
	{

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Pos", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __Pos;

		/// <summary>
		/// Controls whether Pos is written. The Pos setter and XmlSerializer on reading raise it,
		/// so a NAME with no Pos in the input keeps it false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __PosSpecified;

		[System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Value;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Pos
		{
			get
			{
				return this.__Pos;
			}
			set
			{
				this.__Pos = value;
				this.__PosSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Value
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
		/// <summary>
		/// Parameterless constructor that XmlSerializer needs. A NAME built this way writes no Pos
		/// attribute until Pos is assigned.
		/// </summary>
		public NAME()
		{
		}

		/// <summary>
		/// Assigns through the properties, so Pos is always marked specified, including Pos 0. For
		/// example, NAME(1, "x") serializes as a NAME element with Pos="1" and text x.
		/// </summary>
		public NAME(int Pos, string Value)
		{
			this.Pos = Pos;
			this.Value = Value;
		}
	}

	/// <summary>
	/// Typed front over ArrayList for NAME entries, built the same way as GebotCollection. Add()
	/// appends and returns a new empty NAME.
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class NAMECollection : System.Collections.ArrayList
	{

		public NAME Add(NAME obj)
		{
			base.Add(obj);
			return obj;
		}

		public NAME Add()
		{
			return Add(new NAME());
		}

		public void Insert(int index, NAME obj)
        {
			base.Insert(index, obj);
        }

        public void Remove(NAME obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// The cast throws InvalidCastException for an entry that is not a NAME, for example one
        /// added through ArrayList's object-typed Add.
        /// </summary>
        public new NAME this[int index]
        {
			get
			{
				return ((NAME)(base[index]));
			}
			set
			{
				base[index] = value;
			}
        }
    }
}
