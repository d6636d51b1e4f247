/*
 * Describes two XML fragments. ResultsBoundary holds a pair of integer result bounds. Equipments
 * is a list of 31 features, each one Equipment element carrying an integer Priority attribute and
 * a boolean text value. ResultsBoundary uses the double-underscore field mapping with Specified
 * flags, while Equipments and Equipment keep private fields and let XmlSerializer map their public
 * properties directly. Constructors supply every default: a new ResultsBoundary asks for 1 to 150,
 * and a new Equipments serializes with all features present, false and at priority 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace AlneTia.Data.Exchange.RequestMarketAnalysisForUsedCars {
    /// <summary>
    /// Two integer elements, MinResults and MaxResults. Each is paired by name with a Specified
    /// flag, for example __MinResults with __MinResultsSpecified, which XmlSerializer checks before
    /// writing the element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ResultsBoundary")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [Serializable]
    public class ResultsBoundary {

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MinResults", IsNullable = false, DataType = "int", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __MinResults;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MaxResults", IsNullable = false, DataType = "int", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __MaxResults;

        /// <summary>
        /// Both flags start true and each setter sets its flag again, so an element is dropped only
        /// if a caller clears its flag directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MinResultsSpecified = true;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MaxResultsSpecified = true;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int MinResults
		{
			get
			{
				return this.__MinResults;
			}
			set
			{
				this.__MinResults = value;
				this.__MinResultsSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int MaxResults
		{
			get
			{
				return this.__MaxResults;
			}
			set
			{
				this.__MaxResults = value;
				this.__MaxResultsSpecified = true;
			}
		}

        /// <summary>
        /// Setting through the properties marks both values as specified, so a new instance
        /// serializes as MinResults 1 and MaxResults 150. The setters accept any int and do not
        /// compare the two values.
        /// </summary>
        public ResultsBoundary()
        {
			this.MinResults = 1;
			this.MaxResults = 150;
        }
    }

    /// <summary>
    /// No attribute renames these members. Rank becomes an attribute, UseDefaultPriority a child
    /// element, and each Equipment property one element named after it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Equipments")]
    [Serializable]
    public class Equipments {

        private System.String rank;

        private System.Boolean useDefaultPriority;

        private Equipment klima;

        private Equipment klimaautomatik;

        private Equipment lederausstattung;

        private Equipment elektrischerFensterheber;

        private Equipment navigationssystem;

        private Equipment elektrischeSitze;

        private Equipment schiebedach;

        private Equipment sitzheizung;

        private Equipment cd;

        private Equipment radioCassette;

        private Equipment abs;

        private Equipment airbag;

        private Equipment beifahrerAirbag;

        private Equipment seitenAirbags;

        private Equipment xenonscheinwerfer;

        private Equipment zentralverriegelung;

        private Equipment alarmanlage;

        private Equipment wegfahrsperre;

        private Equipment traktionskontrolle;

        private Equipment esp;

        private Equipment allrad;

        private Equipment tuning;

        private Equipment alufelgen;

        private Equipment dachtraeger;

        private Equipment bordcomputer;

        private Equipment parkDistanceControl;

        private Equipment nebelscheinwerfer;

        private Equipment servolenkung;

        private Equipment tempomat;

        private Equipment anhaengerkupplung;

        private Equipment partikelfilter;

		/// <summary>
		/// Gives each of the 31 Equipment properties its own new instance, so none is null and all
		/// 31 elements are written, each like &lt;Klima Priority="0"&gt;false&lt;/Klima&gt;. The
		/// instances are separate, so changing one feature's priority leaves the others alone. When
		/// reading, XmlSerializer runs this constructor first, so features missing from the XML
		/// keep these defaults. Rank starts empty rather than null and is therefore written as an
		/// empty attribute.
		/// </summary>
		public Equipments()
		{
			Rank = string.Empty;
			UseDefaultPriority = true;
			ABS = new Equipment();
			Airbag = new Equipment();
			Alarmanlage = new Equipment();
			Allrad = new Equipment();
			Alufelgen = new Equipment();
			Anhaengerkupplung = new Equipment();
			BeifahrerAirbag = new Equipment();
			Bordcomputer = new Equipment();
			CD = new Equipment();
			Dachtraeger = new Equipment();
			ElektrischerFensterheber = new Equipment();
			ElektrischeSitze = new Equipment();
			ESP = new Equipment();
			Klima = new Equipment();
			Klimaautomatik = new Equipment();
			Lederausstattung = new Equipment();
			Navigationssystem = new Equipment();
			Nebelscheinwerfer = new Equipment();
			ParkDistanceControl = new Equipment();
			Partikelfilter = new Equipment();
			RadioCassette = new Equipment();
			Schiebedach = new Equipment();
			Seitenairbags = new Equipment();
			Servolenkung = new Equipment();
			Sitzheizung = new Equipment();
			Tempomat = new Equipment();
			Traktionskontrolle = new Equipment();
			Tuning	= new Equipment();
			Wegfahrsperre = new Equipment();
			Xenonscheinwerfer = new Equipment();
			Zentralverriegelung = new Equipment();
		}

        /// <summary>
        /// Written as an attribute on the Equipments element. It is a plain string with no format
        /// enforced here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.String Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }

        /// <summary>
        /// Carries no XML attribute, so XmlSerializer maps it by default to a child element named
        /// UseDefaultPriority holding true or false. The constructor starts it at true.
        /// </summary>
        public System.Boolean UseDefaultPriority
        {
            get { return this.useDefaultPriority; }
            set { this.useDefaultPriority = value; }
        }

        /// <summary>
        /// Assigning null to any of these properties drops that element from the output, because
        /// the element is not marked nullable. Reading such a document back restores the
        /// constructor's default for it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Klima")]
        public Equipment Klima
        {
            get { return this.klima; }
            set { this.klima = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Klimaautomatik")]
        public Equipment Klimaautomatik
        {
            get { return this.klimaautomatik; }
            set { this.klimaautomatik = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Lederausstattung")]
        public Equipment Lederausstattung
        {
            get { return this.lederausstattung; }
            set { this.lederausstattung = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ElektrischerFensterheber")]
        public Equipment ElektrischerFensterheber
        {
            get { return this.elektrischerFensterheber; }
            set { this.elektrischerFensterheber = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Navigationssystem")]
        public Equipment Navigationssystem
        {
            get { return this.navigationssystem; }
            set { this.navigationssystem = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ElektrischeSitze")]
        public Equipment ElektrischeSitze
        {
            get { return this.elektrischeSitze; }
            set { this.elektrischeSitze = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Schiebedach")]
        public Equipment Schiebedach
        {
            get { return this.schiebedach; }
            set { this.schiebedach = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Sitzheizung")]
        public Equipment Sitzheizung
        {
            get { return this.sitzheizung; }
            set { this.sitzheizung = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CD")]
        public Equipment CD
        {
            get { return this.cd; }
            set { this.cd = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "RadioCassette")]
        public Equipment RadioCassette
        {
            get { return this.radioCassette; }
            set { this.radioCassette = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ABS")]
        public Equipment ABS
        {
            get { return this.abs; }
            set { this.abs = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Airbag")]
        public Equipment Airbag
        {
            get { return this.airbag; }
            set { this.airbag = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BeifahrerAirbag")]
        public Equipment BeifahrerAirbag
        {
            get { return this.beifahrerAirbag; }
            set { this.beifahrerAirbag = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Seitenairbags")]
        public Equipment Seitenairbags
        {
            get { return this.seitenAirbags; }
            set { this.seitenAirbags = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Xenonscheinwerfer")]
        public Equipment Xenonscheinwerfer
        {
            get { return this.xenonscheinwerfer; }
            set { this.xenonscheinwerfer = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Zentralverriegelung")]
        public Equipment Zentralverriegelung
        {
            get { return this.zentralverriegelung; }
            set { this.zentralverriegelung = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Alarmanlage")]
        public Equipment Alarmanlage
        {
            get { return this.alarmanlage; }
            set { this.alarmanlage = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Wegfahrsperre")]
        public Equipment Wegfahrsperre
        {
            get { return this.wegfahrsperre; }
            set { this.wegfahrsperre = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Traktionskontrolle")]
        public Equipment Traktionskontrolle
        {
            get { return this.traktionskontrolle; }
            set { this.traktionskontrolle = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ESP")]
        public Equipment ESP
        {
            get { return this.esp; }
            set { this.esp = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Allrad")]
        public Equipment Allrad
        {
            get { return this.allrad; }
            set { this.allrad = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Tuning")]
        public Equipment Tuning
        {
            get { return this.tuning; }
            set { this.tuning = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Alufelgen")]
        public Equipment Alufelgen
        {
            get { return this.alufelgen; }
            set { this.alufelgen = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Dachtraeger")]
        public Equipment Dachtraeger
        {
            get { return this.dachtraeger; }
            set { this.dachtraeger = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Bordcomputer")]
        public Equipment Bordcomputer
        {
            get { return this.bordcomputer; }
            set { this.bordcomputer = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ParkDistanceControl")]
        public Equipment ParkDistanceControl
        {
            get { return this.parkDistanceControl; }
            set { this.parkDistanceControl = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Nebelscheinwerfer")]
        public Equipment Nebelscheinwerfer
        {
            get { return this.nebelscheinwerfer; }
            set { this.nebelscheinwerfer = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Servolenkung")]
        public Equipment Servolenkung
        {
            get { return this.servolenkung; }
            set { this.servolenkung = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Tempomat")]
        public Equipment Tempomat
        {
            get { return this.tempomat; }
            set { this.tempomat = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Anhaengerkupplung")]
        public Equipment Anhaengerkupplung
        {
            get { return this.anhaengerkupplung; }
            set { this.anhaengerkupplung = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Partikelfilter")]
        public Equipment Partikelfilter
        {
            get { return this.partikelfilter; }
            set { this.partikelfilter = value; }
        }
    }

    /// <summary>
    /// One feature entry. Priority is an attribute and Value is the element's text, so with
    /// illustrative numbers a feature reads as &lt;ESP Priority="2"&gt;true&lt;/ESP&gt;.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Equipment")]
    [Serializable]
    public class Equipment {

        private System.Int32 priority;

        private System.Boolean value;

		/// <summary>
		/// A missing Priority attribute on reading leaves this 0 in place.
		/// </summary>
		public Equipment()
		{
			Priority = 0;
			Value = false;
		}

        /// <summary>
        /// An XmlAttribute with no name uses the property name, giving the attribute name Priority.
        /// Any Int32 is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Int32 Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        /// <summary>
        /// XmlText puts the boolean directly into the element's content as true or false. Reading
        /// accepts those words and also 1 or 0.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public System.Boolean Value
        {
            get { return this.value; }
            // The field shares its name with the setter's implicit parameter, so this.value is
            // needed to reach the field. Without the prefix the assignment would only write the
            // parameter to itself.
            set { this.value = value; }
        }
    }
}
