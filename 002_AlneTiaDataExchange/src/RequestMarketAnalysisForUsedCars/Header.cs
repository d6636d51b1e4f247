/*
 * Defines the XML-serializable objects for a used-car market analysis request: a Header with login
 * data, transaction ID, generator and timestamps, a VehiclePackages list, and VehiclePackage
 * entries that each describe one vehicle. Every class follows one pattern: public fields prefixed
 * with two underscores carry the XmlElement or XmlAttribute mapping that XmlSerializer reads and
 * writes, while same-named properties without the prefix are marked XmlIgnore and only wrap those
 * fields. Getters for nested objects create them on first read, and setters for dates and bools
 * also raise a matching Specified flag. Constructors fill in defaults before a caller or the
 * deserializer sets values.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{

	/// <summary>Headerdaten</summary>
	[System.Serializable(), 
	 System.Xml.Serialization.XmlTypeAttribute(TypeName="Header"), 
	 System.Xml.Serialization.XmlRootAttribute()]
	public class Header {
		/// <summary>
		/// Benutzername
		/// Benutzername zur Anmeldung am AlneTia – Terminal.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string UserID {
#pragma warning restore 109
#pragma warning disable 109
			// Returns the XML-mapped field __UserID; the property itself carries XmlIgnore, so
			// changing the element name or type means changing the attribute on the field, not
			// here.
			get {
				return this.__UserID;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__UserID = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// BUGIS Benutzer – ID
		/// BUGIS Benutzer – ID (Nur für interne AlneTia – Kunden relevant)
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string UID {
#pragma warning restore 109
#pragma warning disable 109
			// UID and UserID are separate fields and separate elements; setting one never touches
			// the other.
			get {
				return this.__UID;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__UID = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Kennwort
		/// Kennwort zur Anmeldung am AlneTia – Terminal.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string UserPassword {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__UserPassword;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				// The value goes unchanged into __UserPassword and from there into the serialized
				// Header as element UserPassword, like any other string field.
				this.__UserPassword = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Transaktions–ID
		/// Transaktions-Identifikations-Nummer. Dient zur eindeutigen Unterscheidung von Transaktionen.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string TransactionsID {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__TransactionsID;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				// Nothing here generates or checks the transaction ID, so uniqueness across
				// requests rests on what the caller assigns; a null value leaves the element out.
				this.__TransactionsID = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Generator
		/// Technische Angaben zum Datenlieferanten
		/// Name und Version des die Daten erzeugenden Datenlieferanten
		/// Name und Version des Programmes, mit dem der Common Message Header XML erstellt wurde.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new Generator Generator {
#pragma warning restore 109
#pragma warning disable 109
			get {
				// Creates an empty Generator on first read, so callers can write
				// header.Generator.GeneratorProgram without a null check; once created, the
				// Generator element is serialized even if both of its strings stay null.
				if ((this.__Generator == null)) {
					this.__Generator = new Generator();
				}
				return this.__Generator;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				// Assigning null removes the object, so serializing right after writes no
				// Generator element, but the next read through the getter creates a fresh empty
				// one.
				this.__Generator = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Erstellungsdatum
		/// Datum und Uhrzeit der Erstellung der Request-Datei beim Absender.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new DateTime CreationDate {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__CreationDate;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__CreationDate = value;
				// XmlSerializer treats a public bool named after a member plus Specified as the
				// switch for whether that member is written, so setting the date also makes sure
				// CreationDate appears in the output.
				this.__CreationDateSpecified = true;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// UTC view of the same stored value: the getter converts __CreationDate with
		/// ToUniversalTime and the setter converts back with ToLocalTime before storing. For
		/// example, on a machine at UTC+1, assigning 09:00 UTC stores 10:00 local, and reading it
		/// back yields 09:00 UTC.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new DateTime CreationDateUtc {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__CreationDate.ToUniversalTime();
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				// ToLocalTime treats a value whose Kind is Unspecified as UTC, so a time parsed
				// without zone information shifts by the local offset when it is assigned here.
				this.__CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Sendedatum
		/// Datum und Uhrzeit des Versendens der Request-Datei.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new DateTime SendDate {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__SendDate;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__SendDate = value;
				// Same pattern as CreationDate: the flag is raised together with the value, so the
				// SendDate element is written.
				this.__SendDateSpecified = true;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Same UTC conversion as CreationDateUtc, applied to the send timestamp; it shares
		/// __SendDate and __SendDateSpecified with SendDate, so writing through either property
		/// changes both views.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new DateTime SendDateUtc {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__SendDate.ToUniversalTime();
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				// Stores local time; ToLocalTime leaves a value whose Kind is already Local
				// unchanged and converts a Utc value by the machine's offset.
				this.__SendDate = value.ToLocalTime();
				this.__SendDateSpecified = true;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Sprachcode
		/// Ländereinstellung des Users.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string LanguageCode {
#pragma warning restore 109
#pragma warning disable 109
			// The header-level language code is separate from VehiclePackage.LanguageCode; neither
			// falls back to the other in this code.
			get {
				return this.__LanguageCode;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__LanguageCode = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Herkunftsangabe der Anfrage
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string RequestOrigin {
#pragma warning restore 109
#pragma warning disable 109
			// RequestOrigin has no default, so its element is left out until a caller assigns a
			// non-null value.
			get {
				return this.__RequestOrigin;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__RequestOrigin = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Serialized as a namespace-qualified UserID element; IsNullable false means a null value
		/// is omitted entirely rather than written with xsi:nil.
		/// </summary>
		[XmlElement(
			Type = null,
			ElementName = "UserID",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __UserID;
		[XmlElement(
			Type = null,
			ElementName = "UID",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __UID;
		[XmlElement(
			Type = null,
			ElementName = "UserPassword",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __UserPassword;
		[XmlElement(
			Type = null,
			ElementName = "TransactionsID",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __TransactionsID;
		/// <summary>
		/// Mapped element for the nested Generator; when this field is null, no Generator element
		/// is written and reading a document without one leaves it null.
		/// </summary>
		[XmlElement(
			Type = typeof(Generator),
			ElementName = "Generator",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Generator __Generator;
		/// <summary>
		/// Written as xs:dateTime; with DateTime.Now from the constructor the value has local Kind,
		/// so the output includes the local offset.
		/// </summary>
		[XmlElement(
			Type = null,
			ElementName = "CreationDate",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "dateTime")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __CreationDate;
		[XmlElement(
			Type = null,
			ElementName = "SendDate",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "dateTime")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __SendDate;
		[XmlElement(
			Type = null,
			ElementName = "LanguageCode",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __LanguageCode;
		[XmlElement(
			Type = null,
			ElementName = "RequestOrigin",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __RequestOrigin;
		/// <summary>
		/// Not an XML element itself; it starts true, so CreationDate is written even when only the
		/// constructor's timestamp is set, and setting it to false suppresses just that element.
		/// </summary>
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __CreationDateSpecified = true;
		/// <summary>
		/// Works like __CreationDateSpecified, but for SendDate.
		/// </summary>
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __SendDateSpecified = true;

		/// <summary>
		/// Stamps both dates with the current local time by writing the fields directly, and sets
		/// LanguageCode to DE through its property. XmlSerializer runs this constructor before it
		/// reads a document, so any date or language element missing from the input keeps these
		/// defaults instead of staying empty.
		/// </summary>
		public Header() {
			this.__CreationDate = DateTime.Now;
			this.__SendDate = DateTime.Now;
			LanguageCode = "DE";
		}
	}

	/// <summary>
	/// Holds the name and version of the program that produced the request; both are plain strings
	/// written as qualified elements and omitted when null.
	/// </summary>
	[System.Serializable(), 
	 System.Xml.Serialization.XmlTypeAttribute(TypeName="Generator"), 
	 System.Xml.Serialization.XmlRootAttribute()]
	public class Generator {
		/// <summary>The GeneratorProgram property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string GeneratorProgram {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__GeneratorProgram;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__GeneratorProgram = value;
			}
#pragma warning restore 109
		}

		/// <summary>The GeneratorVersion property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string GeneratorVersion {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__GeneratorVersion;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__GeneratorVersion = value;
			}
#pragma warning restore 109
		}

		[XmlElement(
			Type = null,
			ElementName = "GeneratorProgram",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __GeneratorProgram;
		[XmlElement(
			Type = null,
			ElementName = "GeneratorVersion",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __GeneratorVersion;
	}

	/// <summary>
	/// Wraps a VehiclePackageCollection and forwards enumeration, adding, indexing, counting,
	/// clearing and removal to it, while RequestMode travels as an XML attribute on the same
	/// element. Every forwarding member goes through the VehiclePackageCollection property, so the
	/// first call of any of them creates an empty collection.
	/// </summary>
	[System.Serializable(), 
	 System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackages"), 
	 System.Xml.Serialization.XmlRootAttribute()]
	public class VehiclePackages {
/// <summary>The GetEnumerator function.</summary>
[System.Runtime.InteropServices.DispId(-4)]
		public new IEnumerator GetEnumerator() {
			// DispId -4 is the COM enumerator slot, which lets COM clients loop over this wrapper
			// with For Each; the enumerator comes straight from the wrapped collection.
			return this.VehiclePackageCollection.GetEnumerator();
		}

				/// <summary>The Add function.</summary>
		public new VehiclePackage Add(VehiclePackage obj) {
			// Returns whatever the collection's Add returns for obj; duplicates and null are not
			// filtered at this level.
			return this.VehiclePackageCollection.Add(obj);
		}

				/// <summary>The Item property.</summary>
		[XmlIgnore()]
		public new VehiclePackage this[ int index] {
			get {
				// Any range check on index comes from the wrapped collection's indexer; this
				// wrapper adds none.
				return this.VehiclePackageCollection[index];
			}
		}

						/// <summary>The Count property.</summary>
		[XmlIgnore()]
		public new int Count {
			get {
				return this.VehiclePackageCollection.Count;
			}
		}

/// <summary>The Clear function.</summary>
		public new void Clear() {
			this.VehiclePackageCollection.Clear();
		}

		/// <summary>The Remove function.</summary>
		public new VehiclePackage Remove(int index) {
			// Reads the element first so it can be returned, then removes it by value rather than
			// by position; because the lookup comes first, whatever the indexer does with a bad
			// index happens before any removal.
			VehiclePackage retItem = this.VehiclePackageCollection[index];
			this.VehiclePackageCollection.Remove(retItem);
			return retItem;
		}

				/// <summary>The Remove function.</summary>
		public new void Remove(object obj) {
			((ArrayList)this.VehiclePackageCollection).Remove(obj);
		}

		/// <summary>
		/// XmlElement on a collection member writes each item as a sibling VehiclePackage element
		/// directly under VehiclePackages, with no wrapper element, and reading a document fills
		/// the collection the same way.
		/// </summary>
		[XmlElement(
			Type = typeof(VehiclePackage),
			ElementName = "VehiclePackage",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public VehiclePackageCollection __VehiclePackageCollection;
		/// <summary>
		/// Backing store for the RequestMode attribute; unlike the other members, the XML mapping
		/// here sits on the property, not on a double-underscore field.
		/// </summary>
		private int requestMode;

				/// <summary>The RequestMode property.</summary>
		[XmlAttribute(
			AttributeName="RequestMode")]
		public new int RequestMode {
			get {
				return this.requestMode;
			}
		set {
				this.requestMode = value;
			}
		}

				/// <summary>The VehiclePackageCollection property.</summary>
		[XmlIgnore()]
		public new VehiclePackageCollection VehiclePackageCollection {
			get {
				// Creates the collection on first access, so Count, Add and the enumerator work on
				// a new instance without a null check; an empty collection then writes no
				// VehiclePackage elements.
				if ((this.__VehiclePackageCollection == null)) {
					this.__VehiclePackageCollection = new VehiclePackageCollection();
				}
				return this.__VehiclePackageCollection;
			}
			set {
				// Replacing the collection changes what every forwarding member above works on;
				// assigning null is undone by the getter on the next read.
				this.__VehiclePackageCollection = value;
			}
		}

		/// <summary>
		/// An int attribute is always written, so a new VehiclePackages carries RequestMode="0"
		/// until a caller changes it.
		/// </summary>
		public VehiclePackages() {
			this.RequestMode = 0;
		}
	}
	
	/// <summary>Fahrzeugangabe</summary>
	[System.Serializable(), 
	 System.Xml.Serialization.XmlTypeAttribute(TypeName="VehiclePackage"), 
	 System.Xml.Serialization.XmlRootAttribute()]
	public class VehiclePackage {

		/// <summary>
		/// Laufende Indexnummer
		/// Eindeutige Nummer des Fahrzeugpakets
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string Index {
#pragma warning restore 109
#pragma warning disable 109
			// Index is written as an unqualified XML attribute on VehiclePackage, not as a child
			// element; the constructor sets it to an empty string, so the attribute appears with
			// an empty value until a caller assigns one.
			get {
				return this.__Index;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__Index = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// AlneTia Paket ID
		/// Lokale langfistige Identifikationsnummer, durch die das Paket identifiziert wird. Dieser Schlüssel ist zur Kommunikation mit AlneTia auch langfristig nachhalten.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string AlneTiaPackageID {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__AlneTiaPackageID;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__AlneTiaPackageID = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Lokale Pakets-ID
		/// Lokale Paketidentifikationsnummer auf Käuferseite. Der Inhalt dieses Elements wird ignoriert und - sofern es gefüllt ist - geloggt.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string LocalPackageID {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__LocalPackageID;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__LocalPackageID = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Sprachcode Maximalpreisanalyse/Verkaufsadvice
		/// Ländereinstellung bei Maximalpreisanalyse oder Verkaufsadvice
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string LanguageCode {
#pragma warning restore 109
#pragma warning disable 109
			// Package-level language code, separate from Header.LanguageCode; it has no default,
			// so it is omitted unless set.
			get {
				return this.__LanguageCode;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__LanguageCode = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Dateinummer (Buchhaltung) des Fahrzeugs eines Kunden
		/// Dateinummer des Fahrzeugs.
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string FileNumber {
#pragma warning restore 109
#pragma warning disable 109
			get {
				return this.__FileNumber;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__FileNumber = value;
			}
#pragma warning restore 109
		}

		/// <summary>
		/// Fahrzeugart
		/// Fahrzeugart: PKW Bus Kleinbus Wohnmobil Wohnwaagen
		/// </summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string CarType {
#pragma warning restore 109
#pragma warning disable 109
			// Defaults to PKW from the constructor; the value is free text here, so nothing limits
			// it to the vehicle kinds listed above.
			get {
				return this.__CarType;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.__CarType = value;
			}
#pragma warning restore 109
		}

		/// <summary>The Manufacturer property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string Manufacturer {
			get {
				return this.__Manufacturer;
			}
		set {
				this.__Manufacturer = value;
			}
		}

		/// <summary>The Type property.</summary>
		[XmlIgnore()]
		public new string Type {
			get {
				return this.__Type;
			}
		set {
				this.__Type = value;
			}
		}

		/// <summary>The Variante property.</summary>
		[XmlIgnore()]
		public new Variante Variante {
			// Unlike the other nested objects, Variante is not created on read; the constructor
			// supplies one, but assigning null later leaves this getter returning null and drops
			// the element.
			get {
				return this.__Variante;
			}
		set {
				this.__Variante = value;
			}
		}

				#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The Platform property.</summary>
		[XmlIgnore()]
		public new Platform Platform {
			get {
				// First read creates an empty Platform and keeps it, so merely inspecting this
				// property causes a Platform element to be serialized; Power, CylinderCapacity,
				// EngineType, Color, ManufacturerDate, Mileage, Postcode, Price,
				// createOverviewDocument, Email and ResultsBoundary behave the same way.
				if ((this.__Platform == null)) {
					this.__Platform = new Platform();
				}
				return this.__Platform;
			}
			set {
				this.__Platform = value;
			}
		}
		#endregion

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The Power property.</summary>
		[XmlIgnore()]
		public new Power Power {
			get {
				if ((this.__Power == null)) {
					this.__Power = new Power();
				}
				return this.__Power;
			}
			set {
				this.__Power = value;
			}
		}
				#endregion

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The CylinderCapacity property.</summary>
		[XmlIgnore()]
		public new CylinderCapacity CylinderCapacity {
			get {
				if ((this.__CylinderCapacity == null)) {
					this.__CylinderCapacity = new CylinderCapacity();
				}
				return this.__CylinderCapacity;
			}
			set {
				this.__CylinderCapacity = value;
			}
		}
				#endregion

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The EngineType property.</summary>
		[XmlIgnore()]
		public new EngineType EngineType {
			get {
				if ((this.__EngineType == null)) {
					this.__EngineType = new EngineType();
				}
				return this.__EngineType;
			}
			set {
				this.__EngineType = value;
			}
		}
				#endregion

		/// 0 = Automatik, 1 = Schaltgetriebe
		/// <summary>The GearboxType property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new int GearboxType {
			// Stored as an int with no Specified flag, so a GearboxType element is always written;
			// the constructor sets 0 and no check keeps the value to 0 or 1.
			get {
				return this.__GearboxType;
			}
		set {
				this.__GearboxType = value;
			}
		}

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The Color property.</summary>
		[XmlIgnore()]
		public new Color Color {
			get {
				if ((this.__Color == null)) {
					this.__Color = new Color();
				}
				return this.__Color;
			}
			set {
				this.__Color = value;
			}
		}
				#endregion

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The ManufacturerDate property.</summary>
		[XmlIgnore()]
		public new ManufacturerDate ManufacturerDate {
			get {
				if ((this.__ManufacturerDate == null)) {
					this.__ManufacturerDate = new ManufacturerDate();
				}
				return this.__ManufacturerDate;
			}
			set {
				this.__ManufacturerDate = value;
			}
		}
				#endregion

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The Mileage property.</summary>
		[XmlIgnore()]
		public new Mileage Mileage {
			get {
				if ((this.__Mileage == null)) {
					this.__Mileage = new Mileage();
				}
				return this.__Mileage;
			}
			set {
				this.__Mileage = value;
			}
		}
				#endregion

		/// <summary>The NumberOfDoors property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string NumberOfDoors {
			// Kept as a string, so no numeric parsing or range check happens here.
			get {
				return this.__NumberOfDoors;
			}
		set {
				this.__NumberOfDoors = value;
			}
		}

		/// <summary>The Equipment property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string Equipment {
			// Equipment is a single string element and is independent of the Equipments object
			// below; both can be set and both are written.
			get {
				return this.__Equipment;
			}
		set {
				this.__Equipment = value;
			}
		}
					
		/// <summary>
		/// Sonderausstattungen
		/// 
		/// z.B. Seitenairbag, Schiebedach etc.</summary>
		[XmlElement(ElementName = "Equipments")]
#pragma warning disable 109
		public new Equipments Equipments {
#pragma warning restore 109
#pragma warning disable 109
			// Here the XmlElement mapping sits on the property itself, backed by the private field
			// equipments, and the getter does not create on read; the constructor supplies an
			// empty Equipments instead.
			get {
				return this.equipments;
			}
#pragma warning restore 109
#pragma warning disable 109
			set {
				this.equipments = value;
			}
#pragma warning restore 109
		}

		/// <summary>The Country property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string Country {
			// Defaults to D from the constructor; like CarType it is free text with no check.
			get {
				return this.__Country;
			}
		set {
				this.__Country = value;
			}
		}

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The Postcode property.</summary>
		[XmlIgnore()]
		public new Postcode Postcode {
			get {
				if ((this.__Postcode == null)) {
					this.__Postcode = new Postcode();
				}
				return this.__Postcode;
			}
			set {
				this.__Postcode = value;
			}
		}
				#endregion

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The Price property.</summary>
		[XmlIgnore()]
		public new VehiclePrice Price {
			// The property is named Price, but its field __Price maps to the element name
			// VehiclePrice, so XML readers and writers see VehiclePrice.
			get {
				if ((this.__Price == null)) {
					this.__Price = new VehiclePrice();
				}
				return this.__Price;
			}
			set {
				this.__Price = value;
			}
		}
				#endregion

		/// False = Netto
		/// True = Brutto
		/// <summary>The VatClaimable property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new bool VatClaimable {
			get {
				return this.__VatClaimable;
			}
		set {
				this.__VatClaimable = value;
				// Each bool setter also raises its Specified flag; since the flags already start
				// true, the element is written whether or not the setter ran, unless a caller sets
				// the flag to false.
				this.__VatClaimableSpecified = true;
			}
		}

		/// False: kein Unfallwagen
		/// True: Unfallwagen
		/// <summary>The AccidentCar property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new bool AccidentCar {
			get {
				return this.__AccidentCar;
			}
		set {
				this.__AccidentCar = value;
				this.__AccidentCarSpecified = true;
			}
		}

		/// Falls AccidentCar = true,AlneTia muss eine Suche realisieren, bei der ausschließlich Fahrzeuge mit dem Inserat – Attribut OnlyDealerCar=1 gelistet werden.
		/// false: Normale Suche
		/// true:Suche nach Fahrzeugen von Händlern, die das Modul Unfallwagen – freigeschaltet haben
		/// <summary>The OnlyDealerCars property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new bool OnlyDealerCars {
			get {
				return this.__OnlyDealerCars;
			}
		set {
				// Nothing here ties this flag to AccidentCar or keeps it from being true together
				// with OnlyPrivateOffers; the values are stored and serialized as given.
				this.__OnlyDealerCars = value;
				this.__OnlyDealerCarsSpecified = true;
			}
		}

		/// Falls AccidentCar = true, AlneTia muss eine Suche realisieren, bei der ausschließlich Fahrzeuge mit dem Inserat – Attribut OnlyPrivateOffers =1 gelistet werden.
		/// true: Suche nach Privat – Inseraten, die das Unfallwagen – Modul freigeschaltet haben.
		/// false normale Suche
		/// <summary>The OnlyPrivateOffers property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new bool OnlyPrivateOffers {
			get {
				return this.__OnlyPrivateOffers;
			}
		set {
				this.__OnlyPrivateOffers = value;
				this.__OnlyPrivateOffersSpecified = true;
			}
		}

				#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The createOverviewDocument property.</summary>
		[XmlIgnore()]
		public new createOverviewDocument createOverviewDocument {
			get {
				if ((this.__createOverviewDocument == null)) {
					this.__createOverviewDocument = new createOverviewDocument();
				}
				return this.__createOverviewDocument;
			}
			set {
				this.__createOverviewDocument = value;
			}
		}
				#endregion

		/// <summary>The Format property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string Format {
			// Defaults to PDF from the constructor; the string is not checked against any list of
			// formats.
			get {
				return this.__Format;
			}
		set {
				this.__Format = value;
			}
		}

		/// <summary>The PicturesEmbedded property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new bool PicturesEmbedded {
			get {
				return this.__PicturesEmbedded;
			}
		set {
				this.__PicturesEmbedded = value;
				// The constructor sets this to false through the setter, so a new package writes
				// PicturesEmbedded as false.
				this.__PicturesEmbeddedSpecified = true;
			}
		}

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The Email property.</summary>
		[XmlIgnore()]
		public new Email Email {
			get {
				if ((this.__Email == null)) {
					this.__Email = new Email();
				}
				return this.__Email;
			}
			set {
				this.__Email = value;
			}
		}
				#endregion

						#region OBJECTTPROPERTYWITHINITIALIZATIONPATTERN
		/// <summary>The ResultsBoundary property.</summary>
		[XmlIgnore()]
		public new ResultsBoundary ResultsBoundary {
			get {
				if ((this.__ResultsBoundary == null)) {
					this.__ResultsBoundary = new ResultsBoundary();
				}
				return this.__ResultsBoundary;
			}
			set {
				this.__ResultsBoundary = value;
			}
		}
				#endregion

		/// Default: "true"
		/// <summary>The UseDefaultRanking property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new bool UseDefaultRanking {
			// The constructor sets this to true, so a new package serializes UseDefaultRanking as
			// true, and a deserialized document without the element keeps that true.
			get {
				return this.__UseDefaultRanking;
			}
		set {
				this.__UseDefaultRanking = value;
				this.__UseDefaultRankingSpecified = true;
			}
		}

		/// <summary>Schwacke ID</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string SchwackeID {
			get {
				return this.__SchwackeID;
			}
		set {
				this.__SchwackeID = value;
			}
		}

		/// KBA ID Typ 2
		/// <summary>KBA ID Typ 2</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string KBA2 {
			get {
				return this.__KBA2;
			}
		set {
				this.__KBA2 = value;
			}
		}

		/// <summary>The KBA3 property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string KBA3 {
			// KBA2 and KBA3 are separate strings; neither is checked or derived from the other or
			// from SchwackeID.
			get {
				return this.__KBA3;
			}
		set {
				this.__KBA3 = value;
			}
		}

		/// TargetFile ist nur bei ImportModus. relevant und enthält den relativen Namen der in die Result_xxx_yyy – Container verpackte importierte Response – Datei.
		/// <summary>The TargetFile property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string TargetFile {
			// No code here checks a mode before TargetFile is used; it is serialized whenever it
			// is non-null.
			get {
				return this.__TargetFile;
			}
		set {
				this.__TargetFile = value;
			}
		}

		[XmlElement(
			Type = null,
			ElementName = "KindOfRequest",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __KindOfRequest;

		/// <summary>The KindOfRequest property.</summary>
		[XmlIgnore()]
#pragma warning disable 109
		public new string KindOfRequest {
			// KindOfRequest gets no constructor default, so the element is omitted until a caller
			// sets it.
			get {
				return this.__KindOfRequest;
			}
		set {
				this.__KindOfRequest = value;
			}
		}

		[XmlAttribute(
			Type = null,
			AttributeName="Index",
			Form = XmlSchemaForm.Unqualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Index;
		[XmlElement(
			Type = null,
			ElementName = "AlneTiaPackageID",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __AlneTiaPackageID;
		[XmlElement(
			Type = null,
			ElementName = "LocalPackageID",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __LocalPackageID;
		[XmlElement(
			Type = null,
			ElementName = "LanguageCode",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __LanguageCode;
		[XmlElement(
			Type = null,
			ElementName = "FileNumber",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __FileNumber;
		[XmlElement(
			Type = null,
			ElementName = "CarType",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __CarType;
		[XmlElement(
			Type = null,
			ElementName = "Manufacturer",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Manufacturer;
		[XmlElement(
			Type = null,
			ElementName = "Type",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Type;
		[XmlElement(
			Type = typeof(Variante),
			ElementName = "Variante",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Variante __Variante;
		[XmlElement(
			Type = typeof(Platform),
			ElementName = "Platform",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Platform __Platform;
		[XmlElement(
			Type = typeof(Power),
			ElementName = "Power",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Power __Power;
		[XmlElement(
			Type = typeof(CylinderCapacity),
			ElementName = "CylinderCapacity",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public CylinderCapacity __CylinderCapacity;
		[XmlElement(
			Type = typeof(EngineType),
			ElementName = "EngineType",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public EngineType __EngineType;
		[XmlElement(
			Type = null,
			ElementName = "GearboxType",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "int")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __GearboxType;
		[XmlElement(
			Type = typeof(Color),
			ElementName = "Color",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Color __Color;
		[XmlElement(
			Type = typeof(ManufacturerDate),
			ElementName = "ManufacturerDate",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public ManufacturerDate __ManufacturerDate;
		[XmlElement(
			Type = typeof(Mileage),
			ElementName = "Mileage",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Mileage __Mileage;
		[XmlElement(
			Type = null,
			ElementName = "NumberOfDoors",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __NumberOfDoors;
		[XmlElement(
			Type = null,
			ElementName = "Equipment",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Equipment;
		/// <summary>
		/// Private, so XmlSerializer skips it; the Equipments property above carries the mapping
		/// for this value.
		/// </summary>
		private Equipments equipments;
		[XmlElement(
			Type = null,
			ElementName = "Country",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Country;
		[XmlElement(
			Type = typeof(Postcode),
			ElementName = "Postcode",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Postcode __Postcode;
		/// <summary>
		/// The element name differs from the field name, so renaming the field does not change the
		/// XML, but editing ElementName does.
		/// </summary>
		[XmlElement(
			Type = typeof(VehiclePrice),
			ElementName = "VehiclePrice",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public VehiclePrice __Price;
		[XmlElement(
			Type = null,
			ElementName = "VatClaimable",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __VatClaimable;
		[XmlElement(
			Type = null,
			ElementName = "AccidentCar",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __AccidentCar;
		[XmlElement(
			Type = null,
			ElementName = "OnlyDealerCars",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __OnlyDealerCars;
		[XmlElement(
			Type = null,
			ElementName = "OnlyPrivateOffers",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __OnlyPrivateOffers;
		[XmlElement(
			Type = typeof(createOverviewDocument),
			ElementName = "createOverviewDocument",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public createOverviewDocument __createOverviewDocument;
		[XmlElement(
			Type = null,
			ElementName = "Format",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Format;
		[XmlElement(
			Type = null,
			ElementName = "PicturesEmbedded",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __PicturesEmbedded;
		[XmlElement(
			Type = typeof(Email),
			ElementName = "Email",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public Email __Email;
		[XmlElement(
			Type = typeof(ResultsBoundary),
			ElementName = "ResultsBoundary",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public ResultsBoundary __ResultsBoundary;
		[XmlElement(
			Type = null,
			ElementName = "UseDefaultRanking",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __UseDefaultRanking;
		[XmlElement(
			Type = null,
			ElementName = "SchwackeID",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __SchwackeID;
		[XmlElement(
			Type = null,
			ElementName = "KBA2",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __KBA2;
		[XmlElement(
			Type = null,
			ElementName = "KBA3",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __KBA3;
		[XmlElement(
			Type = null,
			ElementName = "TargetFile",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified,
			DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __TargetFile;
		/// <summary>
		/// The six Specified flags for the bool elements all start true, so each of those elements
		/// is written even before its setter runs; clearing one to false suppresses just that
		/// element.
		/// </summary>
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __VatClaimableSpecified = true;
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __AccidentCarSpecified = true;
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __OnlyDealerCarsSpecified = true;
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __OnlyPrivateOffersSpecified = true;
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __PicturesEmbeddedSpecified = true;
		[XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]

		public bool __UseDefaultRankingSpecified = true;

		/// <summary>
		/// Sets defaults through the properties rather than the fields, so each bool assignment
		/// also raises its Specified flag. XmlSerializer calls this constructor before filling a
		/// package from XML, so elements absent from the input keep these defaults: empty Index,
		/// PKW, D, PDF, false flags except UseDefaultRanking, gearbox 0, and empty Equipments and
		/// Variante objects.
		/// </summary>
		public VehiclePackage() {
			this.Index = string.Empty;
			this.CarType = "PKW";
			this.Country = "D";
			this.VatClaimable = false;
			this.AccidentCar = false;
			this.OnlyDealerCars = false;
			this.OnlyPrivateOffers = false;
			this.Format = "PDF";
			this.PicturesEmbedded = false;
			this.UseDefaultRanking = true;
			// Equipments and Variante are created here because, unlike Platform or Power, their
			// getters do not create an object on read.
			this.Equipments = new Equipments();
			this.GearboxType = 0;
			this.Variante = new Variante();
		}
	}
}
