/*
 * Maps the "puja" offer element onto a class that XmlSerializer reads and writes. Each property
 * carries the XML element name it uses, and the alternatives are nested under an "alternativas"
 * wrapper with one "alternativa" element per item.
 */
namespace AlneTia.Data.Exchange.Documents.Rco
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.Serializable]
    [XmlRoot(ElementName = "puja")]
    public class ReplacementCarOffer
    {
        public ReplacementCarOffer()
        {
            // The list is created here so that code can add alternatives straight away, and an
            // offer without alternatives still writes an empty "alternativas" wrapper.
            RcoAlternatives = new List<ReplacementCarOfferAlternative>();
        }

        [XmlElement(ElementName = "ref_alnetia")]
        public string AlneTiaId { get; set; }

        [XmlElement(ElementName = "aseguradora")]
        public string InsuranceCompany { get; set; }

        [XmlElement(ElementName = "marca")]
        public string Manufacturer { get; set; }

        [XmlElement(ElementName = "modelo")]
        public string Model { get; set; }

        [XmlElement(ElementName = "version")]
        public string Version { get; set; }

        [XmlElement(ElementName = "provincia")]
        public string Province { get; set; }

        [XmlElement(ElementName = "ref_puja_cyc")]
        public string CycBidReferenceNumber { get; set; }

        /// <summary>
        /// These are non-nullable decimals, so they are always written, and a missing element reads
        /// back as 0.
        /// </summary>
        [XmlElement(ElementName = "precio_oficial")]
        public decimal OfficialPrice { get; set; }

        [XmlElement(ElementName = "precio_cyc")]
        public decimal CycPrice { get; set; }

        [XmlElement(ElementName = "campania_oficial")]
        public decimal OfficialCampania { get; set; }

        /// <summary>
        /// This is a bool, written as "true" or "false", not as a number like the decimal fields
        /// around it.
        /// </summary>
        [XmlElement(ElementName = "campania_oficial_porcentaje")]
        public bool OfficialCampaniaPercentage { get; set; }

        [XmlElement(ElementName = "ahorro_extra")]
        public decimal ExtraSavings { get; set; }

        [XmlElement(ElementName = "foto_name")]
        public string PhotoFileName { get; set; }

        /// <summary>
        /// This has no XmlElement attribute, so XmlSerializer uses the property name "Photo" as the
        /// element name and writes the bytes as base64 text.
        /// </summary>
        public byte[] Photo { get; set; }

        [XmlArray("alternativas")]
        [XmlArrayItem("alternativa")]
        public List<ReplacementCarOfferAlternative> RcoAlternatives { get; set; }
    }
}
