/*
 * Holds a free-text value that is written as the element's XML text content, with an Origin value
 * written as an attribute. OriginText gives a display label for that origin.
 */
using System;

namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Summary description for AdditionalInfo.
	/// </summary>
	[Serializable()]
	public class AdditionalInfo
	{
		#region Fields

		private Origin origin;
		private string data;

		#endregion
		
		#region Properties

        [System.Xml.Serialization.XmlAttribute]
        public Origin Origin
        {
            get { return this.origin; }
            set { this.origin = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string OriginText
        {
            get
            {
                // If Origin still has its default value, the fixed text "SCHADR" is returned
                // instead of the ToString of the default. Callers therefore always get a non-null
                // label.
                if (this.origin != default(Origin)) return this.origin.ToString();
                return "SCHADR";
            }
        }
		
		[System.Xml.Serialization.XmlText]
        public string Data
		{
			get { return this.data; }
			set { this.data = value; }
		}
		
		#endregion		
	}
}
