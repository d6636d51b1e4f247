using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Serialized as an element whose text is Value, with UserID and GroupID as attributes. Null
    /// attributes are left out.
    /// </summary>
    [Serializable]
    [XmlType]
    public class Purchaser
    {
        private string userID;
        private string groupID;
        private string value;
        
        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        /// <value>The user ID.</value>
        [XmlAttribute]
        public string UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        /// <summary>
        /// Gets or sets the group ID.
        /// </summary>
        /// <value>The group ID.</value>
        [XmlAttribute]
        public string GroupID
        {
            get { return this.groupID; }
            set { this.groupID = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [XmlText]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
