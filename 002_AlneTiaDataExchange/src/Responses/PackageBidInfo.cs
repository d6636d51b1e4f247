/*
 * Groups the bid details of one package for XML: a package ID, a Status and a list of
 * VehicleBidInfo entries. The constructor creates the Status and an empty list but leaves the ID
 * null, so the serializer leaves that element out until the ID is set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses
{
    public class PackageBidInfo
    {
        private string alneTiaPackageID;
        private Status status;
        private List<VehicleBidInfo> vehicleBidInfos;

        public PackageBidInfo()
        {
            status = new Status();
            vehicleBidInfos = new List<VehicleBidInfo>(); 
        }

        public string AlneTiaPackageID
        {
            get
            {
                return alneTiaPackageID;
            }
            set
            {
                alneTiaPackageID = value;
            }
        }

        [XmlElement]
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

        /// <summary>
        /// Items are written as VehicleBidInfo elements inside a VehicleBidInfos wrapper, and the
        /// wrapper is left out when the list is null.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "VehicleBidInfo")]
        public List<VehicleBidInfo> VehicleBidInfos
        {
            get
            {
                return vehicleBidInfos;
            }
            set
            {
                vehicleBidInfos = value;
            }
        }
    }
}
