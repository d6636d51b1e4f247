/*
 * Describes one vehicle package inside a VehiclePackageDataRequest. It can be serialized in two
 * ways: by XmlSerializer, which uses the attributes and the IndexSpecified flag, or by hand
 * through WriteXml. The owning DataVehiclePackageCollection keeps Index equal to the package's
 * 1-based position.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Sets the XML schema type name only. The element name comes from the container, which is
    /// "VehiclePackage" in VehiclePackageDataRequest.
    /// </summary>
    [XmlType(TypeName="RequestDataVehiclePackage")]
    [Serializable]
    public class DataVehiclePackage
    {
        #region Instance Variables

        private VehiclePackageDataRequest ownerRequest;
        private int index;
        /// <summary>
        /// XmlSerializer looks for the IndexSpecified property: when it is false, the Index
        /// attribute is left out. The Index setter turns it on.
        /// </summary>
        private bool indexSpecified;
        private string localPackageID;
        private string alneTiaPackageID;
        private string fileNumber;
        private Images images;

        #endregion
        
        #region Constructors

        public DataVehiclePackage()
        {
            // Created up front so that WriteXml can call Images.WriteXml on a new package without
            // a null check.
            this.images = new Images();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The back-reference to the owning request is excluded so that serialization does not loop
        /// back into the request.
        /// </summary>
        [XmlIgnore]
        public VehiclePackageDataRequest OwnerRequest
		{
			get{ return ownerRequest;}
			set{ ownerRequest = value;}
		}
        [XmlAttribute]
        public int Index
	    {
		    get{ return index;}
		    set
		    {
			    index = value;
			    // Any assignment, 0 included, marks the index as present for XmlSerializer.
			    indexSpecified = true;
		    }
	    }

	    [XmlIgnore]
	    public bool IndexSpecified
	    {
		    get{ return indexSpecified;}
		    set{ indexSpecified = value;}
	    }

        [XmlElement]
        public string LocalPackageID
	    {
		    get{ return localPackageID;}
		    set{ localPackageID = value;}
	    }

        [XmlElement]
        public string AlneTiaPackageID
	    {
		    get{ return alneTiaPackageID;}
		    set{ alneTiaPackageID = value;}
	    }

        [XmlElement]
        public string FileNumber
	    {
		    get{ return fileNumber;}
		    set{ fileNumber = value;}
	    }

        [XmlElement]
	    public Images Images
	    {
		    get{ return images;}
		    set{ images = value;}
	    }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes Index every time, even when it was never set, and in a fixed order:
        /// AlneTiaPackageID before LocalPackageID. A null Images throws here.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            // The element name is fixed here and does not depend on the XmlType name. For null
            // strings, WriteElementString writes empty elements.
            writer.WriteStartElement("VehiclePackage");
            writer.WriteAttributeString("Index", Index.ToString());
            writer.WriteElementString("AlneTiaPackageID", AlneTiaPackageID);
            writer.WriteElementString("LocalPackageID", LocalPackageID);
            writer.WriteElementString("FileNumber", FileNumber);
            Images.WriteXml(writer);
            writer.WriteEndElement();
        }

        #endregion
    }
}
