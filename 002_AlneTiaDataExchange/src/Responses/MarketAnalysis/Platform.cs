/*
 * Holds a single Text string that starts as empty rather than null; it carries no Serializable or
 * XML attributes.
 */
using System;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    public class Platform
    {
        #region Fields

        private String text;

        #endregion Fields

        public Platform()
        {
            Text = String.Empty;
        }

        public String Text
        {
            get { return text; }
            set { text = value; }
        }
    }
}
