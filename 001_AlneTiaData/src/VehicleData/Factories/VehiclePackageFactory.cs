namespace AlneTia.Data.VehicleData.Factories
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;

	using AlneTia.Utils;

	/// <summary>
	/// Factory class for the VehiclePackages class.
	/// </summary>
	/// <remarks>This class is used to serialize and deserialize the VehiclePackages class.</remarks>
	public sealed class VehiclePackageFactory
	{
		private VehiclePackageFactory()
		{
		}

		/// <summary>
		/// Serializes a VehiclePackages object to an XML string.
		/// </summary>
		/// <param name="vehiclePackages">The VehiclePackages object to be serialized.</param>
		/// <returns>The serialized VehiclePackages object as an XML string.</returns>
		public static string SerializeToXmlString(VehiclePackages vehiclePackages)
		{
			return Serialization.SerializeToXmlString(vehiclePackages);
		}

		/// <summary>
		/// Serializes a VehiclePackages object to a file.
		/// </summary>
		/// <param name="vehiclePackages">The VehiclePackages object to be serialized.</param>
		/// <param name="fileName">The filename of the file.</param>
		/// <param name="encoding">The character encoding.</param>
		public static void SerializeToXmlFile(VehiclePackages vehiclePackages, string fileName, System.Text.Encoding encoding)
		{
			Serialization.SerializeToXmlFile(vehiclePackages, fileName, encoding);
		}

		/// <summary>
		/// Serializes a VehiclePackages object to a file stream.
		/// </summary>
		/// <param name="vehiclePackages">The VehiclePackages object to be serialized.</param>
		/// <param name="fileStream">The file stream to be used for serialization.</param>
		/// <param name="encoding">The character encoding.</param>
		public static void SerializeToXmlFile(VehiclePackages vehiclePackages, FileStream fileStream, System.Text.Encoding encoding)
		{
			XmlTextWriter writer = null;
			XmlSerializer serializer = new XmlSerializer(vehiclePackages.GetType());
			writer = new XmlTextWriter(fileStream, encoding);
			writer.Formatting = Formatting.Indented;
			serializer.Serialize(writer, vehiclePackages, null);
		}

		/// <summary>
		/// Serializes a VehiclePackages object to an XmlDocument object.
		/// </summary>
		/// <param name="vehiclePackages">The VehiclePackages object to be serialized.</param>
		/// <param name="fileName">The filename.</param>
		/// <param name="encoding">The encoding to be used.</param>
		/// <returns>The serialized XmlDocument object.</returns>
		public static XmlDocument SerializeToXmlDocument(VehiclePackages vehiclePackages, string fileName, System.Text.Encoding encoding)
		{
			return Serialization.SerializeToXmlDocument(vehiclePackages);
		}

		/// <summary>
		/// Serializes a VehiclePackages object to a binary file.
		/// </summary>
		/// <param name="vehiclePackages">The VehiclePackages object to be serialized.</param>
		/// <param name="filename">The filename of the file.</param>
		public static void SerializeToBinaryFile(VehiclePackages vehiclePackages, string filename)
		{
			Serialization.SerializeToBinaryFile(filename, vehiclePackages);
		}

		/// <summary>
		/// Deserializes an VehiclePackages object from an XML string.
		/// </summary>
		/// <param name="xmlString">The XML string to be deserialized.</param>
		/// <returns>The deserialized VehiclePackages object.</returns>
		public static VehiclePackages DeserializeFromXmlString(string xmlString)
		{
			return (VehiclePackages)Serialization.DeserializeFromXmlString(xmlString, typeof(VehiclePackages));
		}

		/// <summary>
		/// Deserializes an VehiclePackages object from a XML file.
		/// </summary>
		/// <param name="fileName">The filename of the file to be deserialized.</param>
		/// <param name="encoding">The encoding to be used.</param>
		/// <returns>The deserialized VehiclePackages object.</returns>
		public static VehiclePackages DeserializeFromXmlFile(string fileName, System.Text.Encoding encoding)
		{
			// The file may be rewritten on disk (with a backup) before it is deserialized.
			ConvertXmlFileIfRequired(fileName);
			return (VehiclePackages)Serialization.DeserializeFromXmlFile(fileName, typeof(VehiclePackages), encoding);
		}

		/// <summary>
		/// Deserializes an VehiclePackages object from a XML file.
		/// </summary>
		/// <param name="fileName">The filename of the file to be deserialized.</param>
		/// <param name="encoding">The encoding to be used.</param>
		/// <param name="fileAccess">The file access permissions for the opened file.</param>
		/// <param name="fileShare">The share permissions for the opened file.</param>
		/// <param name="fileStream">Returned file stream.</param>
		/// <returns>The deserialized VehiclePackages object.</returns>
		public static VehiclePackages DeserializeFromXmlFile(string fileName, System.Text.Encoding encoding, FileAccess fileAccess, FileShare fileShare, out FileStream fileStream)
		{
			// Write-only access is rejected because the stream is read for deserialization.
			switch (fileAccess)
			{
				case FileAccess.Read:
				case FileAccess.ReadWrite:
					break;
				default:
					throw new System.ArgumentException("fileAccess must be FileAccess.Read or FileAccess.ReadWrite");
			}
			// Conversion runs before the stream opens, since the update deletes and replaces the
			// file.
			ConvertXmlFileIfRequired(fileName);
			// The stream is handed back open to the caller, who must close it; the share mode
			// decides whether others may open the file meanwhile.
			fileStream = new FileStream(fileName, FileMode.OpenOrCreate, fileAccess, fileShare);
			XmlSerializer serializer = new XmlSerializer(typeof(VehiclePackages));
			StreamReader reader = new StreamReader(fileStream, encoding);
			XmlTextReader xmlReader = new XmlTextReader(reader);
			xmlReader.XmlResolver = null;
			// Deserialization leaves the stream at its end; writing back through it needs a seek
			// first.
			return (VehiclePackages)serializer.Deserialize(xmlReader);
		}

		/// <summary>
		/// Deserializes an VehiclePackages object from a binary file.
		/// </summary>
		/// <param name="fileName">The filename of the file to be deserialized.</param>
		/// <returns>The deserialized VehiclePackages object.</returns>
		public static VehiclePackages DeserializeFromBinaryFile(string fileName)
		{
			return (VehiclePackages)Serialization.DeserializeFromBinaryFile(fileName);
		}
		
		/// <summary>
		/// If a Vehicle Package XML file is not up to date, this function will convert and update it.
		/// </summary>
		/// <param name="fileName">The XML filename.</param>
		public static void ConvertXmlFileIfRequired(string fileName)
		{
			Update.Update.UpdateVehiclePackageXmlFileIfRequired(fileName);
		}
	}
}
