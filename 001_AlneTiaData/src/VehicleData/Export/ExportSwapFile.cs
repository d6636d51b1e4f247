using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

using AlneTia.Utils.Compression;

namespace AlneTia.Data.VehicleData.Export
{
	/// <summary>
	/// This class exports the VehiclePackages to a compressed package  (the file contains de Bids - en  the Docs)
	/// </summary>
	public class ExportSwapFile:ExportBase
	{
		//Root-Name of the Xml-File
		private const string ROOT_NAME= "VehiclePackages";
		//Name of MappingFile
		private const string MAPPING_FILE= "Mappings.xml";
		//Name of SerializeFile
		private const string SERIALIZE_FILE= "VehiclePackages.xml";
	
		public ExportSwapFile()
		{
		}

		/// <summary>
		/// Builds VehiclePackages.xml, Mappings.xml and numbered image copies in a temporary
		/// folder, zips them into fileName and deletes the folder.
		/// </summary>
		protected override void ExportToFile(string fileName, string[] DocumentClass,string mainPath)
		{
			//temporary path
			string tempPath=".\\$$export$$";

			//temporary file-list for zip
			ArrayList tempList=new ArrayList();

			//XmlDocMethod containing the serialized VehiclePackages.
			XmlDocument swapDoc = new XmlDocument();
			// Each package is added as a fragment under one root, so the serialized file holds all
			// packages in collection order.
			XmlNode rootNode=swapDoc.CreateElement(ROOT_NAME);
			swapDoc.AppendChild(rootNode);

			//XmlDocMethod containing the Mappings structure
			XmlDocument mapDoc = new XmlDocument();
			XmlNode mapNode = mapDoc.CreateElement("mappings");
			mapDoc.AppendChild(mapNode);

			// make sure the export directory exists
			DirectoryInfo exportDir = new DirectoryInfo(tempPath);
			if (!exportDir.Exists)
			{
				exportDir.Create();
			}

			//Queue to get all VehicleImages
			Queue imageIndex = new Queue();

			//fill export-document by adding serialized VehiclePackages
			int currentIndex = 1;
			foreach (VehiclePackage current in vehiclePackages)
			{
				OnExportProgress (new ExportProgressEventArgs (current.LocalId, vehiclePackages.Count, currentIndex));
				currentIndex++;
				XmlDocumentFragment xdf=swapDoc.CreateDocumentFragment();
				// Serialization is per package into a string and parsed back as a fragment; a null
				// result would make this assignment fail.
				xdf.InnerXml = SerializeVehiclePackage(current);
				rootNode.AppendChild(xdf);

				//get all images and add to images-queue
				foreach (Vehicle tempVehicle in current.Vehicles)
				{
					foreach (VehicleImage tempImage in tempVehicle.VehicleImages)
					{
						imageIndex.Enqueue(new MappingElement(tempImage.FileName, current.LocalId));
					}
				}

			}

			//fill export-document with image-mappings
			int i =1;
			// Images are renamed to 1, 2, 3… in the zip so equal file names from different
			// vehicles do not collide; the mapping restores the original path and package.
			while (imageIndex.Count > 0)
			{
				MappingElement element = (MappingElement)imageIndex.Dequeue();
				if (element.Path != null)
				{
					FileInfo source = new FileInfo(Path.Combine (dataDirectory.FullName, element.Path));

					// Missing images are skipped without a number, so the numbers in the zip stay
					// without gaps.
					if (source.Exists)
					{
						source.CopyTo(Path.Combine (tempPath, i.ToString()),true);
						XmlNode imageMap = mapDoc.CreateElement("mapping");
						mapNode.AppendChild(imageMap);
						XmlAttribute srcAttr = mapDoc.CreateAttribute("source");
						srcAttr.Value = i.ToString();
						imageMap.Attributes.Append(srcAttr);
						XmlAttribute destAttr = mapDoc.CreateAttribute("destination");
						destAttr.Value = element.Path;
						imageMap.Attributes.Append(destAttr);
					    XmlAttribute localIdAttr = mapDoc.CreateAttribute("localId");
						localIdAttr.Value = element.LocalId;
						imageMap.Attributes.Append(localIdAttr);
						tempList.Add(Path.Combine (tempPath, i.ToString()));
						i++;
					}
				}
			}
		
			//save source and mapping xml document to zip
			SaveXmlDocument(swapDoc,Path.Combine (tempPath,SERIALIZE_FILE));
			SaveXmlDocument(mapDoc,Path.Combine (tempPath,MAPPING_FILE));
			tempList.Add(Path.Combine (tempPath,SERIALIZE_FILE));
			tempList.Add(Path.Combine (tempPath,MAPPING_FILE));

			//create zip-file
			Zip zipFile = new Zip();
			FileInfo exportFile = new FileInfo(fileName);
			// An existing target is removed first so the zip is created fresh rather than merged.
			if (exportFile.Exists)
			{
				exportFile.Delete();
			}

			zipFile.ZipFiles((string[])tempList.ToArray(typeof(string)), fileName, 1024, 9, false, "");
			
			//delete temporary directory
			CleanDirectory(exportDir);
		}

