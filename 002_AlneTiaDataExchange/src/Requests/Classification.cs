/*
 * Groups several identifier strings for one classification, each written as its own XML element.
 * It also holds a list of TypeCode entries, each of which pairs a code with the numeric ID of its
 * source.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Summary description for Classification.
	/// </summary>
	[Serializable()]
	[XmlTypeAttribute]
	public class Classification
    {
        #region Fields

        private string datID;
        private string schwackeID;
        private string hsn;
        private string tsn;
        /// <summary>
        /// Initialized to an empty list so that callers can add codes directly without creating the
        /// list first.
        /// </summary>
        private List<TypeCode> typeCodes = new List<TypeCode>();       
        #endregion

        #region Properties

        [XmlElement]
        public string DATID
        {
            get { return datID; }
            set { datID = value; }
        }

        [XmlElement]
        public string SchwackeID
        {
            get { return schwackeID; }
            set { schwackeID = value; }
        }

        [XmlElement]
        public string HSN
        {
            get { return hsn; }
            set { hsn = value; }
        }

        [XmlElement]
        public string TSN
        {
            get { return tsn; }
            set { tsn = value; }
        }

        /// <summary>
        /// XmlArray writes the entries inside a TypeCodes wrapper element, with one child element
        /// per TypeCode. The setter can replace the list, including with null.
        /// </summary>
        [XmlArray]
        public List<TypeCode> TypeCodes
        {
            get { return typeCodes; }
            set { typeCodes = value; }
        }              
        #endregion
    }
}
