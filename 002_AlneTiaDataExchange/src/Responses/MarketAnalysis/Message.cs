/*
 * Represents a response message with a Showable attribute and MessageID and Text child elements.
 * The constructor presets showable to true, the ID to 0 and the text to empty. A message missing
 * those parts therefore deserializes as showable, with ID 0 and an empty text rather than null.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "Message")]
    public class Message
    {
        #region Fields

        private Boolean showable;
        private Int32 messageID;
        private String text;

        #endregion Fields

        public Message()
        {
            showable = true;
            messageID = 0;
            text = String.Empty;
        }

        #region Properties

        /// <summary>
        /// AttributeName repeats the property name, so the XML attribute is Showable with a capital
        /// S.
        /// </summary>
        [XmlAttribute(AttributeName = "Showable")]
        public Boolean Showable
        {
            get { return showable; }
            set { showable = value; }
        }

        [XmlElement]
        public Int32 MessageID
        {
            get { return messageID; }
            set { messageID = value; }
        }

        [XmlElement]
        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        #endregion Properties
    }
}
