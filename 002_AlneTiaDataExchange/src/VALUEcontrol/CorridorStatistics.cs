/*
 * Holds the vehicles of a corridor analysis with counts of all vehicles and of those below, above
 * and inside the corridor. The constructor sets every value, and the properties can replace any of
 * them later.
 */
using System;
using System.Collections.Generic;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    [Serializable]
    public class CorridorStatistics
    {
        List<MarketVehicle> marketVehicles;
        int totalCars;
        int numberOfCarsBelowCorridor;
        int numberOfCarsAboveCorridor;
        int numberOfCarsInsideCorridor;

        /// <summary>
        /// Stores the list by reference and takes the counts as given without checking them, so
        /// nothing enforces that below plus above plus inside equals the total, as in 3 + 2 + 5 =
        /// 10.
        /// </summary>
        public CorridorStatistics(List<MarketVehicle> marketVehicles, int totalCars, int numberOfCarsBelowCorridor, int numberOfCarsAboveCorridor, int numberOfCarsInsideCorridor)
        {
            this.marketVehicles = marketVehicles;
            this.totalCars = totalCars;
            this.numberOfCarsBelowCorridor = numberOfCarsBelowCorridor;
            this.numberOfCarsAboveCorridor = numberOfCarsAboveCorridor;
            this.numberOfCarsInsideCorridor = numberOfCarsInsideCorridor;
        }

        public List<MarketVehicle> MarketVehicles
        {
            get { return marketVehicles; }
            set { marketVehicles = value; }
        }

        public int TotalCars
        {
            get { return totalCars; }
            set { totalCars = value; }
        }

        public int NumberOfCarsBelowCorridor
        {
            get { return numberOfCarsBelowCorridor; }
            set { numberOfCarsBelowCorridor = value; }
        }

        public int NumberOfCarsAboveCorridor
        {
            get { return numberOfCarsAboveCorridor; }
            set { numberOfCarsAboveCorridor = value; }
        }

        public int NumberOfCarsInsideCorridor
        {
            get { return numberOfCarsInsideCorridor; }
            set { numberOfCarsInsideCorridor = value; }
        }
    }
}
