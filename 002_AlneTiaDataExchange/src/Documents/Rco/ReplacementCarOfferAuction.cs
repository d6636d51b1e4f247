/*
 * Wraps one offer in a "subastas" root element, so a single "puja" can be serialized as a whole
 * document.
 */
namespace AlneTia.Data.Exchange.Documents.Rco
{
    using System.Xml.Serialization;

    [System.Serializable]
    [XmlRoot(ElementName = "subastas")]
    public class ReplacementCarOfferAuction
    {
        public ReplacementCarOfferAuction()
        {
            // Starts with an empty offer, so Offer is never null on a new instance.
            Offer = new ReplacementCarOffer();
        }

        [XmlElement(ElementName = "puja")]
        public ReplacementCarOffer Offer { get; set; }
    }
}