		/// <summary>
		/// serializes the XmlDocument and save it to File
		/// </summary>
		private void SaveXmlDocument (XmlDocument doc, string file)
		{
			XmlTextWriter textWriter = new XmlTextWriter(file,Encoding.UTF8);
			textWriter.Formatting=Formatting.Indented;
			textWriter.Indentation=2;
			doc.Save(textWriter);
			textWriter.Close();
		}

		/// <summary>
		/// deletes a temporary directory
		/// </summary>
		private void CleanDirectory (DirectoryInfo directory)
		{
			// Only files are removed; the folder delete fails if it contains subdirectories.
			foreach (FileInfo f in directory.GetFiles())
			{
				f.Delete();
			}
			directory.Delete();
		}

		/// <summary>
		/// serializes a vehiclePackage object
		/// </summary>
		/// <param name="vehiclePackage"></param>
		/// <returns></returns>
		private string SerializeVehiclePackage (VehiclePackage vehiclePackage)
		{
			MemoryStream mem = null;
			StreamWriter writer = null;
			try 
			{
				XmlSerializer serializer = new XmlSerializer(typeof(VehiclePackage));
				mem = new MemoryStream();
				// Writing UTF-16 and decoding with the same encoding keeps the round trip
				// lossless.
				XmlTextWriter xmltextwriter = new XmlTextWriter(mem, Encoding.Unicode);
				xmltextwriter.Formatting = Formatting.Indented;
				serializer.Serialize(xmltextwriter, vehiclePackage);
				byte[] data = mem.ToArray();

				//convert byte-array to xml-document
				string bufferstring = Encoding.Unicode.GetString(data, 0, data.Length);
				XmlDocument exportDoc = new XmlDocument();
				// remove leading binary stuff before first '<'
				while (bufferstring.Length > 0 && bufferstring[0] != '<')
				{
					bufferstring = bufferstring.Remove(0, 1);
				}
				exportDoc.LoadXml(bufferstring);
				// Dropping root attributes removes the xmlns declarations the serializer adds, so
				// each fragment carries none.
				exportDoc.DocumentElement.Attributes.RemoveAll();
				foreach (XmlNode node in exportDoc.ChildNodes)
				{
					if (node.NodeType == XmlNodeType.Element)
					{
						return node.OuterXml;
					}
				}
			}
			finally
			{
				if (mem != null) mem.Close();
				if (writer != null) writer.Close();
			}
			return null;
		}

		//class containing image mapping information
		private class MappingElement
		{
			public readonly string Path;

			public readonly string LocalId;

			public MappingElement(string path,string localId)
			{
				LocalId = localId;
				Path=path;
			}
		}
	}
}
