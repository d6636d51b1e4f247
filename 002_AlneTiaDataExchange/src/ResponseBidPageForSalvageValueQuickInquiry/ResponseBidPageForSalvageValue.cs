/*
 * Declares the schema version constant and the position values used by this response's XML.
 */
namespace AlneTia.Data.Exchange.ResponseBidPageForSalvageValueQuickInquiry
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    public struct Declarations
    {
        public const string SchemaVersion = "";
    }

    /// <summary>
    /// Beschreibt die möglichen Positionswerte.
    /// </summary>
    [System.Serializable]
    public enum Pos {
        /// <summary>
        /// The serializer writes digit text, so _1 (integer 0) appears as "1".
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        _1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        _2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        _3
    }

}
