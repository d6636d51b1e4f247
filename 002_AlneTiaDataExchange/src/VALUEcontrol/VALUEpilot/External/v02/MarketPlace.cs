/*
 * Names a marketplace where a vehicle is advertised, with links to the advertisement and an image.
 */
namespace AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02
{
    public class MarketPlace
    {
        public string Name
        {
            get;
            set;
        }

        public string AdvertisementUrl
        {
            get;
            set;
        }

        public string ImageUrl
        {
            get;
            set;
        }
    }
}
