/*
 * Holds proxy settings: whether to use the default proxy, and otherwise a URI, user name, password
 * and domain. These serialize as the elements UseDefault, Uri, Username, Password and Domain.
 * Nothing checks that the URI or credentials are present when the default proxy is off.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class ProxyInfo : ICloneable
    {
        private bool useDefaultProxy;
        private string proxyUri;
        private string proxyUsername;
        private string proxyPassword;
        private string proxyDomain;

        /// <summary>
        /// Defaults to the default proxy, so deserializing XML that lacks a UseDefault element
        /// keeps true.
        /// </summary>
        public ProxyInfo()
        {
            this.useDefaultProxy = true;
        }

        /// <summary>
        /// Takes useDefaultProxy as given; the explicit settings are stored even when it is true.
        /// </summary>
        public ProxyInfo(bool useDefaultProxy, string proxyUri, string proxyUsername, string proxyPassword, string proxyDomain)
        {
            this.useDefaultProxy = useDefaultProxy;
            this.proxyUri = proxyUri;
            this.proxyUsername = proxyUsername;
            this.proxyPassword = proxyPassword;
            this.proxyDomain = proxyDomain;
        }

        [XmlElement("UseDefault")]
        public bool UseDefaultProxy
        {
            get { return this.useDefaultProxy; }
            set { this.useDefaultProxy = value; }
        }

        [XmlElement("Uri")]
        public string ProxyUri
        {
            get { return this.proxyUri; }
            set { this.proxyUri = value; }
        }

        [XmlElement("Username")]
        public string ProxyUsername
        {
            get { return this.proxyUsername; }
            set { this.proxyUsername = value; }
        }

        [XmlElement("Password")]
        public string ProxyPassword
        {
            get { return this.proxyPassword; }
            set { this.proxyPassword = value; }
        }

        [XmlElement("Domain")]
        public string ProxyDomain
        {
            get { return this.proxyDomain; }
            set { this.proxyDomain = value; }
        }

        /// <summary>
        /// Holds only a bool and strings, so the copy changes independently of its source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
