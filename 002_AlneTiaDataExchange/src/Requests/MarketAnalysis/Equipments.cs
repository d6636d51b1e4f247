/*
 * Groups thirty named Equipment entries under one XML element, together with a Rank attribute and
 * a UseDefaultPriority flag. Each entry serializes as a child element whose name matches its
 * property, and each holds its own Priority attribute and boolean text. The constructor fills
 * every entry, so a fresh instance serializes with all thirty elements present. XmlSerializer runs
 * that constructor before reading, so any element missing from the input keeps its default of
 * priority 0 and false.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests.MarketAnalysis
{
	[Serializable]
	[XmlType(TypeName = "Equipments")]
	public class Equipments
	{ 

		/// <summary>
		/// Serialized as the Rank attribute and initialised to an empty string, so it is written as
		/// an empty attribute. Only a null value leaves the attribute out.
		/// </summary>
		string rank; 
		bool useDefaultPriority;
		/// <summary>
		/// Backing fields for the thirty entries. The constructor replaces each with a new
		/// Equipment. A setter can later put null back, and then that element is left out of the
		/// XML.
		/// </summary>
		Equipment klima;
		Equipment klimaautomatik;
		Equipment lederausstattung;
		Equipment elektrischerFensterheber;
		Equipment navigationssystem;
		Equipment elektrischeSitze;
		Equipment schiebedach;
		Equipment sitzheizung;
		Equipment cd;
		Equipment radioCassette;
		Equipment abs;
		Equipment airbag;
		Equipment beifahrerAirbag;
		Equipment seitenAirbags;
		Equipment xenonscheinwerfer;
		Equipment zentralverriegelung;
		Equipment alarmanlage;
		Equipment wegfahrsperre;
		Equipment traktionskontrolle;
		Equipment esp;
		Equipment allrad;
		Equipment tuning;
		Equipment alufelgen;
		Equipment dachtraeger;
		Equipment bordcomputer;
		Equipment parkDistanceControl;
		Equipment nebelscheinwerfer;
		Equipment servolenkung;
		Equipment tempomat;
		Equipment anhaengerkupplung;

		/// <summary>
		/// Assigns through the properties in an order unrelated to their declaration order; the
		/// assignment order has no effect on the XML produced. Every entry gets its own Equipment
		/// instance, so changing one entry's priority or flag never affects another.
		/// </summary>
		public Equipments () 
		{
			this.Rank = string.Empty; 
			// Starts true, so a request built in code carries UseDefaultPriority true unless a
			// caller changes it.
			this.UseDefaultPriority = true;
			this.ABS = new Equipment();
			this.Airbag = new Equipment();
			this.Alarmanlage = new Equipment();
			this.Allrad = new Equipment();
			this.Alufelgen = new Equipment();
			this.Anhaengerkupplung = new Equipment();
			this.BeifahrerAirbag = new Equipment();
			this.Bordcomputer = new Equipment();
			this.CD = new Equipment();
			this.Dachtraeger = new Equipment();
			this.ElektrischerFensterheber = new Equipment();
			this.ElektrischeSitze = new Equipment();
			this.ESP = new Equipment();
			this.Klima = new Equipment();
			this.Klimaautomatik = new Equipment();
			this.Lederausstattung = new Equipment();
			this.Navigationssystem = new Equipment();
			this.Nebelscheinwerfer = new Equipment();
			this.ParkDistanceControl = new Equipment();
			this.RadioCassette = new Equipment();
			this.Schiebedach = new Equipment();
			this.Seitenairbags = new Equipment();
			this.Servolenkung = new Equipment();
			this.Sitzheizung = new Equipment();
			this.Tempomat = new Equipment();
			this.Traktionskontrolle = new Equipment();
			this.Tuning = new Equipment();
			this.Wegfahrsperre = new Equipment();
			this.Xenonscheinwerfer = new Equipment();
			this.Zentralverriegelung = new Equipment();
		}

		[XmlAttribute]
		public string  Rank { get { return rank; } set { rank = value; } }
		/// <summary>
		/// Has no XML marking, so XmlSerializer writes it by default as a child element named
		/// UseDefaultPriority, containing true or false.
		/// </summary>
		public bool  UseDefaultPriority { get { return useDefaultPriority; } set { useDefaultPriority = value; } }

		/// <summary>
		/// Each ElementName repeats its property name. Because of this attribute, renaming a
		/// property in code does not change the XML name, and incoming XML must keep using these
		/// exact names.
		/// </summary>
		[XmlElement(ElementName = "Klima")]
		public Equipment Klima { get { return klima; } set { klima = value; } }

		[XmlElement(ElementName = "Klimaautomatik")]
		public Equipment Klimaautomatik { get { return klimaautomatik; } set { klimaautomatik = value; } }

		[XmlElement(ElementName = "Lederausstattung")]
		public Equipment Lederausstattung { get { return lederausstattung; } set { lederausstattung = value; } }

		[XmlElement(ElementName = "ElektrischerFensterheber")]
		public Equipment ElektrischerFensterheber { get { return elektrischerFensterheber; } set { elektrischerFensterheber = value; } }

		[XmlElement(ElementName = "Navigationssystem")]
		public Equipment Navigationssystem { get { return navigationssystem; } set { navigationssystem = value; } }

		[XmlElement(ElementName = "ElektrischeSitze")]
		public Equipment ElektrischeSitze { get { return elektrischeSitze; } set { elektrischeSitze = value; } }

		[XmlElement(ElementName = "Schiebedach")]
		public Equipment Schiebedach { get { return schiebedach; } set { schiebedach = value; } }

		[XmlElement(ElementName = "Sitzheizung")]
		public Equipment Sitzheizung { get { return sitzheizung; } set { sitzheizung = value; } }

		[XmlElement(ElementName = "CD")]
		public Equipment CD { get { return cd; } set { cd = value; } }

		[XmlElement(ElementName = "RadioCassette")]
		public Equipment RadioCassette { get { return radioCassette; } set { radioCassette = value; } }

		[XmlElement(ElementName = "ABS")]
		public Equipment ABS { get { return abs; } set { abs = value; } }

		[XmlElement(ElementName = "Airbag")]
		public Equipment Airbag { get { return airbag; } set { airbag = value; } }

		[XmlElement(ElementName = "BeifahrerAirbag")]
		public Equipment BeifahrerAirbag { get { return beifahrerAirbag; } set { beifahrerAirbag = value; } }

		/// <summary>
		/// The element name is Seitenairbags with a lower-case a, while the backing field is
		/// seitenAirbags. XML names are case-sensitive, so input must spell it exactly as the
		/// element name.
		/// </summary>
		[XmlElement(ElementName = "Seitenairbags")]
		public Equipment Seitenairbags { get { return seitenAirbags; } set { seitenAirbags = value; } }

		[XmlElement(ElementName = "Xenonscheinwerfer")]
		public Equipment Xenonscheinwerfer { get { return xenonscheinwerfer; } set { xenonscheinwerfer = value; } }

		[XmlElement(ElementName = "Zentralverriegelung")]
		public Equipment Zentralverriegelung { get { return zentralverriegelung; } set { zentralverriegelung = value; } }

		[XmlElement(ElementName = "Alarmanlage")]
		public Equipment Alarmanlage { get { return alarmanlage; } set { alarmanlage = value; } }

		[XmlElement(ElementName = "Wegfahrsperre")]
		public Equipment Wegfahrsperre { get { return wegfahrsperre; } set { wegfahrsperre = value; } }

		[XmlElement(ElementName = "Traktionskontrolle")]
		public Equipment Traktionskontrolle { get { return traktionskontrolle; } set { traktionskontrolle = value; } }

		[XmlElement(ElementName = "ESP")]
		public Equipment ESP { get { return esp; } set { esp = value; } }

		[XmlElement(ElementName = "Allrad")]
		public Equipment Allrad { get { return allrad; } set { allrad = value; } }

		[XmlElement(ElementName = "Tuning")]
		public Equipment Tuning { get { return tuning; } set { tuning = value; } }

		[XmlElement(ElementName = "Alufelgen")]
		public Equipment Alufelgen { get { return alufelgen; } set { alufelgen = value; } }

		[XmlElement(ElementName = "Dachtraeger")]
		public Equipment Dachtraeger { get { return dachtraeger; } set { dachtraeger = value; } }

		[XmlElement(ElementName = "Bordcomputer")]
		public Equipment Bordcomputer { get { return bordcomputer; } set { bordcomputer = value; } }

		[XmlElement(ElementName = "ParkDistanceControl")]
		public Equipment ParkDistanceControl { get { return parkDistanceControl; } set { parkDistanceControl = value; } }

		[XmlElement(ElementName = "Nebelscheinwerfer")]
		public Equipment Nebelscheinwerfer { get { return nebelscheinwerfer; } set { nebelscheinwerfer = value; } }

		[XmlElement(ElementName = "Servolenkung")]
		public Equipment Servolenkung { get { return servolenkung; } set { servolenkung = value; } }

		[XmlElement(ElementName = "Tempomat")]
		public Equipment Tempomat { get { return tempomat; } set { tempomat = value; } }

		[XmlElement(ElementName = "Anhaengerkupplung")]
		public Equipment Anhaengerkupplung { get { return anhaengerkupplung; } set { anhaengerkupplung = value; } }

	}
}
