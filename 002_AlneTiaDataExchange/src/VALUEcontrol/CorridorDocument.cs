/*
 * Carries the result of a corridor market analysis: the corridor's minimum and maximum, the
 * forecast, e-mail settings, the vehicles found, and the vehicles that fall below or above the
 * corridor, with summary statistics.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data.Exchange.VALUEcontrol;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    [Serializable]
    public class CorridorDocument : MarketanalysisDocument
    {
        public CorridorDocument()
        {
            this.Minimum = new Money();
            this.Maximum = new Money();
            this.Forecast = new Forecast();
            this.EmailInfo = new EmailInfo();

            AllMarketVehicles = new List<MarketVehicle>();
            this.CorridorMarketVehicleStatistics = new CorridorMarketVehicleStatistics();

            MarketVehiclesBelowCorridor = new List<MarketVehicle>();
            MarketVehiclesAboveCorridor = new List<MarketVehicle>();

        }

        /// <summary>
        /// Sets only the four given members and, unlike the parameterless constructor, leaves the
        /// vehicle lists and statistics null, so callers must assign them before adding vehicles.
        /// </summary>
        public CorridorDocument(Money minimum, Money maximum, Forecast forecast, EmailInfo emailInfo)
        {
            this.Minimum = minimum;
            this.Maximum = maximum;
            this.Forecast = forecast;
            this.EmailInfo = emailInfo;
        }

        public Money Minimum { get; set; }

        public Money Maximum { get; set; }

        public Forecast Forecast { get; set; }

        public EmailInfo EmailInfo { get; set; }

        /// <summary>
        /// Left out of XML output, while the above and below lists are written.
        /// </summary>
        [XmlIgnore]
        public List<MarketVehicle> AllMarketVehicles { get; set; }

        public List<MarketVehicle> MarketVehiclesAboveCorridor { get; set; }

        public List<MarketVehicle> MarketVehiclesBelowCorridor { get; set; }

        public CorridorMarketVehicleStatistics CorridorMarketVehicleStatistics { get; set; }
    }
}
