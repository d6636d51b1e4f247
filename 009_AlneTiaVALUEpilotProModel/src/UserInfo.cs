/*
 * Holds a user ID, password and e-mail address, serialized as the ID, Password and Email elements;
 * the parameterless constructor leaves all three null. Unlike the other settings sections, it has
 * no Clone method.
 */
using System.Xml.Serialization;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class UserInfo
    {
        private string userID;
        private string userPassword;
        private string emailAdress;

        public UserInfo()
        {
        }

        public UserInfo(string userID, string userPassword, string emailAdress)
        {
            this.userID = userID;
            this.userPassword = userPassword;
            this.emailAdress = emailAdress;
        }

        [XmlElement("ID")]
        public string UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        [XmlElement("Password")]
        public string UserPassword
        {
            get { return this.userPassword; }
            set { this.userPassword = value; }
        }

        [XmlElement("Email")]
        public string EmailAdress
        {
            get { return this.emailAdress; }
            set { this.emailAdress = value; }
        }
    }
}
