/*
 * Pairs a code string with the numeric ID of its source and optional extra text. It is serialized
 * as an element whose attributes are SourceID and Code and whose text content is AdditionalData.
 * Classification keeps a list of these. Inside this namespace the name TypeCode refers to this
 * class rather than System.TypeCode, because types in the enclosing namespace take precedence over
 * using directives.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Summary description for TypeCode.
	/// </summary>
	[Serializable()]
	[XmlTypeAttribute]
	public class TypeCode
	{
        #region Fields
        private int sourceID;
		private string code;
        private string additionalData;
        #endregion
        
        #region Constructors

        public TypeCode()
		{
        }

        public TypeCode(int sourceID, string code, string additionalData)
        {
            this.sourceID = sourceID;
            this.code = code;
            this.additionalData = additionalData;
        }

        #endregion

        #region Properties

        [XmlAttributeAttribute()]
        public int SourceID
        {
            get { return this.sourceID; }
            set { this.sourceID = value; }
        }

        [XmlAttributeAttribute()]
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        /// <summary>
        /// Written as the element's text, so XML readers see it as content rather than as an
        /// attribute.
        /// </summary>
        [XmlText()]
        public string AdditionalData
        {
            get { return this.additionalData; }
            set { this.additionalData = value; }
        } 
        #endregion
    }
}
