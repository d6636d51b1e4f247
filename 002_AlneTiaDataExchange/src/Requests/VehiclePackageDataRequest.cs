/*
 * Is the version 3.0.0 request for data on a set of vehicle packages. The packages are kept in a
 * DataVehiclePackageCollection that numbers them, and they can be written either by XmlSerializer
 * through the attributes or by hand through WriteRequestXml.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlRoot]
    [Serializable]
    public class VehiclePackageDataRequest : Request
    {
        #region Constants

        private const int VersionMajor = 3;
        private const int VersionMinor = 0;
        private const int VersionRevision = 0;

        #endregion

        #region Instance Variables

        private DataVehiclePackageCollection vehiclePackages;

        #endregion

        #region Constructors

        public VehiclePackageDataRequest()
            : base(VersionMajor, VersionMinor, VersionRevision)
        {
            // Starts with an empty collection, so packages can be added without creating one.
            this.vehiclePackages = new DataVehiclePackageCollection();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Uses the element name "VehiclePackage" for each item, the same name that
        /// DataVehiclePackage.WriteXml writes.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "VehiclePackage", Type = typeof(DataVehiclePackage))]
        public DataVehiclePackageCollection VehiclePackages
        {
            get { return vehiclePackages; }
            set { vehiclePackages = value; }
        }

        #endregion

        #region Request Implementation

        protected override void WriteRequestXml(XmlWriter writer)
        {
            writer.WriteStartElement("VehiclePackages");
            // Packages are written in collection order, each as its own element. An empty
            // collection gives an empty VehiclePackages wrapper.
            foreach (DataVehiclePackage vehiclePackage in VehiclePackages)
            {
                vehiclePackage.WriteXml(writer);
            }
            writer.WriteEndElement();
        }

        #endregion
    }
}
