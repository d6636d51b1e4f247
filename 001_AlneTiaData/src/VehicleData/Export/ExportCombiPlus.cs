/*
 * Writes each vehicle package as its own CombiPlus XML file beside the file the user picked,
 * building the markup by joining escaped strings instead of creating DOM nodes. For each package
 * it assembles identity, bid and first-vehicle fragments, links and copies the first bid document
 * whose local file exists, and parses the result with LoadXml to check that it is well formed. It
 * then saves the document indented in UTF-8. It relies on the inherited vehiclePackages field
 * being filled before ExportToFile runs, and it reports progress once per package.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Security;

using AlneTia.Common;
using AlneTia.Utils.Compression;

namespace AlneTia.Data.VehicleData.Export
{
	/// <summary>
	/// Summary description for ExportCombiPlus.
	/// </summary>
	/// 
	public class ExportCombiPlus:ExportBase
	{
		/// <summary>
		///  Logger variable to print logging messages
		/// </summary>
		private Log logger = new Log(MethodInfo.GetCurrentMethod().ReflectedType); 

		public ExportCombiPlus()
		{
		}

		/// <summary>
		/// Escapes a value for use as XML text or attribute content.
		/// </summary>
		private static string XmlText(object value)
		{
			// Null becomes an empty string; any other value has &, <, >, quotes and apostrophes in
			// its ToString output replaced by entities, so it can sit inside element text or the
			// single-quoted attributes below without breaking LoadXml.
			return value == null ? "" : SecurityElement.Escape(value.ToString());
		}

		protected override void ExportToFile(string fileName, string[] documentClass, string mainPath)
		{
			// Each package is handled in its own try block, so a failure is logged and the loop
			// moves on to the next package, and files already written stay on disk.
			for(int j=0;j<vehiclePackages.Count;j++)
			{
				// Uses the one-argument constructor, so every event reports count 1 and current 1,
				// with only the LocalId changing.
				OnExportProgress (new ExportProgressEventArgs (vehiclePackages[j].LocalId));
				try
				{
					XmlDocument myDocument=new XmlDocument();
					string idObjektOwner="",kfzClass="",bidDoc="",bidAnalysisClass="";
					
					// Two fresh GUIDs in "N" format (32 hex digits, no hyphens) are made for each
					// package, so repeated exports give different ids.
					idObjektOwner += "<IdTeilnehmerExport>" + Guid.NewGuid().ToString("N") + "</IdTeilnehmerExport>"
						+ "<IdAlneTia>" + XmlText(vehiclePackages[j].LocalId) + "</IdAlneTia>"
						+ "<IdObjektTeilnehmer>" + Guid.NewGuid().ToString("N") + "</IdObjektTeilnehmer>"
						+ "<Aktenzeichen>"+XmlText(vehiclePackages[j].FileNumber)+"</Aktenzeichen>"
						+"<GebotsBindedatum>"+XmlText(vehiclePackages[j].BidBindingEndDate.ToString())+"</GebotsBindedatum>";

					// Only the first vehicle of the package is exported; a package with no
					// vehicles throws here and is skipped by the catch.
					kfzClass+="<Kfz>"
						+"<Hersteller>"+ XmlText(vehiclePackages[j].Vehicles[0].Manufacturer) + "</Hersteller>"
						+"<Modell>" + XmlText(vehiclePackages[j].Vehicles[0].Model) + "</Modell>"
						+"<Typ>" + XmlText(vehiclePackages[j].Vehicles[0].Type) + "</Typ>"
						+"<Erstzulassung>" + XmlText(vehiclePackages[j].Vehicles[0].FirstRegistrationDate) + "</Erstzulassung>"
						+"<MotorArt>" + XmlText(vehiclePackages[j].Vehicles[0].EngineType) + "</MotorArt>"
						+"<Hubraum><Wert Einheit='"+ XmlText(vehiclePackages[j].Vehicles[0].CylinderCapacityUnit)+ "'>"+ XmlText(vehiclePackages[j].Vehicles[0].CylinderCapacity)+"</Wert></Hubraum>"
						+"<Leistung><Wert Einheit='"+ XmlText(vehiclePackages[j].Vehicles[0].PowerUnit) + "' >"+ XmlText(vehiclePackages[j].Vehicles[0].Power.ToString())+"</Wert></Leistung>"
						+"<FahrgestellNr>" + XmlText(vehiclePackages[j].Vehicles[0].ChassisNumber) + "</FahrgestellNr>"
						+"</Kfz>";
					for(int k=0;k<vehiclePackages[j].VehiclePackageBids.Count;k++)
					{
						bidAnalysisClass+="<Gebot>"
							+"<IdTeilnehmer>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderId) +"</IdTeilnehmer>"
							+"<Adresse>"
							+"<Name Pos='1'>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Name1) + "</Name>"
							+"<Name Pos='2'>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Name2) + "</Name>"
							+"<Name Pos='3'/>"
							+"<Strasse>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Street) + "</Strasse>"
							+"<Land>" + XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Country) + "</Land>"
							+"<Plz>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Postcode) + "</Plz>"
							+"<Ort>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.City) + "</Ort>"
							+"<Telefon>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Telephone) + "</Telefon>"
							+"<Fax>" + XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Fax) + "</Fax>"
							+"<EMail>" + XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.EmailAddress) + "</EMail>"
							+"<Abteilung>" + XmlText(vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Department) + "</Abteilung>"
							+ "</Adresse>"
							+"<GebotsDatum>"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].DateOfBid) + "</GebotsDatum>"
							+"<Wert>"
							+"<Preis Waehrung='"+ XmlText(vehiclePackages[j].VehiclePackageBids[k].Currency) + "'>" + XmlText(vehiclePackages[j].VehiclePackageBids[k].BidValue) + "</Preis>"
							+"</Wert>"
							+"</Gebot>";
					}
					// Picks the first bid document whose local file exists; if none does, bidDoc
					// stays empty and the file gets no PDF link and no copy.
					foreach (BidDocument doc in vehiclePackages[j].BidDocuments)
					{
						if (doc.LocalFileExists)
						{
							bidDoc = doc.Filename;
							break;
						}
					}

					FileInfo sourceFile = new FileInfo(Path.Combine (mainPath, bidDoc));
					string tempFileName = sourceFile.Name;
					FileInfo fileInfo=new FileInfo (fileName);
					string tempPath=fileInfo.Directory.ToString();
					string exportFileName = fileInfo.Name;
					// Example: fileName C:\out\bids.xml, j 0 and LocalId 17 give
					// C:\out\Package_0_17_bids.xml; the PDF copy uses the same prefix followed by
					// the source file's name.
					string path1 = Path.Combine(tempPath,"Package_"+j+"_"+vehiclePackages[j].LocalId+"_"+exportFileName);
					string fullFileName = Path.Combine(tempPath,"Package_"+j+"_" + vehiclePackages[j].LocalId + "_" + tempFileName);
					string sgsString="";
					if ((bidDoc != null) && (bidDoc.Length > 0))
					{
						// The href holds the full local path of the copied PDF, not a relative
						// name.
						sgsString="<Gebotsauswertung href='"+XmlText(fullFileName)+ "' Dateityp='PDF'/>";
					}
					//This string contains the structure of the output CombiPlus File
					string contentClass ="<Gebotsauswertung>"
						+"<!-- AlneTia Gebotsauswertung vom "+DateTime.Now.ToString()+"-->"
						+"<Objekt>"
						+idObjektOwner+ "<Gebote>"+bidAnalysisClass+"</Gebote>"
						+sgsString
						+kfzClass+"</Objekt></Gebotsauswertung>";

					// Parsing the assembled string fails on malformed markup, which sends the
					// package to the catch before any file is copied or written.
					myDocument.LoadXml ( contentClass);
					if (bidDoc != null)
					{
						if (bidDoc.Length > 0)
						{
							sourceFile.CopyTo (fullFileName,true);
						}
					}
					else
					{
						logger.Error ("PDF Document not found during CombiPlus Export!");

						throw new Exception(Globals.ResourceHandler.GetString("exportAida_msgText_ExportFailed", new object[]{Globals.ResourceHandler.GetBitmap("exception_PDFDocumentNotFound")}));
					}

					// The XML file is written only after the PDF copy has succeeded.
					XmlTextWriter textWriter2=new XmlTextWriter (path1,System.Text.Encoding.UTF8);
					textWriter2.Formatting=Formatting.Indented;
					textWriter2.Indentation=2;
					myDocument.Save(textWriter2);
					textWriter2.Close();
				}
				catch(Exception excpt)
				{
					logger.Error("CombiPlus Export Fehler gemeldet - ", excpt);
				}
			}
		}  
	}
}
