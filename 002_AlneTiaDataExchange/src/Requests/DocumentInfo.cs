/*
 * Abstract base for document-generation requests. Its flags and settings are written as XML
 * attributes and elements. The constructor sets ReturnAsUrl to true and creates an empty
 * VehiclePackageIdentification, so a new request starts out asking for a URL and already has a
 * package identification to fill in. Format starts as PDF. The derived request classes inherit
 * these settings, and BidsDocumentInfo adds one optional maximum bid count.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests {
    [XmlTypeAttribute]
    [Serializable()]
    public abstract class DocumentInfo
    {
        #region Fields
        private bool returnAsUrl;
        private bool returnInternalUrl;
        private bool secure;
        private bool forceRefresh;
        /// <summary>
        /// Stays PDF unless changed, and is written as an element.
        /// </summary>
        private DocumentFormat format = DocumentFormat.PDF;
        private VehiclePackageIdentification vehiclePackageIdentification;

        private string languageCode;

        private string fileName;
        #endregion

        #region Constructors

        protected DocumentInfo()
        {
            this.returnAsUrl = true;
            // Created here so that callers and the XML reader can set its members without a null
            // check.
            this.vehiclePackageIdentification = new VehiclePackageIdentification();
        } 
        #endregion

        #region Properties

        /// <summary>
        /// DefaultValue(true) matches the constructor. XmlSerializer omits the attribute while the
        /// value is true, and when the attribute is absent on reading, the constructor's true
        /// remains in place.
        /// </summary>
        [XmlAttributeAttribute]
        [System.ComponentModel.DefaultValue(true)]
        public bool ReturnAsUrl
        {
            get { return returnAsUrl; }
            set { returnAsUrl = value; }
        }

        /// <summary>
        /// Marked obsolete, but still written as an attribute by the serializer.
        /// </summary>
        [XmlAttributeAttribute]
        [Obsolete("whether an internal path will be returned is now automatically determined from the kind of request i.e. when the request comes from an intranet source an internal path will be returned in the File.Path property")]
        public bool ReturnInternalUrl
        {
            get { return returnInternalUrl; }
            set { returnInternalUrl = value; }
        }

        [XmlAttributeAttribute()]
        public bool Secure
        {
            get { return secure; }
            set { secure = value; }
        }

        [XmlAttributeAttribute]
        [Obsolete("Documents will always be generated for every request")]
        public bool ForceRefresh
        {
            get { return forceRefresh; }
            set { forceRefresh = value; }
        }

        [XmlElement]
        public VehiclePackageIdentification VehiclePackage
        {
            get { return vehiclePackageIdentification; }
            set { vehiclePackageIdentification = value; }
        }

        [XmlElement]
        public string LanguageCode
        {
            get { return languageCode; }
            set { languageCode = value; }
        }

        [XmlElementAttribute]
        public DocumentFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        [XmlElement]
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        } 
        #endregion
    }
}
