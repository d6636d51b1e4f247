/*
 * Defines the market-analysis reply: a version-1.0.0 response under the root element
 * ResponseMarketAnalysisForUsedCars that holds a list of vehicle packages. Each package carries
 * identifiers, a language code, a file number, query information, a car list, an overview
 * document, a package status and messages. Query information holds the search string, a
 * search-performed value and a list of ranked search parameters. The constructors create the
 * nested objects, so a fresh response can be filled without null checks. MessageList is the
 * exception and stays null until it is assigned.
 */
namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
	#region Using Directives

	using System;
	using System.Collections.Generic;

	using System.Xml.Serialization;

	#endregion

	#region Response

	/// <summary>
	/// Represents the response of a Market Analysis.
	/// </summary>
	[Serializable()]
	[XmlRoot("ResponseMarketAnalysisForUsedCars")]
	public class MarketAnalysisResponse : Response
	{
		private const int VERSION_MAJOR = 1;
		private const int VERSION_MINOR = 0;
		private const int VERSION_REVISION = 0;

		public MarketAnalysisResponse() : base(VERSION_MAJOR, VERSION_MINOR, VERSION_REVISION)
		{
			// Inside this namespace, the name VehiclePackage refers to the class below, not to the
			// import reply's VehiclePackage. Because no item name is given, each entry is written
			// as a VehiclePackage element inside a VehiclePackages wrapper.
			this.VehiclePackages = new List<VehiclePackage>();
		}

		private List<VehiclePackage> vehiclePackages;

		[XmlArray]
		public List<VehiclePackage> VehiclePackages
		{
			get { return vehiclePackages; }
			set { vehiclePackages = value; }
		}
	}

	[Serializable()]
	[XmlType(TypeName = "VehiclePackage")]
	public class VehiclePackage
	{
		/// <summary>
		/// Creates the four nested objects up front, so their elements always appear in the output
		/// and are empty if never filled. MessageList is not created, and its element is omitted
		/// while it stays null.
		/// </summary>
		public VehiclePackage()
		{
			this.QueryInfo = new QueryInfo();
			this.CarList = new CarList();
			this.OverviewDocument = new OverviewDocument();
			this.VehiclePackageStatus = new VehiclePackageStatus();
		}
		
		private int index;

		/// <summary>
		/// Index has no Specified companion, so it is always written as an attribute, with the
		/// value 0 when it was never set.
		/// </summary>
		[XmlAttribute]
		public int Index
		{
			get { return this.index; }
			set { this.index = value; }
		}

		private string alnetiaMAVehicleID;

		[XmlElement()]
		public string AlneTiaMAVehicleID
		{
			get { return this.alnetiaMAVehicleID; }
			set { this.alnetiaMAVehicleID = value; }
		}

		private string alnetiaPackageID;

		[XmlElement()]
		public string AlneTiaPackageID
		{
			get { return this.alnetiaPackageID; }
			set { this.alnetiaPackageID = value; }
		}

		private string localPackageID;

		[XmlElement()]
		public string LocalPackageID
		{
			get { return this.localPackageID; }
			set { this.localPackageID = value; }
		}

		private string languageCode;

		[XmlElement()]
		public string LanguageCode
		{
			get { return this.languageCode; }
			set { this.languageCode = value; }
		}

		#region File Management

		private string fileNumber;

		[XmlElement()]
		public string FileNumber
		{
			get { return this.fileNumber; }
			set { this.fileNumber = value; }
		}

		private QueryInfo queryInfo;

		[XmlElement("QueryInfo")]
		public QueryInfo QueryInfo
		{
			get { return this.queryInfo; }
			set { this.queryInfo = value; }
		}
		#endregion

		private CarList carList;

		[XmlElement()]
		public CarList CarList
		{
			get { return this.carList; }
			set { this.carList = value; }
		}

		private OverviewDocument overviewDocument;

		[XmlElement()]
		public OverviewDocument OverviewDocument
		{
			get { return this.overviewDocument; }
			set { this.overviewDocument = value; }
		}

		private VehiclePackageStatus vehiclePackageStatus;

		[XmlElement()]
		public VehiclePackageStatus VehiclePackageStatus
		{
			get { return this.vehiclePackageStatus; }
			set { this.vehiclePackageStatus = value; }
		}

		private List<Message> messageList;

		[XmlArray()]
		public List<Message> MessageList
		{
			get { return this.messageList; }
			set { this.messageList = value; }
		}
	}

	[Serializable()]
	[XmlType(TypeName = "QueryInfo")]
	public class QueryInfo
	{
		public QueryInfo()
		{
			this.SearchQueryList = new SearchQueryList();
		}
		
		private string searchQuery;

		[XmlElement()]
		public string SearchQuery
		{
			get { return this.searchQuery; }
			set { this.searchQuery = value; }
		}

		private string searchPerformed;

		[XmlElement()]
		public string SearchPerformed
		{
			get { return this.searchPerformed; }
			set { this.searchPerformed = value; }
		}

		private SearchQueryList searchQueryList;

		[XmlElement()]
		public SearchQueryList SearchQueryList
		{
			get { return this.searchQueryList; }
			set { this.searchQueryList = value; }
		}
	}

	[Serializable()]
	[XmlType(TypeName = "SearchQueryList")]
	public class SearchQueryList
	{
		public SearchQueryList()
		{
			this.SearchParameter = new List<SearchParameter>();
		}
		
		private string listcount;

		[XmlAttribute()]
		public string ListCount
		{
			get { return this.listcount; }
			set { this.listcount = value; }
		}

		private List<SearchParameter> searchParameter;

		/// <summary>
		/// Without XmlArrayItem, the list becomes a wrapper element named SearchParameter that
		/// holds one inner SearchParameter element per entry. For example, two parameters give an
		/// outer SearchParameter element containing two inner ones, each with its own Rank
		/// attribute and text.
		/// </summary>
		[XmlArray()]
		public List<SearchParameter> SearchParameter
		{
			get { return this.searchParameter; }
			set { this.searchParameter = value; }
		}
	}

	[Serializable()]
	[XmlType(TypeName = "SearchParameter")]
	public class SearchParameter
	{
		public SearchParameter()
		{
			// Rank starts non-null, so the serializer writes the Rank attribute even for a
			// parameter whose rank was never assigned.
			this.Rank = string.Empty;
		}
		
		private string rank;

		[XmlAttribute()]
		public string Rank
		{
			get { return this.rank; }
			set { this.rank = value; }
		}

		private string value;

		/// <summary>
		/// XmlText makes the value the text content of the SearchParameter element rather than a
		/// separate child element.
		/// </summary>
		[XmlText()]
		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}
	}
	#endregion
}
