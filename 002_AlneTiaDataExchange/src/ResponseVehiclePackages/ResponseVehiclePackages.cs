/*
 * Maps a vehicle-package response to and from XML through XmlSerializer. The serializer reads and
 * writes the three public double-underscore fields, while the like-named properties are XmlIgnore
 * and serve code callers. Each property getter creates an empty child object when its field is
 * null, so reading a property also makes that element appear on the next serialization. The
 * constructor sets version 1.2.0 through the Version getter.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlneTia.Data.Exchange.ResponseVehiclePackages
{
	#region ResponseVehiclePackages

	/// <summary>
	/// Root object for the serialisation of vehicle package responses into and out of XML formated data.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="ResponseVehiclePackages", IsNullable=false)]
	public class ResponseVehiclePackages
	{
		#region Instance Data
		/// <summary>
		/// With IsNullable false, a null field leaves the Version element out rather than writing
		/// an empty nil element.
		/// </summary>
		[XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseVehiclePackages.Version), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AlneTia.Data.Exchange.ResponseVehiclePackages.Version __Version;
		[XmlElement(Type=typeof(AlneTia.Data.Exchange.ResponseVehiclePackages.Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AlneTia.Data.Exchange.ResponseVehiclePackages.Header __Header;
		[XmlElement(Type = typeof(AlneTia.Data.Exchange.ResponseVehiclePackages.VehiclePackages), ElementName="VehiclePackages", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AlneTia.Data.Exchange.ResponseVehiclePackages.VehiclePackages __VehiclePackages;
        #endregion

        #region Instance Properties

        /// <summary>
        /// Gets or sets Version.
        /// </summary>
        [XmlIgnore]
		public AlneTia.Data.Exchange.ResponseVehiclePackages.Version Version
		{
			get
            {
                // Lazy creation lets callers set members such as Version.VersionMajor without a
                // null check.
                if (__Version == null)
                    __Version = new AlneTia.Data.Exchange.ResponseVehiclePackages.Version();

                return __Version;
            }
			set
			{
				// Null is accepted here; the next get then returns a fresh Version without the
				// 1.2.0 numbers set by the constructor.
				__Version = (AlneTia.Data.Exchange.ResponseVehiclePackages.Version)value;
			}
		}
		
		/// <summary>
		/// Gets or sets Header.
		/// </summary>
		[XmlIgnore]
		public AlneTia.Data.Exchange.ResponseVehiclePackages.Header Header
		{
			get
            {
                if (__Header == null)
                    __Header = new AlneTia.Data.Exchange.ResponseVehiclePackages.Header();

                return __Header;
            }
			set
			{
				__Header = (AlneTia.Data.Exchange.ResponseVehiclePackages.Header)value;
			}
		}
		
		/// <summary>
		/// Gets or sets VehiclePackages.
		/// </summary>
		[XmlIgnore]
		public AlneTia.Data.Exchange.ResponseVehiclePackages.VehiclePackages VehiclePackages
		{
			get
            {
                // Calling this getter, even just to inspect, makes the field non-null, so an empty
                // VehiclePackages element will then be serialized.
                if (__VehiclePackages == null)
                    __VehiclePackages = new VehiclePackages();

                return (AlneTia.Data.Exchange.ResponseVehiclePackages.VehiclePackages)__VehiclePackages;

            }
			set
			{
				__VehiclePackages = (AlneTia.Data.Exchange.ResponseVehiclePackages.VehiclePackages)value;
			}
		}

        #endregion

        #region Constructor

        /// <summary>
        /// ResponseVehiclePackages constructor
        /// </summary>
        public ResponseVehiclePackages()
        {
            // Set the version used when sending and receiving data
            this.Version.VersionMajor = 1;
            // The Version getter created __Version on the line above, so these assignments cannot
            // hit a null object.
            this.Version.VersionMinor = 2;
            // XmlSerializer runs this constructor before filling fields, so a Version element in
            // incoming XML replaces these values.
            this.Version.VersionRevision = 0;
        }

        #endregion
    }

    #endregion
}
