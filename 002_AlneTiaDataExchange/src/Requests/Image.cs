/*
 * Describes one image for XML exchange: its identifiers and flags are written as attributes, and
 * the raw bytes are written as the element's text. Each int and bool attribute has a companion
 * ...Specified flag, which its setter raises; this follows the pattern XmlSerializer uses to omit
 * unset members. A caller can clear a flag again through its own setter to drop that attribute
 * while keeping the stored value. ImageCollection keeps Index equal to each image's 1-based
 * position in its list, renumbering on Add, Insert and Remove. OwnerVehicle is an in-memory link
 * only and is excluded from the XML.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Requests
{

	/// <summary>
	/// Summary description for Image.
	/// </summary>
	[Serializable]
	[XmlTypeAttribute]    
    public class Image
    {
        #region Fields
        /// <summary>
        /// Never set by this class; it holds whatever a caller assigns.
        /// </summary>
        private Vehicle ownerVehicle;

        private int index;
        private bool indexSpecified;
        
        private int id;
        private bool idSpecified;

        private string url;
        private string imageType;
        private string description;
        
        private bool isAnonymous;
        private bool isAnonymousSpecified;
        
        private bool isHidden;
        private bool isHiddenSpecified;
        
        private bool isHiddenClosedGroup;
        private bool isHiddenClosedGroupSpecified;

        private byte[] value;
        #endregion

        #region Constructors

        public Image()
        {
        }

        public Image(byte[] bytes)
        {
            // Stores the array reference exactly as it was passed in.
            this.Value = bytes;
        }
        #endregion

        #region Properties
        [XmlIgnore()]
        public Vehicle OwnerVehicle
        {
            get { return this.ownerVehicle; }
            set { this.ownerVehicle = value; }
        }



        /// <summary>
        /// Holds the 1-based position maintained by ImageCollection: the first image gets 1, and an
        /// image inserted at list index 2 gets 3. Any assignment marks it as specified.
        /// </summary>
        [XmlAttributeAttribute()]
        public int Index
        {
            get { return this.index; }
            set
            {
                this.index = value;
                this.indexSpecified = true;
            }
        }
        /// <summary>
        /// Setting this to false leaves Index out of the output while keeping the stored number.
        /// </summary>
        [XmlIgnore()]
        public bool IndexSpecified
        {
            get { return this.indexSpecified; }
            set { this.indexSpecified = value; }
        }
        [XmlAttributeAttribute()]
        public int ID
        {
            get { return this.id; }
            set
            {
                this.id = value;
                this.idSpecified = true;
            }
        }
        [XmlIgnore()]
        public bool IDSpecified
        {
            get { return this.idSpecified; }
            set { this.idSpecified = value; }
        }

        /// <summary>
        /// Written as the attribute href.
        /// </summary>
        [XmlAttribute(AttributeName = "href")]
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
        /// <summary>
        /// Written as the attribute ImageTyp, which is spelled differently from the property name.
        /// </summary>
        [XmlAttribute(AttributeName = "ImageTyp")]
        public string ImageType
        {
            get { return this.imageType; }
            set { this.imageType = value; }
        }
        [XmlAttributeAttribute()]
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        /// <summary>
        /// Like the other flags, any assignment, including false, marks it as specified.
        /// </summary>
        [XmlAttributeAttribute()]
        public bool IsAnonymous
        {
            get { return this.isAnonymous; }
            set
            {
                this.isAnonymous = value;
                this.isAnonymousSpecified = true;
            }
        }
        [XmlIgnore()]
        public bool IsAnonymousSpecified
        {
            get { return this.isAnonymousSpecified; }
            set { this.isAnonymousSpecified = value; }
        }
        [XmlAttributeAttribute()]
        public bool IsHidden
        {
            get { return this.isHidden; }
            set
            {
                this.isHidden = value;
                this.isHiddenSpecified = true;
            }
        }
        [XmlIgnore()]
        public bool IsHiddenSpecified
        {
            get { return this.isHiddenSpecified; }
            set { this.isHiddenSpecified = value; }
        }

        /// <summary>
        /// Follows the same value-and-flag pattern as IsHidden, with its own flag.
        /// </summary>
        [XmlAttributeAttribute]
        public bool IsHiddenClosedGroup
        { 
            get { return this.isHiddenClosedGroup; }
            set
            {
                this.isHiddenClosedGroup = value;
                this.isHiddenClosedGroupSpecified = true;
            }
        }
        [XmlIgnore]
        public bool IsHiddenClosedGroupSpecified
        {
            get { return this.isHiddenClosedGroupSpecified; }
            set { this.isHiddenClosedGroupSpecified = value; }
        }

        /// <summary>
        /// XmlSerializer writes a byte array used as XmlText as base64 text content.
        /// </summary>
        [XmlText()]
        public byte[] Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        #endregion		
    }
}
