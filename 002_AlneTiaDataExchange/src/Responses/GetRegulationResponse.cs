/*
 * Carries the result of a regulation request as a flat set of XML elements. The class passes
 * version 2.0.0 to the base Response and adds eleven fields, each exposed through an XmlElement
 * property that only forwards to it. The constructor sets nothing beyond the version, so strings
 * stay null and numbers and the flag stay 0 or false until assigned.
 */
using System.Xml.Serialization;
using AlneTia.Data.Exchange.EasyOnline;

namespace AlneTia.Data.Exchange.Responses
{
	public class GetRegulationResponse: Response
	{
        private const int VersionMajor = 2;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;
       
		private string expertName;
		private string objectID;
		private string userID;
		private string fileNumber;
		/// <summary>
		/// The three amounts are ints, so a fractional or non-numeric value in the XML makes
		/// deserialization fail, and each amount is written even when 0.
		/// </summary>
		private int replacementValue;
		private int prog_BidValue;
		private int costOfRepair;
		private string economy;
		private string fileName;
        /// <summary>
        /// Kept as text; nothing here parses it or computes a ratio from ReplacementValue or
        /// CostOfRepair.
        /// </summary>
        private string ratioRPK_WBW;
        /// <summary>
        /// Always written, as false when never set, because it has no Specified partner.
        /// </summary>
        private bool vat_allowable;

        public GetRegulationResponse()
			: base(VersionMajor, VersionMinor, VersionRevision)
		{
            
		}

        #region Class Members
        
        /// <summary>
        /// A null string property such as this one is left out of the output rather than written as
        /// an empty element.
        /// </summary>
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
        
        [XmlElement]
        public string ObjectID
        {
            get
            {
                return objectID;
            }
            set
            {
                objectID = value;
            }
        }
        
        [XmlElement]
        public string UserID
        {
            get
            {
                return userID;
            }
            set
            {
                userID = value;
            }
        }

        [XmlElement]
        public string FileNumber
        {
            get
            {
                return fileNumber;
            }
            set
            {
                fileNumber = value;
            }
        }
        
        [XmlElement]
        public int ReplacementValue
        {
            get
            {
                return replacementValue;
            }
            set
            {
                replacementValue = value;
            }
        }
        
        [XmlElement]
        public int Prog_BidValue
        {
            get
            {
                return prog_BidValue;
            }
            set
            {
                prog_BidValue = value;
            }
        }

        [XmlElement]
        public int CostOfRepair
        {
            get
            {
                return costOfRepair;
            }
            set
            {
                costOfRepair = value;
            }
        }

        [XmlElement]
        public string Economy
        {
            get
            {
                return economy;
            }
            set
            {
                economy = value;
            }
        }

        [XmlElement]
        public string RatioRPK_WBW
        {
            get
            {
                return ratioRPK_WBW;
            }
            set
            {
                ratioRPK_WBW = value;
            }
        }

        [XmlElement]
        public bool Vat_allowable
        {
            get
            {
                return vat_allowable;
            }
            set
            {
                vat_allowable = value;
            }
        }

        [XmlElement]
		public string ExpertName
		{
		    get
		    {
		        return expertName;
		    }
		    set
		    {
		        expertName = value;
		    }
		}
		#endregion		
	}

}
