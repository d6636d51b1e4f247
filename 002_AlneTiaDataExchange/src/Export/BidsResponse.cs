/*
 * Shapes a bids response for XML. BidsResponse holds one VehiclePackageBids entry per package, and
 * each entry pairs a Status and a VehiclePackageInfo with that package's list of EffectiveBid
 * items. Both classes start with non-null, empty members. The serializer reaches them only through
 * the public properties, so the XmlArray and XmlArrayItem attributes set the element names written
 * and read.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using AlneTia.Data.Exchange.Responses;
using AlneTia.Data.Exchange.Common;

namespace AlneTia.Data.Exchange.Export
{
    #region BidsResponse

    public class BidsResponse : Response
    {
        private List<VehiclePackageBids> vehiclePackageBids;

        public BidsResponse()
        {
            vehiclePackageBids = new List<VehiclePackageBids>();
        }

        /// <summary>
        /// The list is written under a VehiclePackages element instead of the property name, and
        /// each item keeps the default element name of its type.
        /// </summary>
        [XmlArray("VehiclePackages")]
        public List<VehiclePackageBids> VehiclePackageBids
        {
            get
            {
                return vehiclePackageBids;
            }
            set
            {
                vehiclePackageBids = value;
            }
        }
    }

    #endregion
    #region VehiclePackageBids

    public class VehiclePackageBids
    {
        private Status status;
        private VehiclePackageInfo vehiclePackageInfo;
        private List<EffectiveBid> bids;

        /// <summary>
        /// Chains to the full constructor with fresh objects, so a new or deserialized entry never
        /// starts with a null Status, package info or bid list.
        /// </summary>
        public VehiclePackageBids() : this(new Status(), new VehiclePackageInfo(), new List<EffectiveBid>())
        {
        }

        /// <summary>
        /// Stores the three references exactly as passed, so a null argument stays null here.
        /// </summary>
        public VehiclePackageBids(Status status, VehiclePackageInfo vehiclePackageInfo, List<EffectiveBid> bids)
        {
            this.status = status;
            this.vehiclePackageInfo = vehiclePackageInfo;
            this.bids = bids;
        }

        public Status Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public VehiclePackageInfo VehiclePackageInfo
        {
            get
            {
                return vehiclePackageInfo;
            }
            set
            {
                vehiclePackageInfo = value;
            }
        }

        /// <summary>
        /// Each bid is written as a Bid element inside a Bids wrapper named after the property.
        /// </summary>
        [XmlArrayItem("Bid")]
        public List<EffectiveBid> Bids
        {
            get
            {
                return bids;
            }
            set
            {
                bids = value;
            }
        }
    }

    #endregion
}
