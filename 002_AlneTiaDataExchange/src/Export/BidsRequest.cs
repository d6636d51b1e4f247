/*
 * Carries the payload of a bids request, a list of VehiclePackageBidInfo entries. The constructor
 * starts the list empty, and the property setter replaces it wholesale, null included.
 */
using System.Collections.Generic;
using AlneTia.Data.Exchange.Requests;

namespace AlneTia.Data.Exchange.Export
{
    public class BidsRequest : Request
    {
        private List<VehiclePackageBidInfo> vehiclePackageBidInfos;

        public BidsRequest()
        {
            vehiclePackageBidInfos = new List<VehiclePackageBidInfo>();
        }

        public List<VehiclePackageBidInfo> VehiclePackageBidInfos
        {
            get
            {
                return vehiclePackageBidInfos;
            }
            set
            {
                vehiclePackageBidInfos = value;
            }
        }
    }
}
