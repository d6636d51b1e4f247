/*
 * Declares the version 01 enumerations for dealer type, document format, energy efficiency and
 * sorting. Where XmlEnum attributes appear they repeat the member names, so XML text and enum
 * names match. The two sort enumerations carry no attributes and rely on the serializer's default
 * of writing the member name.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v01
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    [System.Serializable]
    public enum DealerType {
        [System.Xml.Serialization.XmlEnumAttribute("Private")]
        Private,
        [System.Xml.Serialization.XmlEnumAttribute("Dealer")]
        Dealer,
        [System.Xml.Serialization.XmlEnumAttribute("Unknown")]
        Unknown,
    }

    [System.Serializable]
    public enum DocumentFormat {
        [System.Xml.Serialization.XmlEnumAttribute("PDF")]
        PDF,
    }

    /// <summary>
    /// Members A through G map one-to-one onto the same letters in XML.
    /// </summary>
    public enum EnergyEfficiency {
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        A,
        [System.Xml.Serialization.XmlEnumAttribute("B")]
        B,
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C,
        [System.Xml.Serialization.XmlEnumAttribute("D")]
        D,
        [System.Xml.Serialization.XmlEnumAttribute("E")]
        E,
        [System.Xml.Serialization.XmlEnumAttribute("F")]
        F,
        [System.Xml.Serialization.XmlEnumAttribute("G")]
        G,
    }

    /// <summary>
    /// Reordering members shifts integer values (Price 0, Color 2) but not XML text.
    /// </summary>
    public enum SortCriteria
    {
        Price,
        Distance,
        Color
    }
    public enum SortDirection
    {
        Ascending,
        Descending
    }

}
