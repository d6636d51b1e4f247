/*
 * Holds two image flags for a vehicle package request. XmlSerializer writes each flag only when
 * its Specified companion is true, but WriteXml always writes both flags.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlType]
    [Serializable]
    public class Images
    {
        #region Instance Variables

        private bool includeImages;
        private bool includeImagesSpecified;
        private bool imageAsUrl;
        private bool imageAsUrlSpecified;

        #endregion

        #region Properties

        [XmlAttribute]
        public bool IncludeImages
	    {
		    get{ return includeImages;}
		    set
		    {
			    includeImages = value;
			    // Setting the value, false included, makes XmlSerializer write the attribute.
			    includeImagesSpecified = true;
		    }
	    }

	    [XmlIgnore]
	    public bool IncludeImagesSpecified
	    {
		    get{ return includeImagesSpecified;}
		    set{ includeImagesSpecified = value;}
	    }

        [XmlAttribute]
        public bool ImageAsUrl
	    {
		    get{ return imageAsUrl;}
		    set
		    {
			    imageAsUrl = value;
			    imageAsUrlSpecified = true;
		    }
	    }

	    [XmlIgnore]
	    public bool ImageAsUrlSpecified
	    {
		    get{ return imageAsUrlSpecified;}
		    set{ imageAsUrlSpecified = value;}
	    }

        #endregion

        #region Instance Methods

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Images");
            // The Specified flags are ignored here: a flag that was never set is written as
            // "false". ImageAsUrl is written first, then IncludeImages.
            writer.WriteAttributeString("ImageAsUrl", XmlConvert.ToString(ImageAsUrl));
            writer.WriteAttributeString("IncludeImages", XmlConvert.ToString(IncludeImages));
            writer.WriteEndElement();
        }

        #endregion
    }
}
