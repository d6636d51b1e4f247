/*
 * Pairs a market type with an advertisement URL, both as text.
 */
using System;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
    [Serializable]
    public class MarketInformation
    {
        public string MarketType { get; set; }

        public string AdvertisementUrl { get; set; }
    }
}
