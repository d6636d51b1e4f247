using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{
    /// <summary>
    /// Serialized as an element whose text is Value, with a Blocked attribute.
    /// </summary>
    [Serializable]
    [XmlType]
    public class PostProcessing
    {
        private bool blocked;
        private bool blockedSpecified;
        private string value;

        /// <summary>
        /// Initializes a new instance of the <see cref="PostProcessing"/> class.
        /// </summary>
        public PostProcessing()
        {
            // This goes through the setter, so BlockedSpecified starts as true and a new instance
            // always writes Blocked="false". Clear BlockedSpecified to leave the attribute out.
            this.Blocked = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PostProcessing"/> is blocked.
        /// </summary>
        /// <value><c>true</c> if blocked; otherwise, <c>false</c>.</value>
        [XmlAttribute]
        public bool Blocked
        {
            get { return this.blocked; }
            set
            {
                this.blocked = value;
                this.blockedSpecified = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [blocked specified].
        /// </summary>
        /// <value><c>true</c> if [blocked specified]; otherwise, <c>false</c>.</value>
        [XmlIgnore()]
        public bool BlockedSpecified
        {
            get { return this.blockedSpecified; }
            set { this.blockedSpecified = value; }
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
