/*
 * Turns a Forecast into display texts, taking localized wording from Globals.ResourceHandler by
 * key. Each method accepts a null forecast or missing parts and then returns either a fallback
 * resource text or an empty string. Amounts are formatted with "N0", giving group separators and
 * no decimals.
 */
using System.Text;
using AlneTia.Data.Exchange.VALUEcontrol;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms
{
    public class ResourceHelper
    {
        public string GetReplacementValueCorridorAsString(Forecast forecast)
        {
            // The negative text is the default, kept when the forecast or corridor is null or
            // either bound is zero or less.
            string result = Globals.ResourceHandler.GetString("MainForm_Result_Corridor_Negative");
            if (forecast != null && forecast.Corridor != null && forecast.Corridor.Minimum.Amount > 0 && forecast.Corridor.Maximum.Amount > 0)
            {
                // Only the minimum's currency is shown for both bounds; for example, 1200 and 3500
                // in EUR give "1,200 EUR - 3,500 EUR" under an English culture.
                result = string.Format("{0} {2} - {1} {2}", forecast.Corridor.Minimum.Amount.ToString("N0"), forecast.Corridor.Maximum.Amount.ToString("N0"), forecast.Corridor.Minimum.Currency);                
            }
            return result;
        }

        public string GetRelevanceAsString(Forecast forecast)
        {
            StringBuilder text = new StringBuilder();
            // A null forecast or a missing IsRelevant both give the not-determined text.
            if (forecast != null && forecast.IsRelevant != null)
            {
                if (forecast.IsRelevant.Value)
                {
                    text.Append(Globals.ResourceHandler.GetString("MainForm_Result_Relevance_Positive"));
                }
                else
                {
                    text.Append(Globals.ResourceHandler.GetString("MainForm_Result_Relevance_Negative"));
                }
            }
            else
            {
                text.Append(Globals.ResourceHandler.GetString("MainForm_Result_Relevance_NotDetermined"));
            }

            return text.ToString();
        }

        public string GetForecastSvAsString(Forecast forecast)
        {
            StringBuilder text = new StringBuilder();
            // A zero or negative amount gives an empty string rather than a fallback text.
            if (forecast != null && forecast.SalvageValue != null && forecast.SalvageValue.Amount > 0)
            {
                // The resource pattern receives the formatted amount as {0} and the currency as
                // {1}.
                text.AppendFormat(Globals.ResourceHandler.GetString("MainForm_Result_SalvageValueForecast"), forecast.SalvageValue.Amount.ToString("N0"), forecast.SalvageValue.Currency);
            }
            return text.ToString();
        }

        public string GetForecastRvAsString(Forecast forecast)
        {
            StringBuilder text = new StringBuilder();
            if (forecast != null && forecast.ReplacementValue != null && forecast.ReplacementValue.Amount > 0)
            {
                text.AppendFormat(Globals.ResourceHandler.GetString("MainForm_Result_ReplacementValueForecast"), forecast.ReplacementValue.Amount.ToString("N0"), forecast.ReplacementValue.Currency);
            }
            return text.ToString();
        }          
    }
}
