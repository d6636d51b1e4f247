/*
 * Stores the figures of one market allocation exactly as supplied. Nothing here computes a
 * percentage from a count, checks that the dealer and private shares or the three corridor shares
 * add up, or bounds any value. The within-corridor count and the dealer and private figures are
 * plain value types. The below- and above-corridor counts and all three corridor percentages are
 * nullable, so null marks a figure that was not set, distinct from 0.
 */
using System;
using System.Xml.Serialization;

namespace AlneTia.VALUEpilot.Pro.Model
{	
    /// <summary>
    /// The market allocation info class encapsulates the numbers describing the distribution of vehicles withing the search results. 
    /// The attributes between corridor denotes vehicles within, above and below replacement value corridor. Attribute dealer contains the 
    /// numbers related to dealer cars, attribute private to private cars.
    /// </summary>
    [Serializable()]
	public class MarketAllocationInfo
	{
		private int numberOfDealerVehicles;
		private decimal percentOfDealerVehicles;
		private int numberOfPrivateVehicles;
		private decimal percentOfPrivateVehicles;
		private int numberOfVehiclesWithinCorridor;
		private int? numberOfVehiclesBelowCorridor;
		private int? numberOfVehiclesAboveCorridor;
		private decimal? percentageOfVehiclesWithinCorridor;
		private decimal? percentageOfVehiclesBelowCorridor;
		private decimal? percentageOfVehiclesAboveCorridor;

		/// <summary>
		/// Leaves every plain figure at 0 and every nullable one null.
		/// </summary>
		public MarketAllocationInfo()
		{
		}

		/// <summary>
		/// Parameters come in count-then-percentage pairs: within, below and above the corridor,
		/// then dealer and private. The dealer and private parameters are named Cars but set the
		/// Vehicles properties. Passing a plain int where an int? is expected compiles, so
		/// swapping, say, the within and below counts goes unnoticed; keep the order.
		/// </summary>
		public MarketAllocationInfo
            (	
			int numberOfVehiclesWithinCorridor, 
			decimal? percentageOfVehiclesWithinCorridor,
			int? numberOfVehiclesBelowCorridor,  
			decimal? percentageOfVehiclesBelowCorridor,
			int? numberOfVehiclesAboveCorridor,  
			decimal? percentageOfVehiclesAboveCorridor,
            int numberOfDealerCars, decimal percentOfDealerCars,            
			int numberOfPrivateCars, decimal percentOfPrivateCars)
		{
			this.NumberOfVehiclesWithinCorridor=numberOfVehiclesWithinCorridor;
			this.NumberOfVehiclesBelowCorridor=numberOfVehiclesBelowCorridor;
			this.NumberOfVehiclesAboveCorridor=numberOfVehiclesAboveCorridor;
			this.PercentageOfVehiclesWithinCorridor=percentageOfVehiclesWithinCorridor;
			this.PercentageOfVehiclesBelowCorridor=percentageOfVehiclesBelowCorridor;
			this.PercentageOfVehiclesAboveCorridor=percentageOfVehiclesAboveCorridor;
            this.NumberOfDealerVehicles = numberOfDealerCars;
            this.PercentOfDealerVehicles = percentOfDealerCars;
            this.NumberOfPrivateVehicles = numberOfPrivateCars;
            this.PercentOfPrivateVehicles = percentOfPrivateCars;
		}

        /// <summary>
        /// Dealer and private figures cannot be null, so a result without them reads 0 rather than
        /// unknown.
        /// </summary>
        public int NumberOfDealerVehicles
        {
            get{return this.numberOfDealerVehicles;}
            set{this.numberOfDealerVehicles=value;}
        }

        public decimal PercentOfDealerVehicles
        {
            get {return this.percentOfDealerVehicles;}
            set {this.percentOfDealerVehicles = value;}
        }

        public int NumberOfPrivateVehicles
        {
            get { return this.numberOfPrivateVehicles; }
            set { this.numberOfPrivateVehicles = value; }
        }

        public decimal PercentOfPrivateVehicles
        {
            get { return this.percentOfPrivateVehicles; }
			set { this.percentOfPrivateVehicles = value; }
		}

		public int NumberOfVehiclesWithinCorridor
		{
			get{return this.numberOfVehiclesWithinCorridor;}
			set{this.numberOfVehiclesWithinCorridor=value;}
		}

		/// <summary>
		/// Null here is distinct from 0; read HasValue before using the number.
		/// </summary>
		public int? NumberOfVehiclesBelowCorridor
		{
			get{return this.numberOfVehiclesBelowCorridor;}
			set{this.numberOfVehiclesBelowCorridor=value;}
		}		

		public int? NumberOfVehiclesAboveCorridor
		{
			get{return this.numberOfVehiclesAboveCorridor;}
			set{this.numberOfVehiclesAboveCorridor=value;}
		}

		public decimal? PercentageOfVehiclesWithinCorridor
		{
			get{return this.percentageOfVehiclesWithinCorridor;}
			set{this.percentageOfVehiclesWithinCorridor=value;}
		}

		public decimal? PercentageOfVehiclesBelowCorridor
		{
			get{return this.percentageOfVehiclesBelowCorridor;}
			set{this.percentageOfVehiclesBelowCorridor=value;}
		}

		public decimal? PercentageOfVehiclesAboveCorridor
		{
			get{return this.percentageOfVehiclesAboveCorridor;}
			set{this.percentageOfVehiclesAboveCorridor=value;}
		}
	}
}
