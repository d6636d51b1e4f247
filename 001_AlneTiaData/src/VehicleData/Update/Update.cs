namespace AlneTia.Data.VehicleData.Update
{
	using System;
	using System.IO;
	using AlneTia.Utils;
	using System.Xml;
	using System.Xml.Xsl;

	/// <summary>
	/// Contains functions for updating and converting XML files or strings from older to newer versions.
	/// </summary>
	public static class Update 
	{
		/// <summary>
		/// Update a Vehicle Package XML file if required.
		/// </summary>
		/// <param name="filename"></param>
		public static void UpdateVehiclePackageXmlFileIfRequired(string filename)
		{
			// The current format version is read from a freshly constructed package, so raising
			// VehiclePackage.Version is what triggers these conversions.
			VehiclePackage package = new VehiclePackage();
			int currentVersion = package.Version;

			bool versionNodeFound = false;
			int versionOfFile = 0;

			XmlTextReader reader = null;
			bool isVehiclePackageElement = false;
			bool nonErrorStatusFound = false;
			try
			{
				// Only the first VehiclePackage element is inspected; the loop stops at its
				// Version element.
				reader = new XmlTextReader(filename);
				// With no resolver, external DTDs and entities are not fetched while sniffing the
				// version.
				reader.XmlResolver = null;
				while (reader.Read())
				{					
					// Once inside VehiclePackage every later node sets versionNodeFound, so a file
					// whose only content is an empty VehiclePackage element is never converted.
					if (isVehiclePackageElement)
					{
						versionNodeFound = true;
						if (reader.NodeType == XmlNodeType.Element && reader.Name == "Version")
						{
							if (!reader.IsEmptyElement)
							{
								string versionOfFileInString = reader.ReadElementString();
								// A non-numeric Version leaves versionOfFile at 0, which then runs
								// every conversion step from 1 upward.
								int.TryParse(versionOfFileInString, out versionOfFile);
								break;
							}
						}
						else if (reader.NodeType == XmlNodeType.Element && reader.Name == "NonErrorStatus")
						{
							// Version 0.1 has no version property but the "NonErrorStatus" property instead
							nonErrorStatusFound = true;
						}
					}
					else
					{
						// Search VehiclePackage element
						if (reader.NodeType == XmlNodeType.Element && reader.Name == "VehiclePackage")
						{
							isVehiclePackageElement = true;
						}
						else
						{
							if (isVehiclePackageElement)
							{
								// If reader is in a VehiclePackageElement and next element is not the Version element,
								// The Version element is missing and therefore version 1 or lower
								isVehiclePackageElement = false;
								break;
							}
							isVehiclePackageElement = false;
						}
					}
				}
			}
			finally
			{
				try
				{
					reader.Close();
				}
				catch
				{
				}
			}
			// A file with NonErrorStatus but no Version is treated as version 1, so conversion
			// starts at step 2.
			if (versionOfFile == 0 & nonErrorStatusFound)
			{
				// File has no version number, but a Version 0.1 property: set to 1
				versionOfFile = 1;
			}
			// Nothing is touched when the file is already current or newer, or when no
			// VehiclePackage content was seen.
			if (versionNodeFound && versionOfFile < currentVersion)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug("Converting '" + filename + "' from version " + versionOfFile + " to version " + currentVersion);				
				}

				string fileNameWithoutExtension = Path.Combine(Path.GetDirectoryName(filename),Path.GetFileNameWithoutExtension(filename));
				string copyFileName = fileNameWithoutExtension+".old.xml";
				int count = 0;
				// The backup never overwrites an older one: "pkg.xml" becomes "pkg.old.xml", then
				// "pkg.old.0.xml", "pkg.old.1.xml" and so on.
				while( File.Exists(copyFileName)) 
				{
					copyFileName=fileNameWithoutExtension+".old."+count+".xml";
					count++;
				}
				if (logger.IsDebugEnabled)
				{
					logger.Debug("Creating backup file '"+copyFileName+"'");
				}
				// The backup is taken before the first transform, so a failing step leaves the
				// untouched original beside the partly converted file.
				File.Copy(filename,copyFileName);

				// Steps run one version at a time; from version 1 to current version 3 it applies
				// steps 2 and 3, each rewriting the file in place.
				for (int ver = versionOfFile + 1; ver <= currentVersion; ver++)
				{
					string xslFileName = "Update" + ver.ToString() + ".xslt";
					System.IO.Stream strm = null;
					string xslString = null;
					try
					{
						// The resource name is fixed, so every step loads the same stylesheet
						// whatever xslFileName holds.
						strm = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("AlneTia.Data.VehicleData.Update.Update1.xslt");
						// The whole resource is read in one Read call and decoded as UTF-8.
						byte[] buf = new byte[strm.Length];
						strm.Read(buf,0,(int)strm.Length);
						xslString = System.Text.Encoding.UTF8.GetString(buf);
					}
					catch(Exception ex)
					{
						throw new Exception("Error while updating the Vehicle Package Xml file to version "+ver+": Cannot read the XSLT resource.",ex);
					}
					finally
					{
						try
						{
							strm.Close();
						}
						catch{}
					}

					XmlDocument xd = new XmlDocument();
					try
					{
						xd.LoadXml(xslString);
					}
					catch(Exception ex)
					{
						throw new Exception("Error while updating the Vehicle Package Xml file to version "+ver+": Cannot read the XSLT resource into a XmlDocument object.",ex);						
					}
					XslCompiledTransform xc = new XslCompiledTransform();
					xc.Load(xd);
					try
					{
						// The output goes to a temp file first because the transform reads the
						// source file while writing.
						string tempFile = Path.GetTempFileName();
						xc.Transform(filename, tempFile);
						// The original is deleted before the move; if the move fails the file
						// exists only as the temp file and the .old backup.
						File.Delete(filename);
						File.Move(tempFile, filename);
					}
					catch(Exception ex)
					{
						throw new Exception("Error while updating the Vehicle Package Xml file to version "+ver+": Cannot transform the VehiclePackages file.",ex);
					}
				}
			}
		}

		/// <summary>
		/// Update a XML Document (in a string object) of a Vehicle Package.
		/// This function returns the converted XML string to the given string.
		/// If the XML string is of the latest version, the XML string will stay untouched.
		/// </summary>
		/// <param name="xml">The XML string that will be converted.</param>
		/// <returns>The (converted) XML string</returns>
		public static string UpdateVehiclePackageXmlStringIfRequired(string xml)
		{
			// String counterpart of the file update: same version detection, but no backup and the
			// result is returned instead of written.
			VehiclePackage package = new VehiclePackage();
			int currentVersion = package.Version;

			int versionOfXml = 0;

			XmlTextReader reader = null;
			bool isVehiclePackageElement = false;
			bool nonErrorStatusFound = false;
			using (StringReader strReader = new StringReader(xml))
			{
				try
				{
					reader = new XmlTextReader(strReader);
					reader.XmlResolver = null;
					while (reader.Read())
					{					
						if (isVehiclePackageElement)
						{
							if (reader.NodeType == XmlNodeType.Element && reader.Name == "Version")
							{
								if (!reader.IsEmptyElement)
								{
									string versionOfFileInString = reader.ReadElementString();
									int.TryParse(versionOfFileInString, out versionOfXml);
									break;
								}
							}
							else if (reader.NodeType == XmlNodeType.Element && reader.Name == "NonErrorStatus")
							{
								// Version 0.1 has no version property but the "NonErrorStatus" property instead
								nonErrorStatusFound = true;
							}
						}
						else
						{
							// Search VehiclePackage element
							if (reader.NodeType == XmlNodeType.Element && reader.Name == "VehiclePackage")
							{
								isVehiclePackageElement = true;
							}
							else
							{
								if (isVehiclePackageElement)
								{
									// If reader is in a VehiclePackageElement and next element is not the Version element,
									// The Version element is missing and therefore version 1 or lower
									isVehiclePackageElement = false;
									break;
								}
								isVehiclePackageElement = false;
							}
						}
					}
				}
				finally
				{
					try
					{
						reader.Close();
					}
					catch
					{
					}
				}
			}

			if (versionOfXml == 0 & nonErrorStatusFound)
			{
				// Xml-String has no version number, but a Version 0.1 property: set to 1
				versionOfXml = 1;
			}
			// Unlike the file variant, a string with no VehiclePackage element also has version 0
			// and is run through every step.
			if (versionOfXml < currentVersion)
			{
				for (int ver = versionOfXml + 1; ver <= currentVersion; ver++)
				{
					// Each step reparses the output of the previous step, since xml is reassigned
					// at the end of the loop body.
					using (StringReader strReader = new StringReader(xml))
					{
						try
						{
							reader = new XmlTextReader(strReader);
							reader.XmlResolver = null;
							string xslFileName = "Update" + ver.ToString() + ".xslt";
							System.IO.Stream strm = null;
							string xslString = null;
							try
							{
								strm = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("AlneTia.Data.VehicleData.Update.Update1.xslt");
								byte[] buf = new byte[strm.Length];
								strm.Read(buf,0,(int)strm.Length);
								xslString = System.Text.Encoding.UTF8.GetString(buf);
							}
							catch(Exception ex)
							{
								throw new Exception("Error while updating the Vehicle Package XML to version "+ver+": Cannot read the XSLT resource.",ex);
							}
							finally
							{
								try
								{
									strm.Close();
								}
								catch{}
							}

							XmlDocument xd = new XmlDocument();
							try
							{
								xd.LoadXml(xslString);
							}
							catch(Exception ex)
							{
								throw new Exception("Error while updating the Vehicle Package XML to version "+ver+": Cannot read the XSLT resource into a XmlDocument object.",ex);						
							}
							XslCompiledTransform xc = new XslCompiledTransform();
							xc.Load(xd);
							try
							{
								StringWriter stringWriter = new StringWriter();
								XmlTextWriter writer = new XmlTextWriter(stringWriter);
								xc.Transform(reader,writer);
								// The StringWriter output replaces xml, which feeds the next
								// iteration.
								xml = stringWriter.ToString();
							}
							catch(Exception ex)
							{
								throw new Exception("Error while updating the Vehicle Package XML to version "+ver+": Cannot transform the VehiclePackages XML.",ex);
							}
						}
						finally
						{
							try
							{
								reader.Close();
							}
							catch{}
						}
					}
				}
			}
			return xml;
		}

		/// <summary>
		/// Check whether a Vehicle Package XML string is up to date, i.e. has the current version number.
		/// </summary>
		/// <param name="xml">The XML string to be examined.</param>
		/// <returns>True, if XML is up to date. False, if XML is not up to date.</returns>
		public static bool IsVehiclePackageXmlStringUpToDate(string xml)
		{
			VehiclePackage package = new VehiclePackage();
			int currentVersion = package.Version;

			int versionOfXml = 0;
			int smallestVersion = Int32.MaxValue;

			XmlTextReader reader = null;
			bool isVehiclePackageElement = false;
			bool nonErrorStatusFound = false;
			bool vehiclePacagesFound = false;
			using (StringReader strReader = new StringReader(xml))
			{
				try
				{
					reader = new XmlTextReader(strReader);
					reader.XmlResolver = null;
					while (reader.Read())
					{					
						// The version of a package is evaluated at its end tag, after its Version
						// or NonErrorStatus child has been seen.
						if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "VehiclePackage")
						{
							isVehiclePackageElement = false;
							if (versionOfXml == 0 & nonErrorStatusFound)
							{
								// Xml-String has no version number, but a Version 0.1 property: set to 1
								versionOfXml = 1;
							}
							// smallestVersion keeps the lowest version seen, so one outdated
							// package makes the whole string outdated.
							smallestVersion = Math.Min (smallestVersion, versionOfXml);
							if (smallestVersion < currentVersion)
							{
								return false;
							}
							// The version is reset per package, but nonErrorStatusFound is not, so
							// a NonErrorStatus in an earlier package lifts an unversioned later
							// package to 1.
							versionOfXml = 0;
						}
						else
						{
							if (isVehiclePackageElement)
							{
								if (reader.NodeType == XmlNodeType.Element && reader.Name == "Version")
								{
									if (!reader.IsEmptyElement)
									{
										string versionOfFileInString = reader.ReadElementString();
										int.TryParse(versionOfFileInString, out versionOfXml);
									}
								}
								else if (reader.NodeType == XmlNodeType.Element && reader.Name == "NonErrorStatus")
								{
									// Version 0.1 has no version property but the "NonErrorStatus" property instead
									nonErrorStatusFound = true;
								}
							}
							else
							{
								// Search VehiclePackage element
								if (reader.NodeType == XmlNodeType.Element && reader.Name == "VehiclePackage")
								{
									isVehiclePackageElement = true;
									vehiclePacagesFound = true;
								}
							}
						}
					}
				}
				finally
				{
					try
					{
						reader.Close();
					}
					catch
					{
					}
				}
			}
			
			// A string without any VehiclePackage counts as up to date; otherwise every package
			// must equal the current version exactly, so a newer one also yields false.
			return ! vehiclePacagesFound || smallestVersion == currentVersion;
		}

		private static void TransformXmlFile(string xmlSourceFileName, string xslFileName, string xmlDestFileName)
		{
			XslCompiledTransform xc = new XslCompiledTransform();
			xc.Load(xslFileName);
			xc.Transform(xmlSourceFileName, xmlDestFileName);
		}

		private static AlneTia.Common.Log logger = new AlneTia.Common.Log(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType);
	}
}
