/*
 * Keeps five folder paths named PDF, XML, DAT, Garvidor and archive, which serialize to XML as the
 * elements Pdf, Xml, Dat, Garvidor and Archive. The paths are plain strings, with no check on
 * their existence or format.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.VALUEpilot.Pro.Model
{
    public class FolderInfo : ICloneable
    {
        private string pdfFolder;
        private string xmlFolder;        
        private string datFolder;        
        private string garvidorFolder;
        private string archiveFolder;

        /// <summary>
        /// Leaves every path null; XML deserialization needs this parameterless constructor and
        /// then fills only the elements present in the input.
        /// </summary>
        public FolderInfo()
        {
        }

        public FolderInfo(string pdfFolder, string xmlFolder, string datFolder, string garvidorFolder, string archiveFolder)
        {
            this.pdfFolder = pdfFolder;
            this.xmlFolder = xmlFolder;
            this.datFolder = datFolder;
            this.garvidorFolder = garvidorFolder;
            this.archiveFolder = archiveFolder;
        }

        [XmlElement("Pdf")]
        public string PdfFolder
        {
            get { return this.pdfFolder; }
            set { this.pdfFolder = value; }
        }

        [XmlElement("Xml")]
        public string XmlFolder
        {
            get { return this.xmlFolder; }
            set { this.xmlFolder = value; }
        }

        [XmlElement("Dat")]
        public string DatFolder
        {
            get { return this.datFolder; }
            set { this.datFolder = value; }
        }

        [XmlElement("Garvidor")]
        public string GarvidorFolder
        {
            get { return this.garvidorFolder; }
            set { this.garvidorFolder = value; }
        }

        [XmlElement("Archive")]
        public string ArchiveFolder
        {
            get { return this.archiveFolder; }
            set { this.archiveFolder = value; }
        }
        
        /// <summary>
        /// The copy holds the same string references, but strings are immutable, so setting a path
        /// on the clone never changes the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
