/*
 * Describes a value forecast: a price corridor, a code string, a relevance flag, replacement and
 * salvage amounts, a status, and debug data kept out of XML. Clone produces a copy with new
 * Corridor and Money instances, so changing amounts on the copy leaves the source untouched.
 */
using System;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.VALUEcontrol;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    public class Forecast : ICloneable
    {
        private Corridor corridor;
        private string datEuropaCode;
        private bool? isRelevant;
        private Money replacementValue;
        private Money salvageValue;
        private Status status;
        private ForecastDebugInfo forecastDebugInfo;

        /// <summary>
        /// The status starts as a new Status, while every other member starts null.
        /// </summary>
        public Forecast()
        {
            status = new Status();
        }

        public Status Status
        {
            get { return status; }
            set
            {
                status = value;
            }
        }


        public Corridor Corridor
        {
            get { return corridor; }
            set
            {
                corridor = value;
            }
        }

        public string DatEuropaCode
        {
            get { return datEuropaCode; }
            set { datEuropaCode = value; }
        }

        public Money ReplacementValue
        {
            get { return replacementValue; }
            set { replacementValue = value; }
        }

        public Money SalvageValue
        {
            get { return salvageValue; }
            set { salvageValue = value; }
        }

        public bool? IsRelevant
        {
            get { return isRelevant; }
            set { isRelevant = value; }
        }

        [XmlIgnore]
        public ForecastDebugInfo ForecastDebugInfo
        {
            get { return forecastDebugInfo; }
            set { forecastDebugInfo = value; }
        }

        /// <summary>
        /// The copy's status is always a new OK status; the source's status is not carried over.
        /// </summary>
        public object Clone()
        {
            Forecast forecast = new Forecast();
            Status st = new Status(StatusCode.OK, "OK");
            forecast.Status = st;

            // Inside this block the local corridor is the new copy and this.corridor is the
            // source; a missing minimum or maximum stays null on the copy instead of becoming an
            // empty Money.
            if (corridor != null)
            {
                Corridor corridor = new Corridor();
                forecast.corridor = corridor;

                if (this.corridor.Minimum != null)
                {
                    Money min = new Money();
                    min.Amount = this.corridor.Minimum.Amount;
                    min.Currency = this.corridor.Minimum.Currency;
                    corridor.Minimum = min;
                }

                if (this.corridor.Maximum != null)
                {
                    Money max = new Money();
                    max.Amount = this.corridor.Maximum.Amount;
                    max.Currency = this.corridor.Maximum.Currency;
                    corridor.Maximum = max;
                }

                forecast.Corridor = corridor;
            }


            // The code string and the nullable relevance flag are assigned directly, so a null
            // IsRelevant stays null.
            forecast.datEuropaCode = this.datEuropaCode;
            forecast.isRelevant = this.isRelevant;


            // The replacement and salvage values each get a new Money with the same amount and
            // currency, or stay null.
            if (this.replacementValue != null)
            {
                Money rwd = new Money();
                rwd.Amount = this.replacementValue.Amount;
                rwd.Currency = this.replacementValue.Currency;
                forecast.replacementValue = rwd;
            }

            if (this.salvageValue != null)
            {

                Money rwd = new Money();
                rwd.Amount = this.salvageValue.Amount;
                rwd.Currency = this.salvageValue.Currency;
                forecast.salvageValue = rwd;
            }
            
            // Debug info is copied only when present, using its own Clone and a cast back to
            // ForecastDebugInfo.
            if (forecastDebugInfo != null)
            {
                forecast.forecastDebugInfo = (ForecastDebugInfo)this.forecastDebugInfo.Clone();
            }

            return forecast;
        }
    }
}
