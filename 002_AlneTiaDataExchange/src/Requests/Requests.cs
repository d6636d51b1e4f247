namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;


    /// <summary>
    /// Beschreibt die möglichen Werte für die Angabe zum Eigentümer.
    /// </summary>
    [System.Serializable]
    public enum OwnerInfoValue { 
        /// <summary>
        /// Each XmlEnum string is what goes over the wire. Renaming a member leaves the XML
        /// unchanged, but changing the string breaks exchange with the marketplace.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("OwnerUnknown")]
        OwnerUnknown, 
        [System.Xml.Serialization.XmlEnumAttribute("OwnerInsuranceCompany")]
        OwnerInsuranceCompany, 
        [System.Xml.Serialization.XmlEnumAttribute("OwnerRegisteredKeeper")]
        OwnerRegisteredKeeper,
    }

    /// <summary>
    /// Beschreibt die möglichen Werte für die Partei.
    /// </summary>
    [System.Serializable]
    public enum Party { 
        /// <summary>
        /// The wire codes "0" and "1" happen to equal the ordinals. XmlSerializer still writes the
        /// attribute text, not the numeric value.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Offerer, 
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Buyer,
    }

    /// <summary>
    /// Beschreibt die möglichen Werte für eine Bewertung.
    /// </summary>
    [System.Serializable]
    public enum Rating { 
        /// <summary>
        /// Wire codes follow declaration order. Reordering members changes the ordinals but not the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Neutral, 
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Positive, 
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Negative,
    }

    /// <summary>
    /// Beschreibt die möglichen Werte für die Verkaufskategorie.
    /// </summary>
    public enum SaleCategoryValue { 
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        A, 
        [System.Xml.Serialization.XmlEnumAttribute("B")]
        B,
    }

    /// <summary>
    /// Beschreibt die möglichen Werte für die Verkaufsart.
    /// </summary>
    public enum SaleTypeValue { 
        /// <summary>
        /// The explicit values 1 to 3 match the wire codes. default(SaleTypeValue) is 0, which is
        /// no defined member and has no XML form.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Auction=1, 
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Sale=2, 
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        BidRound=3,
    }

    /// <summary>
    /// Beschreibt die möglichen Werte für die Handelsart.
    /// </summary>
    [System.Serializable]
    public enum TradeTypeValue { 
        /// <summary>
        /// Codes "0" to "4" are fixed by the attributes. Inserting a member shifts later ordinals
        /// but not what is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        MaximizedClosed, 
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        MaximizedOpen, 
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        MinimizedOpen, 
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        MinimizedClosed, 
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        FixedPrice,
    }

    /// <summary>
    /// Beschreibt die möglichen Werte für die Nutzungsart.
    /// </summary>
    public enum UsageTypeValue { 
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Unknown,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Private,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Business
    }

    /// <summary>
    /// Without XmlEnum attributes, XmlSerializer writes member names. The numbers matter only where
    /// values are cast to or stored as integers.
    /// </summary>
    public enum ViewElement
    {
        None = 0,
        CalculationPage = 100,
        CalculationContent = 101

    }
}
