/*
 * Maps an Equipments XML type for XmlSerializer as a flat set of thirty qualified boolean child
 * elements plus a Rank string attribute. Each element value lives in a public double-underscore
 * field that the serializer reads and writes. A property of the same name without underscores is
 * marked XmlIgnore and only forwards to that field, and its setter also sets a matching Specified
 * flag to true. All flags start true and nothing shown clears them, and the constructor writes
 * false through every property, so a new instance carries every element as false and Rank as null.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars
{
#pragma warning disable 1591

    /// <summary>
    /// XmlType gives the serialized type the name Equipments, so XML and schemas use that name
    /// while C# code refers to Equipments_OLD.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "Equipments")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Equipments_OLD
    {

        /// <summary>
        /// Every child element follows this pattern: ElementName must match the XML exactly,
        /// including case; DataType boolean makes the serializer write true or false and accept
        /// true, false, 1 or 0 on read; and IsNullable false means no xsi:nil is ever written for
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Klima", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Klima;

        /// <summary>
        /// An element absent from incoming XML leaves its field at the false set by the
        /// constructor, so absence and an explicit false read back the same.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Klimaautomatik", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Klimaautomatik;

        /// <summary>
        /// These fields are public because XmlSerializer only handles public members;
        /// EditorBrowsable Advanced hides them from code completion in editors that honour that
        /// setting, which steers callers to the properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Lederausstattung", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Lederausstattung;

        /// <summary>
        /// The serializer pairs each field with its flag by name, the field name plus Specified, so
        /// renaming a double-underscore field without renaming its flag breaks that pairing and the
        /// element is then written unconditionally.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ElektrischerFensterheber", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ElektrischerFensterheber;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Navigationssystem", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Navigationssystem;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ElektrischeSitze", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ElektrischeSitze;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Schiebedach", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Schiebedach;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Sitzheizung", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Sitzheizung;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CD", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __CD;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "RadioCassette", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __RadioCassette;

        /// <summary>
        /// Field value and flag together decide the output: value true with flag true writes true,
        /// value false with flag true writes false, and any value with flag false writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ABS", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ABS;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Airbag", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Airbag;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BeifahrerAirbag", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __BeifahrerAirbag;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Seitenairbags", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Seitenairbags;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Xenonscheinwerfer", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Xenonscheinwerfer;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Zentralverriegelung", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Zentralverriegelung;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Alarmanlage", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Alarmanlage;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Wegfahrsperre", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Wegfahrsperre;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Traktionskontrolle", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Traktionskontrolle;

        /// <summary>
        /// The XML name comes only from ElementName, so a field and its property could be renamed
        /// without changing the XML, provided the flag is renamed along with the field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ESP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ESP;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Allrad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Allrad;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Tuning", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Tuning;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Alufelgen", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Alufelgen;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Dachtraeger", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Dachtraeger;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Bordcomputer", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Bordcomputer;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ParkDistanceControl", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ParkDistanceControl;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Nebelscheinwerfer", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Nebelscheinwerfer;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Servolenkung", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Servolenkung;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Tempomat", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Tempomat;

        /// <summary>
        /// This is the last of the thirty element fields; Rank, declared after it, is an attribute
        /// and so appears on the enclosing element rather than among the children.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Anhaengerkupplung", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public bool __Anhaengerkupplung;

        /// <summary>
        /// Rank is the only attribute and has no Specified flag: a null value, which is what the
        /// constructor leaves, omits the attribute, and an empty string writes it with an empty
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "Rank", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)] public string __Rank;

        /// <summary>
        /// Rank passes straight through to __Rank with no flag bookkeeping, unlike every boolean
        /// property below.
        /// </summary>
        [XmlIgnore] public string Rank { get { return __Rank; } set { __Rank = value; } }
        /// <summary>
        /// Each boolean property is a thin wrapper over its field; the getter returns the field as
        /// the serializer left it, and the setter stores the value and marks the element as
        /// specified so that it will be written.
        /// </summary>
        [XmlIgnore] public bool Klima
        {
            get { return __Klima; }
            // Worked case: Klima = true sets __Klima to true and __KlimaSpecified to true, so the
            // output holds a Klima element with text true; Klima = false still writes the element,
            // now with false.
            set { __Klima = value; __KlimaSpecified = true; }
        }
        [XmlIgnore] public bool Klimaautomatik
        {
            get { return __Klimaautomatik; }
            // Writing __Klimaautomatik directly bypasses this setter and leaves the flag
            // untouched, which only changes the output if a caller has already set
            // __KlimaautomatikSpecified to false.
            set { __Klimaautomatik = value; __KlimaautomatikSpecified = true; }
        }
        [XmlIgnore] public bool Lederausstattung
        {
            get { return __Lederausstattung; }
            // Because the setter never clears the flag, no property can drop Lederausstattung from
            // the output; only the public flag field can do that.
            set { __Lederausstattung = value; __LederausstattungSpecified = true; }
        }
        [XmlIgnore] public bool ElektrischerFensterheber
        {
            get { return __ElektrischerFensterheber; }
            set { __ElektrischerFensterheber = value; __ElektrischerFensterheberSpecified = true; }
        }
        [XmlIgnore] public bool Navigationssystem
        {
            get { return __Navigationssystem; }
            set { __Navigationssystem = value; __NavigationssystemSpecified = true; }
        }
        [XmlIgnore] public bool ElektrischeSitze
        {
            get { return __ElektrischeSitze; }
            set { __ElektrischeSitze = value; __ElektrischeSitzeSpecified = true; }
        }
        [XmlIgnore] public bool Schiebedach
        {
            get { return __Schiebedach; }
            set { __Schiebedach = value; __SchiebedachSpecified = true; }
        }
        [XmlIgnore] public bool Sitzheizung
        {
            get { return __Sitzheizung; }
            set { __Sitzheizung = value; __SitzheizungSpecified = true; }
        }
        [XmlIgnore] public bool CD
        {
            get { return __CD; }
            set { __CD = value; __CDSpecified = true; }
        }
        [XmlIgnore] public bool RadioCassette
        {
            get { return __RadioCassette; }
            set { __RadioCassette = value; __RadioCassetteSpecified = true; }
        }
        /// <summary>
        /// The remaining properties follow the same wrapper pattern; their order has no effect on
        /// the XML, because they are ignored by the serializer and the fields shape the output.
        /// </summary>
        [XmlIgnore] public bool ABS
        {
            get { return __ABS; }
            set { __ABS = value; __ABSSpecified = true; }
        }
        [XmlIgnore] public bool Airbag
        {
            get { return __Airbag; }
            set { __Airbag = value; __AirbagSpecified = true; }
        }
        [XmlIgnore] public bool BeifahrerAirbag
        {
            get { return __BeifahrerAirbag; }
            set { __BeifahrerAirbag = value; __BeifahrerAirbagSpecified = true; }
        }
        [XmlIgnore] public bool Seitenairbags
        {
            get { return __Seitenairbags; }
            set { __Seitenairbags = value; __SeitenairbagsSpecified = true; }
        }
        [XmlIgnore] public bool Xenonscheinwerfer
        {
            get { return __Xenonscheinwerfer; }
            set { __Xenonscheinwerfer = value; __XenonscheinwerferSpecified = true; }
        }
        [XmlIgnore] public bool Zentralverriegelung
        {
            get { return __Zentralverriegelung; }
            set { __Zentralverriegelung = value; __ZentralverriegelungSpecified = true; }
        }
        [XmlIgnore] public bool Alarmanlage
        {
            get { return __Alarmanlage; }
            set { __Alarmanlage = value; __AlarmanlageSpecified = true; }
        }
        [XmlIgnore] public bool Wegfahrsperre
        {
            get { return __Wegfahrsperre; }
            set { __Wegfahrsperre = value; __WegfahrsperreSpecified = true; }
        }
        [XmlIgnore] public bool Traktionskontrolle
        {
            get { return __Traktionskontrolle; }
            set { __Traktionskontrolle = value; __TraktionskontrolleSpecified = true; }
        }
        [XmlIgnore] public bool ESP
        {
            get { return __ESP; }
            // As with the others, reading ESP after deserialization reflects the XML text, or
            // false when the element was missing.
            set { __ESP = value; __ESPSpecified = true; }
        }
        [XmlIgnore] public bool Allrad
        {
            get { return __Allrad; }
            // Assigning Allrad affects no other element; the booleans are independent, and the
            // class enforces no rules about combinations of them.
            set { __Allrad = value; __AllradSpecified = true; }
        }
        [XmlIgnore] public bool Tuning
        {
            get { return __Tuning; }
            set { __Tuning = value; __TuningSpecified = true; }
        }
        [XmlIgnore] public bool Alufelgen
        {
            get { return __Alufelgen; }
            set { __Alufelgen = value; __AlufelgenSpecified = true; }
        }
        [XmlIgnore] public bool Dachtraeger
        {
            get { return __Dachtraeger; }
            set { __Dachtraeger = value; __DachtraegerSpecified = true; }
        }
        [XmlIgnore] public bool Bordcomputer
        {
            get { return __Bordcomputer; }
            set { __Bordcomputer = value; __BordcomputerSpecified = true; }
        }
        [XmlIgnore] public bool ParkDistanceControl
        {
            get { return __ParkDistanceControl; }
            set { __ParkDistanceControl = value; __ParkDistanceControlSpecified = true; }
        }
        [XmlIgnore] public bool Nebelscheinwerfer
        {
            get { return __Nebelscheinwerfer; }
            set { __Nebelscheinwerfer = value; __NebelscheinwerferSpecified = true; }
        }
        [XmlIgnore] public bool Servolenkung
        {
            get { return __Servolenkung; }
            set { __Servolenkung = value; __ServolenkungSpecified = true; }
        }
        [XmlIgnore] public bool Tempomat
        {
            get { return __Tempomat; }
            set { __Tempomat = value; __TempomatSpecified = true; }
        }
        [XmlIgnore] public bool Anhaengerkupplung
        {
            get { return __Anhaengerkupplung; }
            // Setting a property twice is harmless: the second value replaces the first and the
            // flag simply stays true.
            set { __Anhaengerkupplung = value; __AnhaengerkupplungSpecified = true; }
        }
        /// <summary>
        /// The thirty Specified flags pair with the fields by name, and XmlSerializer uses them to
        /// decide whether to write each element. They are marked XmlIgnore so they never appear in
        /// the XML themselves, and they start true so every element is written by default.
        /// </summary>
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __KlimaSpecified = true;

        /// <summary>
        /// Setting one of these flags to false removes that element from the next serialization
        /// even though its field keeps its value; assigning the property again turns the flag back
        /// on.
        /// </summary>
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __KlimaautomatikSpecified = true;

        /// <summary>
        /// When reading XML, the serializer sets the flag to true for each element it finds; an
        /// absent element keeps whatever value its flag already had, which is true after
        /// construction.
        /// </summary>
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __LederausstattungSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ElektrischerFensterheberSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __NavigationssystemSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ElektrischeSitzeSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __SchiebedachSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __SitzheizungSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __CDSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __RadioCassetteSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ABSSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __AirbagSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __BeifahrerAirbagSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __SeitenairbagsSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __XenonscheinwerferSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ZentralverriegelungSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __AlarmanlageSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __WegfahrsperreSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __TraktionskontrolleSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ESPSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __AllradSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __TuningSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __AlufelgenSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __DachtraegerSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __BordcomputerSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ParkDistanceControlSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __NebelscheinwerferSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __ServolenkungSpecified = true;

        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __TempomatSpecified = true;

        /// <summary>
        /// This is the last flag; any new element field needs a matching flag, property and
        /// constructor line in the same style to behave like the others.
        /// </summary>
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)] public bool __AnhaengerkupplungSpecified = true;
        /// <summary>
        /// Every property is set to false through its setter, which also sets its flag. The fields
        /// would already be false and the flags already true from their initializers, so the end
        /// state is the same with or without any single line: all thirty elements are written with
        /// false, and Rank stays null, so no Rank attribute is written.
        /// </summary>
        public Equipments_OLD()
        {
            // After this line Klima reads false and __KlimaSpecified is true, so even an untouched
            // instance emits a Klima element with text false.
            Klima = false;
            Klimaautomatik = false;
            Lederausstattung = false;
            ElektrischerFensterheber = false;
            Navigationssystem = false;
            ElektrischeSitze = false;
            Schiebedach = false;
            Sitzheizung = false;
            CD = false;
            RadioCassette = false;
            ABS = false;
            Airbag = false;
            BeifahrerAirbag = false;
            Seitenairbags = false;
            Xenonscheinwerfer = false;
            Zentralverriegelung = false;
            Alarmanlage = false;
            Wegfahrsperre = false;
            Traktionskontrolle = false;
            ESP = false;
            Allrad = false;
            Tuning = false;
            Alufelgen = false;
            Dachtraeger = false;
            Bordcomputer = false;
            ParkDistanceControl = false;
            Nebelscheinwerfer = false;
            Servolenkung = false;
            Tempomat = false;
            // After the last assignment all thirty flags are true; a caller that wants fewer
            // elements in the output must set the unwanted flags to false afterwards.
            Anhaengerkupplung = false;
        }
        #pragma warning restore 1591
    }
}
