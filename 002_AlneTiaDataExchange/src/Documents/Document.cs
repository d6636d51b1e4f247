/*
 * Base type for every exchanged document: it carries status, vehicle package details, language,
 * format, a secure flag and the file itself, and subclasses add their own values on top.
 */
using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Common;

namespace AlneTia.Data.Exchange.Documents
{
	[Serializable]
	[XmlType(TypeName = "Document")]
	public class Document
	{
		private Status status;
		private VehiclePackageInfo vehiclePackageInfo;
		private string languageCode;
		/// <summary>
		/// PDF unless a caller sets another format.
		/// </summary>
		private DocumentFormat format = DocumentFormat.PDF;
		private bool secure;
		private DocumentFile file;

        public Document()
        {
            // Status, vehicle package and file start non-null, so callers can set their members
            // directly on a fresh document.
            this.status = new Status();
            this.vehiclePackageInfo = new VehiclePackageInfo();
            this.file = new DocumentFile();
        }

        /// <summary>
        /// Serialized as an attribute of the Document element rather than as a child.
        /// </summary>
        [XmlAttribute]
		public bool Secure
		{
			get { return secure; }
			set { secure = value; }
		}

        #region Public Properties

        [XmlElement]
		public Status Status
		{
			get { return status; }
			set { status = value; }
		}

		[XmlElement]
		public VehiclePackageInfo VehiclePackage
		{
			get { return vehiclePackageInfo; }
			set { vehiclePackageInfo = value; }
		}

		[XmlElement]
		public string LanguageCode
		{
			get { return languageCode; }
			set { languageCode = value; }
		}

		[XmlElement]
		public DocumentFormat Format
		{
			get { return format; }
			set { format = value; }
		}

		[XmlElement]
		public DocumentFile File
		{
			get { return file; }
			set { file = value; }
		}
		#endregion
	}
}
