/*
 * Defines the root object of a market analysis request for used cars. XmlSerializer writes it as a
 * RequestMarketAnalysisForUsedCars element that holds a list of vehicle packages and a debug flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace AlneTia.Data.Exchange.Requests.MarketAnalysis
{
    /// <summary>
    /// Request for market analysis.
    /// </summary>
    [Serializable]
    [XmlRoot( "RequestMarketAnalysisForUsedCars" )]
    public class MarketAnalysisRequest : Request
    {
        const int VERSION_MAJOR = 1;
        const int VERSION_MINOR = 0;
        const int VERSION_REVISION = 0;
        
        /// <summary>
        /// Passes version 1.0.0 to the Request base and starts with an empty package list, so
        /// callers can add packages to VehiclePackages without a null check.
        /// </summary>
        public MarketAnalysisRequest():base( VERSION_MAJOR , VERSION_MINOR , VERSION_REVISION)
        {
            this.Debug = false;            
            this.VehiclePackages = new List<VehiclePackage>();
        }


        /// <summary>
        /// VehiclePackage here resolves to the type in this same namespace, not to
        /// AlneTia.Data.VehicleData.VehiclePackage.
        /// </summary>
        private List<VehiclePackage> vehiclePackages;
        [XmlArray]
        public List<VehiclePackage> VehiclePackages
        {
            get { return vehiclePackages; }
            set { vehiclePackages = value; }
        }


        private Boolean debug;
        [XmlElement]
        public Boolean Debug
        {
            get { return debug; }
            set { debug = value; }
        }
    
    }
}
