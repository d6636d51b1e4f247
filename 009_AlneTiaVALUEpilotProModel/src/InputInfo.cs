/*
 * Carries the inputs for one valuation request: whether to send mail and to which address, the
 * regional search radius, the dealer-only switch, a file number and local package ID, and the
 * vehicle. It also records whether, and under which filenames, to save the XML result and the PDF.
 * It holds data only and checks nothing.
 */
namespace AlneTia.VALUEpilot.Pro.Model
{
	public class InputInfo
	{
		private bool mailSending;
		private string emailAdress;
		private int maximumRegionalSearchRadius;
		private bool onlyDealerCars;
		private string filenumber;
		private string localPackageID;
		private VehicleInfo vehicleInfo;
		private string xmlFilename;
		private string pdfFilename;
		private bool saveXmlResult;
		private bool savePdf;

		/// <summary>
		/// Leaves the strings and VehicleInfo null, the flags false and the radius 0.
		/// </summary>
		public InputInfo()
		{
		}

		/// <summary>
		/// Here each save flag comes right before its filename, while the fields list filenames
		/// first. Positional callers must follow this parameter order, because swapping two bools
		/// or two strings still compiles.
		/// </summary>
		public InputInfo
			(	bool mailSending, string emailAdress, int maximumRegionalSearchRadius, 
                bool onlyDealerCars, string filenumber, string localPackageID,
				VehicleInfo vehicleInfo, 
				bool saveXmlResult, string xmlFilename,
				bool savePdf, string pdfFilename) 
		{
			this.MailSending=mailSending;
			this.EmailAdress=emailAdress;
			this.MaximumRegionalSearchRadius=maximumRegionalSearchRadius;
            this.OnlyDealerCars = onlyDealerCars;
            this.Filenumber = filenumber;
            this.LocalPackageID = localPackageID;
            // The reference is stored as given, so the caller and this object share one
            // VehicleInfo.
            this.VehicleInfo = vehicleInfo;
            this.SaveXmlResult = saveXmlResult;
			this.SavePdf=savePdf;
            this.XmlFilename = xmlFilename;
            this.PdfFilename = pdfFilename;
		}

		public bool MailSending
		{
			get{return this.mailSending;}
			set{this.mailSending=value;}
		}

		public string EmailAdress
		{
			get{return this.emailAdress;}
			set{this.emailAdress=value;}
		}

		public int MaximumRegionalSearchRadius
		{
			get{return this.maximumRegionalSearchRadius;}
			set{this.maximumRegionalSearchRadius=value;}
		}

        public bool OnlyDealerCars
        {
            get { return this.onlyDealerCars; }
            set { this.onlyDealerCars = value; }
        }

        public string Filenumber
        {
            get{return this.filenumber;}
            set{this.filenumber=value;}
        }
        
        public string LocalPackageID
        {
            get{return this.localPackageID;}
            set{this.localPackageID=value;}
        }

		public VehicleInfo VehicleInfo
		{
			get{return this.vehicleInfo;}
			set{this.vehicleInfo=value;}
		}		

		public string XmlFilename
		{
			get{return this.xmlFilename;}
			set{this.xmlFilename=value;}
		}

		public string PdfFilename
		{
			get{return this.pdfFilename;}
			set{this.pdfFilename=value;}
		}

		public bool SaveXmlResult
		{
			get{return this.saveXmlResult;}
			set{this.saveXmlResult=value;}
		}

		public bool SavePdf
		{
			get{return this.savePdf;}
			set{this.savePdf=value;}
		}
	}
}
