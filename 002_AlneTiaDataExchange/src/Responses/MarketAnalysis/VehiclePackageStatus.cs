/*
 * Reports a package status with code and text attributes and a list of VehiclePackageError
 * entries. The constructor creates an empty list, so callers can add errors at once. XmlArray
 * wraps the entries in an element named VehiclePackageError, and each child uses the
 * VehiclePackageError type name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlneTia.Data.Exchange.Responses.MarketAnalysis
{
    [Serializable]
    [XmlType(TypeName = "VehiclePackageStatus")]
    public class VehiclePackageStatus
    {
        #region Fields

        private String vehiclePackageCode;
        private String vehiclePackageText;
        private List<VehiclePackageError> vehiclePackageError;

        #endregion Fields

        public VehiclePackageStatus()
        {
            this.VehiclePackageError = new List<VehiclePackageError>();
        }

        #region Properties

        [XmlAttribute]
        public String VehiclePackageCode
        {
            get { return vehiclePackageCode; }
            set { vehiclePackageCode = value; }
        }

        [XmlAttribute]
        public String VehiclePackageText
        {
            get { return vehiclePackageText; }
            set { vehiclePackageText = value; }
        }

        [XmlArray]
        public List<VehiclePackageError> VehiclePackageError
        {
            get { return vehiclePackageError; }
            set { vehiclePackageError = value; }
        }

        #endregion Properties
    }
}
