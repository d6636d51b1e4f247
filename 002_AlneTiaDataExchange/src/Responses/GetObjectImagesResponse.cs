/*
 * Returns images grouped by vehicle. GetObjectImagesResponse passes version 1.0.0 to the base
 * Response and holds a list of VehicleImages, each pairing a vehicle ID and a Status with a list
 * of Image entries. The lists and the Status are created in constructors, so a new response can be
 * filled without null checks. Image keeps its index alongside a presence flag that its setter
 * raises, and its raw bytes are written by XmlSerializer as base64 text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.EasyOnline;

namespace AlneTia.Data.Exchange.Responses
{
	/// <summary>
	/// Summary description for GetImageResponse.
	/// </summary>
	public class GetObjectImagesResponse : Response
	{
		#region Class Variables

		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;

        //AlneTiaVehicleID, Status, List<Image>
        private List<VehicleImages> vehicleImagesList;
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor. Separate default constructors are defined as the XmlSerializer class requires a non-parameterized constructor to work!
		/// </summary>
		public GetObjectImagesResponse()
			: base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{
			vehicleImagesList = new List<VehicleImages>();
		}
		#endregion

        #region Public properties
        /// <summary>
        /// This property has no array attributes, so the list element takes the property name and
        /// each entry is written as a VehicleImages element.
        /// </summary>
        public List<VehicleImages> VehicleImagesList
		{
            get { return vehicleImagesList; }
            set { vehicleImagesList = value; }
		}
		#endregion
	}

    /// <summary>
    /// The images for a vehicle.
    /// </summary>
    public class VehicleImages
    {
        #region Private fields
        private string alneTiaVehicleID;
        private Status status;
        private List<Image> images;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor. Separate default constructors are defined as the XmlSerializer class requires a non-parameterized constructor to work!
        /// </summary>
        public VehicleImages()
        {
            status = new Status();
            images = new List<Image>();
        }
        #endregion

        #region Public properties
        public string AlneTiaVehicleID
        {
            get { return alneTiaVehicleID; }
            set { alneTiaVehicleID = value; }
        }

        public Status Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Names each entry Image in the output, even though the class itself maps to the XML type
        /// ResponseImage.
        /// </summary>
        [XmlArrayItem("Image")]
        public List<Image> Images
        {
            get { return images; }
            set { images = value; }
        }
        #endregion
    }

    /// <summary>
    /// An image.
    /// </summary>
    [XmlType("ResponseImage")]
    public class Image
    {
        #region Private fields
        private int index;
        /// <summary>
        /// Paired by name with Index: XmlSerializer writes the Index attribute only while
        /// IndexSpecified is true, and sets it when reading one.
        /// </summary>
        private bool indexSpecified;
        private string alneTiaImageID;
        /// <summary>
        /// Serialized as base64 element text; a null array writes no element.
        /// </summary>
        private byte[] data;
        private string format;
        private string description;
        #endregion

        #region Public properties
        [XmlAttribute]
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                // Assigning any index, including 0, marks it as present. It can only be unmarked
                // through IndexSpecified.
                indexSpecified = true;
            }
        }
        [XmlIgnore]
        public bool IndexSpecified
        {
            get { return indexSpecified; }
            set { indexSpecified = value; }
        }
        public string AlneTiaImageID
        {
            get { return alneTiaImageID; }
            set { alneTiaImageID = value; }
        }
        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }
        public string Format
        {
            get { return format; }
            set { format = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        #endregion
    }
}
