/*
 * Holds the program's settings in five sections (user, folder, proxy, transaction and interface)
 * and maps them to an XML document whose root element is DefaultSettings, with each section as a
 * named child element. The constructor creates every section. A fresh object therefore has a
 * non-null default in each section, and so does one deserialized from XML that lacks a section.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.VALUEpilot.Pro.Model
{
    [XmlRoot("DefaultSettings")]
    public class ConfigurationInfo : ICloneable
    {
        private InterfaceInfo interfaceInfo;
        private UserInfo userInfo;
        private FolderInfo folderInfo;
        private ProxyInfo proxyInfo;
        private TransactionInfo transactionInfo;

        public ConfigurationInfo()
        {
            this.interfaceInfo = new InterfaceInfo();
            this.userInfo = new UserInfo();
            this.folderInfo = new FolderInfo();
            this.proxyInfo = new ProxyInfo();
            this.transactionInfo = new TransactionInfo();
        }

        [XmlElement("User")]
        public UserInfo UserInfo
        {
            get { return this.userInfo; }
            set { this.userInfo = value; }
        }

        [XmlElement("Folder")]
        public FolderInfo FolderInfo
        {
            get { return this.folderInfo; }
            set { this.folderInfo = value; }
        }

        [XmlElement("Proxy")]
        public ProxyInfo ProxyInfo
        {
            get { return this.proxyInfo; }
            set { this.proxyInfo = value; }
        }

        [XmlElement("Transaction")]
        public TransactionInfo TransactionInfo
        {
            get { return this.transactionInfo; }
            set { this.transactionInfo = value; }
        }

        [XmlElement("Interface")]
        public InterfaceInfo InterfaceInfo
        {
            get { return this.interfaceInfo; }
            set { this.interfaceInfo = value; }
        }
        
        /// <summary>
        /// MemberwiseClone copies only the five section references, so the clone and its source
        /// share the same section objects; changing clone.ProxyInfo.ProxyUri also changes the
        /// source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone(); 
        }
    }
}
