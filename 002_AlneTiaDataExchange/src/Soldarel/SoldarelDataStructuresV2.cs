/*
 * Maps an XML document with German element names onto classes. Objekte is the root: it holds
 * version attributes, sender data and one Objekt, which in turn holds Gebote, Userdata and
 * WBWKorridor, down to leaf types such as Preis and Storno. Each class puts the serializer mapping
 * on public fields prefixed with two underscores and exposes XmlIgnore'd properties over them, so
 * each value is serialized only once. Getters for child objects create an empty child on first
 * read, and that child then appears in the next serialized output. Gebotsende is the only property
 * that converts, between stored text and a local DateTime.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Soldarel
{
    /// <summary>
    /// One record inside Objekte. Every field is mapped and every property is ignored by the
    /// serializer, so a new XML value needs a new __ field with a mapping attribute, not only a
    /// property.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Objekt")]
    [System.Serializable()]
    public class Objekt {
        
        /// <summary>
        /// EditorBrowsable Advanced hides these fields from code completion in editors that honour
        /// it, steering callers to the properties; the serializer itself disregards the attribute.
        /// IsNullable=false makes a null string disappear from the output rather than be written
        /// with xsi:nil.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("IdAlneTia", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __IdAlneTia;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("IdObjektTeilnehmer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __IdObjektTeilnehmer;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Aktenzeichen", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __Aktenzeichen;

        /// <summary>
        /// An int, so the Status element is always written, as 0 if it was never set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        public int __Status;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Statustext")]
        public string __Statustext;

        /// <summary>
        /// Holds the deadline as raw text, so the serializer never parses it as a DateTime and an
        /// empty element can be read and written. Callers get a typed value through the Gebotsende
        /// property.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Gebotsende")]
        public string __GebotsendeStringRepresentation;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("ManuellErfasstesAZ", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __ManuellErfasstesAZ;

        /// <summary>
        /// These identifier fields are plain strings with no format check. A null one is left out
        /// of the output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("CarTVNummer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __CarTVNummer;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("IdCarTV", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __IdCarTV;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("IdWOM", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __IdWOM;

        /// <summary>
        /// Child objects stay null until they are assigned, deserialized or first read through
        /// their lazy property. While the field is null the element is omitted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Gebote", Type=typeof(Gebote), IsNullable=false)]
        public Gebote __Gebote;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Userdata", Type=typeof(Userdata), IsNullable=false)]
        public Userdata __Userdata;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="WBWKorridor", Type=typeof(WBWKorridor), IsNullable=false)]
        public WBWKorridor __WBWKorridor;

        /// <summary>
        /// This property and the other plain ones only forward to their fields, with no check or
        /// conversion.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string IdAlneTia {
            get {
                return this.__IdAlneTia;
            }
            set {
                this.__IdAlneTia = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string IdObjektTeilnehmer {
            get {
                return this.__IdObjektTeilnehmer;
            }
            set {
                this.__IdObjektTeilnehmer = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Aktenzeichen {
            get {
                return this.__Aktenzeichen;
            }
            set {
                this.__Aktenzeichen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Status {
            get {
                return this.__Status;
            }
            set {
                this.__Status = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Statustext {
            get {
                return this.__Statustext;
            }
            set {
                this.__Statustext = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<DateTime> Gebotsende
        {
            get
            {
                // Null or empty text stands for "no deadline", so an empty Gebotsende element
                // reads back as null instead of failing to parse.
                if (String.IsNullOrEmpty(__GebotsendeStringRepresentation)) {
                    return null;
                }
                // Parses the XML date-time text and converts it to local time. Text that is not a
                // valid XML date-time makes XmlConvert throw a FormatException here, when the
                // property is read, not during deserialization.
                return System.Xml.XmlConvert.ToDateTime(__GebotsendeStringRepresentation, XmlDateTimeSerializationMode.Local);
            }
            set
            {
                if (value == null) {
                    // Clearing stores an empty string rather than null, so the element is still
                    // written, empty. Reading it back returns null through the check above.
                    __GebotsendeStringRepresentation = string.Empty;
                } else {
                    // Writes the value as local time with the local offset. A later get therefore
                    // returns a local DateTime for the same instant.
                    __GebotsendeStringRepresentation = System.Xml.XmlConvert.ToString(value.Value, XmlDateTimeSerializationMode.Local);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ManuellErfasstesAZ {
            get {
                return this.__ManuellErfasstesAZ;
            }
            set {
                this.__ManuellErfasstesAZ = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CarTVNummer {
            get {
                return this.__CarTVNummer;
            }
            set {
                this.__CarTVNummer = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string IdCarTV {
            get {
                return this.__IdCarTV;
            }
            set {
                this.__IdCarTV = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string IdWOM {
            get {
                return this.__IdWOM;
            }
            set {
                this.__IdWOM = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Gebote Gebote {
            get {
                // Reading creates and keeps an empty Gebote, so code that only inspects this
                // property still adds an empty Gebote element to the next output. Test __Gebote
                // for null to check presence without that side effect.
                if (__Gebote == null)
                {
                    __Gebote = new Gebote();
                }
                return this.__Gebote;
            }
            set {
                this.__Gebote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Userdata Userdata {
            get {
                // Same lazy creation as Gebote: a read alone adds an empty Userdata element.
                if (__Userdata == null) {
                    __Userdata = new Userdata();
                }
                return this.__Userdata;
            }
            set {
                this.__Userdata = value;
            }
        }
        
        /// <summary>
        /// The property name differs in case from the element name WBWKorridor. Only the field's
        /// mapping decides the XML name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WBWKorridor WbwKorridor {
            get {
                // Same side effect as the other lazy getters: reading adds an empty WBWKorridor
                // element.
                if (__WBWKorridor == null) {
                    __WBWKorridor = new WBWKorridor();
                }
                return this.__WBWKorridor;
            }
            set {
                this.__WBWKorridor = value;
            }
        }
    }

    /// <summary>
    /// Root element of the document. A reader must match the name given in XmlRoot, not the class
    /// name.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Objekte", IsNullable=false)]
    [System.Serializable()]
    public class Objekte {

        /// <summary>
        /// The version parts are kept as strings in unqualified attributes, so no numeric check or
        /// comparison happens here. Callers that compare versions have to parse them first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("VersionMajor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __VersionMajor;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("VersionMinor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __VersionMinor;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("VersionRevision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __VersionRevision;

        /// <summary>
        /// The sender id and the origin address travel as plain strings, and null values are left
        /// out.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("IdTeilnehmerExport", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __IdTeilnehmerExport;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Herkunftsadresse", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __Herkunftsadresse;

        /// <summary>
        /// A single reference, so this mapping carries one Objekt per document, not a list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Objekt", Type=typeof(Objekt), IsNullable=false)]
        public Objekt __Objekt;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VersionMajor {
            get {
                return this.__VersionMajor;
            }
            set {
                this.__VersionMajor = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VersionMinor {
            get {
                return this.__VersionMinor;
            }
            set {
                this.__VersionMinor = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VersionRevision {
            get {
                return this.__VersionRevision;
            }
            set {
                this.__VersionRevision = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string IdTeilnehmerExport {
            get {
                return this.__IdTeilnehmerExport;
            }
            set {
                this.__IdTeilnehmerExport = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Herkunftsadresse {
            get {
                return this.__Herkunftsadresse;
            }
            set {
                this.__Herkunftsadresse = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Objekt Objekt {
            get {
                // Reading Objekt on an empty root creates it, and the output then gains an Objekt
                // element.
                if (__Objekt == null)
                {
                    __Objekt = new Objekt();
                }
                return this.__Objekt;
            }
            set {
                this.__Objekt = value;
            }
        }
    }

    /// <summary>
    /// An amount as element text with its currency in the Waehrung attribute. For example, Value
    /// "1500" gives a Preis element whose text is 1500. Both parts stay strings, so no decimal
    /// parsing or culture-dependent formatting applies.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Preis")]
    [System.Serializable()]
    public class Preis {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Waehrung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __Waehrung;
        
        /// <summary>
        /// XmlText puts this string directly as the element content instead of in a child element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string __Value;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Waehrung {
            get {
                return this.__Waehrung;
            }
            set {
                this.__Waehrung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
    }

    /// <summary>
    /// A flag attribute plus text content. The Specified field decides whether the flag is written
    /// at all.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Storno")]
    [System.Serializable()]
    public class Storno {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Gesendet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
        public bool __Gesendet;
        
        /// <summary>
        /// Follows the XmlSerializer Specified convention for __Gesendet. While it is false the
        /// Gesendet attribute is omitted, and deserialization sets it to true when the attribute is
        /// present.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __GesendetSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string __Value;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Gesendet {
            get {
                return this.__Gesendet;
            }
            set {
                this.__Gesendet = value;
                // Setting Specified here means any assignment, even false, causes the attribute to
                // be written. The property cannot unset it; only the field can.
                this.__GesendetSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SVDienstleistung")]
    [System.Serializable()]
    public class SVDienstleistung {
        
        /// <summary>
        /// An ordinary unqualified attribute named XSIType, not the xsi:type attribute. The
        /// serializer does not use it to pick a derived type; it is carried as plain text.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("XSIType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __XSIType;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        public string __Value;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string XSIType {
            get {
                return this.__XSIType;
            }
            set {
                this.__XSIType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Value {
            get {
                return this.__Value;
            }
            set {
                this.__Value = value;
            }
        }
    }

    /// <summary>
    /// Groups three child objects, each beside a separate string element with an OID suffix. Object
    /// and OID are independent fields, and nothing here keeps them in step.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Userdata")]
    [System.Serializable()]
    public class Userdata {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="SVDienstleistung", Type=typeof(SVDienstleistung), IsNullable=false)]
        public SVDienstleistung __SVDienstleistung;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("SVDienstleistungOID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __SVDienstleistungOID;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Dienstleistungsobjekt", Type=typeof(Dienstleistungsobjekt), IsNullable=false)]
        public Dienstleistungsobjekt __Dienstleistungsobjekt;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("DienstleistungsobjektOID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __DienstleistungsobjektOID;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Feststellung", Type=typeof(Feststellung), IsNullable=false)]
        public Feststellung __Feststellung;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("FeststellungOID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        public string __FeststellungOID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SVDienstleistung SVDienstleistung {
            get {
                // Lazy like the other child getters: reading adds an empty SVDienstleistung
                // element to the output.
                if (__SVDienstleistung == null)
                {
                    __SVDienstleistung = new SVDienstleistung();
                }
                return this.__SVDienstleistung;
            }
            set {
                this.__SVDienstleistung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SVDienstleistungOID {
            get {
                return this.__SVDienstleistungOID;
            }
            set {
                this.__SVDienstleistungOID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Dienstleistungsobjekt Dienstleistungsobjekt {
            get {
                // Reading creates an empty Dienstleistungsobjekt, which then serializes.
                if (__Dienstleistungsobjekt == null)
                {
                    __Dienstleistungsobjekt = new Dienstleistungsobjekt();
                }
                return this.__Dienstleistungsobjekt;
            }
            set {
                this.__Dienstleistungsobjekt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DienstleistungsobjektOID {
            get {
                return this.__DienstleistungsobjektOID;
            }
            set {
                this.__DienstleistungsobjektOID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Feststellung Feststellung {
            get {
                // Reading creates an empty Feststellung, which then serializes.
                if (__Feststellung == null)
                {
                    __Feststellung = new Feststellung();
                }
                return this.__Feststellung;
            }
            set {
                this.__Feststellung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FeststellungOID {
            get {
                return this.__FeststellungOID;
            }
            set {
                this.__FeststellungOID = value;
            }
        }
    }

    /// <summary>
    /// Holds one attached file element plus four unattributed auto-properties.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WBWKorridor")]
    [System.Serializable()]
    public class WBWKorridor {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="WBWKorridorDatei", Type=typeof(WBWKorridorDatei), IsNullable=false)]
        public WBWKorridorDatei __WBWKorridorDatei;

        /// <summary>
        /// Lower-case property name. Only the field's attribute decides the XML name, and a read
        /// creates the file element on demand.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WBWKorridorDatei wbwKorridorDatei
        {
            get
            {
                if (__WBWKorridorDatei == null)
                {
                    __WBWKorridorDatei = new WBWKorridorDatei();
                }
                return this.__WBWKorridorDatei;
            }
            set
            {
                this.__WBWKorridorDatei = value;
            }
        }

        /// <summary>
        /// These auto-properties have no attributes, so the serializer writes them as elements
        /// named after the properties. Total, an int, is always written, as 0 if unset, while the
        /// string ones are omitted when null.
        /// </summary>
        public int Total { get; set; }
        public string SuchParameter { get; set; }
        /// <summary>
        /// Min and max are strings, so nothing here parses them or checks that min lies below max.
        /// </summary>
        public string KorridorMax { get; set; }
        public string KorridorMin { get; set; }
        

        /// <summary>
        /// Nested inside WBWKorridor but mapped with its own XML type name. The file type goes in
        /// the Dateityp attribute and the content in the element text, both as strings.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="WBWKorridorDatei")]
        [System.Serializable()]
        public class WBWKorridorDatei {
            
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
            [System.Xml.Serialization.XmlAttributeAttribute("Dateityp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
            public string __Dateityp;

            /// <summary>
            /// The file content is kept as text. This class does no encoding or decoding.
            /// </summary>
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
            [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
            public string __Value;

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public string Dateityp {
                get {
                    return this.__Dateityp;
                }
                set {
                    this.__Dateityp = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public string Value {
                get {
                    return this.__Value;
                }
                set {
                    this.__Value = value;
                }
            }
        }
    } // end of class WBWKorridor

    /// <summary>
    /// Wraps a single Preis element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Wert")]
    [System.Serializable()]
    public class Wert {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Preis", Type=typeof(Preis), IsNullable=false)]
        public Preis __Preis;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Preis Preis {
            get {
                // Reading Preis creates it on demand, so the Preis element then appears in the
                // output.
                if (__Preis == null)
                {
                    __Preis = new Preis();
                }
                return this.__Preis;
            }
            set {
                this.__Preis = value;
            }
        }

    }
}
