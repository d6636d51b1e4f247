/*
 * Gathers everything one search returns: the forecast, the vehicle table, the market allocation
 * and search parameters, a document URL, a result count, three text fields, and lists of errors
 * and warnings. All properties are public and settable, so the object can be filled by the full
 * constructor or piece by piece.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data;
using AlneTia.Data.Exchange.VALUEcontrol;

namespace AlneTia.VALUEpilot.Pro.Model
{
    [Serializable()]
    public class ResponseInfo
	{
		public ResponseInfo()
		{
		}

        /// <summary>
        /// Stores every reference as given, so the caller's table and lists are shared rather than
        /// copied. The three text fields start null and are set afterwards.
        /// </summary>
        public ResponseInfo(Forecast forecast, AODataTable vehicleList, 
                    MarketAllocationInfo marketAllocationInfo,
                    MarketSearchParameterInfo marketSearchParameterInfo,
                    string documentUrl, int resultCount, 
                    List<string> errorList, List<string> warningList)
		{
            this.Forecast = forecast;
			this.VehicleList=vehicleList;
            this.MarketAllocationInfo = marketAllocationInfo;
            this.MarketSearchParameterInfo = marketSearchParameterInfo;
			this.DocumentUrl=documentUrl;
			this.ResultCount = resultCount;
            this.ReplacementValueCorridor = null; 
            this.ForecastInformation = null; 
            this.RelevanceInformation = null;
            this.ErrorList = errorList;
            this.WarningList = warningList;
        }       

        public Forecast Forecast { get; set; }

        public AODataTable VehicleList { get; set; }

        public MarketAllocationInfo MarketAllocationInfo { get; set; }

        public MarketSearchParameterInfo MarketSearchParameterInfo { get; set; }

		public string DocumentUrl{get;set;}

        /// <summary>
        /// Stored separately from VehicleList and not derived from its rows, so the two can differ.
        /// </summary>
        public int ResultCount { get; set; }

        public string ReplacementValueCorridor { get; set; }

        public string ForecastInformation { get; set; }

        public string RelevanceInformation { get; set; }

        public List<string> ErrorList { get; set; }

        public List<string> WarningList { get; set; }

        public bool HasErrors
        {
            get { return this.ErrorList != null && this.ErrorList.Count > 0; }
        }

        public bool HasWarnings
        {
            get { return this.WarningList != null && this.WarningList.Count > 0; }
        }
    }
}
