/*
 * Writes each vehicle package as its own XML salvage-offer message next to the target file, built
 * from a fixed template, and copies each package's bid documents beside it. ExportBase's public
 * ExportToFile stores the packages in the inherited vehiclePackages field before calling this
 * override, and this loop reads that field. For each package it raises a progress event, stamps
 * fresh GUIDs into the two FrameId placeholders, appends one SalvageOfferDetail per bid and then
 * AttachmentBinary entries, and saves. An error while building or saving one package is logged,
 * and the loop moves on to the next package.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml;
using AlneTia.Utils;
using AlneTia.Common;

namespace AlneTia.Data.VehicleData.Export
{
	public class ExportAida : ExportBase
    {
        private AlneTia.Common.Log logger = new AlneTia.Common.Log(MethodBase.GetCurrentMethod().ReflectedType);

        /// <summary>
        /// documentClass is read by position: entry 0 goes into attachment file names, entries 1 to
        /// 4 are flags, and entries 5 to 8 are the matching paths, so the array needs at least nine
        /// elements. mainPath is the folder that bid document file names are taken relative to.
        /// </summary>
        protected override void ExportToFile(string fileName, string[] documentClass, string mainPath)
        {
            for (int i = 0; i < vehiclePackages.Count; i++)
            {
                // Raised outside the try block, so an exception from a progress handler is not
                // caught here and stops the whole export.
                OnExportProgress(new ExportProgressEventArgs(vehiclePackages[i].LocalId));

                try
                {
                    XmlDocument xDoc = new XmlDocument();
                    // The template has two empty FrameId elements, one in Header and one in
                    // SalvageOfferList, which the code below finds by document order.
                    // DateTimeCreated uses the current culture's date format.
                    string xmlfragment = "<?xml version='1.0' encoding='UTF-8'?><saxif xmlns= 'http://www.garvidor.com/saxif' ><Header><SAXIFVersion>1.0</SAXIFVersion><DateTimeCreated>" + System.DateTime.Now.ToString() + "</DateTimeCreated><Generator>AlneTia</Generator><FrameId/></Header><Message><MessageType>Response</MessageType><MessageSubType>SALVAGE</MessageSubType><Action>Offer</Action><SalvageOffer><SalvageOfferList><FrameId/></SalvageOfferList></SalvageOffer></Message></saxif>";

                    string outputPath = "";
                    string filenameAttach = "";
                    string uriNamespace = "http://www.garvidor.com/saxif";
                    xDoc.LoadXml(xmlfragment);

                    // Item(0) is the header FrameId; it gets a 32-digit GUID without hyphens as
                    // MessageId.
                    XmlNode root = xDoc.GetElementsByTagName("FrameId").Item(0);
                    XmlNode newElement = xDoc.CreateNode(XmlNodeType.Element, "MessageId", uriNamespace);
                    newElement.InnerText = System.Guid.NewGuid().ToString("N");
                    root.AppendChild(newElement);

                    // Item(1) is the FrameId inside SalvageOfferList; it gets a separate GUID as
                    // TransactionId.
                    root = xDoc.GetElementsByTagName("FrameId").Item(1);
                    newElement = xDoc.CreateNode(XmlNodeType.Element, "TransactionId", uriNamespace);
                    newElement.InnerText = System.Guid.NewGuid().ToString("N");
                    root.AppendChild(newElement);

                    XmlNode Node      = xDoc.GetElementsByTagName("SalvageOfferList").Item(0);

                    for (int j = 0; j < vehiclePackages[i].VehiclePackageBids.Count; j++)
                    {
                        XmlNode SalvageOfferDetail = xDoc.CreateNode(XmlNodeType.Element, "SalvageOfferDetail", uriNamespace);
                        Node.AppendChild(SalvageOfferDetail);

                        XmlNode PartnerSender = xDoc.CreateNode(XmlNodeType.Element, "PartnerSender", uriNamespace);
                        XmlNode OfferedAmount = xDoc.CreateNode(XmlNodeType.Element, "OfferedAmount", uriNamespace);
                        OfferedAmount.Attributes.Append(xDoc.CreateAttribute("Amount"));
                        OfferedAmount.Attributes.Append(xDoc.CreateAttribute("Currency"));

                        // Attributes were appended as Amount and then Currency, which is why
                        // indexes 0 and 1 map to them; BidValue is formatted in the current
                        // culture.
                        OfferedAmount.Attributes[0].Value = vehiclePackages[i].VehiclePackageBids[j].BidValue.ToString();
                        OfferedAmount.Attributes[1].Value = vehiclePackages[i].VehiclePackageBids[j].Currency;

                        // ChildNodes indexes work because each element is filled right after it is
                        // appended. LastName takes the address's Name2, the same value written to
                        // Address/Name2.
                        PartnerSender.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "PartnerId", uriNamespace));
                        PartnerSender.ChildNodes[0].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderId;
                        PartnerSender.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "LastName", uriNamespace));
                        PartnerSender.ChildNodes[1].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Name2;

                        // Address gets nine children filled by position in append order, from
                        // Name1 at 0 to EMailAddress at 8; swapping any pair of lines writes
                        // values into the wrong elements.
                        XmlNode Address = xDoc.CreateNode(XmlNodeType.Element, "Address", uriNamespace);
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "Name1", uriNamespace));
                        Address.ChildNodes[0].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Name1;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "Name2", uriNamespace));
                        Address.ChildNodes[1].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Name2;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "Name3", uriNamespace));
                        Address.ChildNodes[2].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Name3;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "Street", uriNamespace));
                        Address.ChildNodes[3].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Street;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "ZipCode", uriNamespace));
                        Address.ChildNodes[4].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Postcode;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "City", uriNamespace));
                        Address.ChildNodes[5].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.City;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "Telephone", uriNamespace));
                        Address.ChildNodes[6].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Telephone;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "Fax", uriNamespace));
                        Address.ChildNodes[7].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.Fax;
                        Address.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "EMailAddress", uriNamespace));
                        Address.ChildNodes[8].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidderAdress.EmailAddress;
                        PartnerSender.AppendChild(Address);
                        SalvageOfferDetail.AppendChild(PartnerSender);

                        // After these appends the children are 0 PartnerSender, 1 OfferDueDate, 2
                        // OfferDate, 3 OfferedAmount, 4 OfferReleased, 5 OfferCanceled, 6 Comment;
                        // the index assignments below depend on that order.
                        SalvageOfferDetail.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "OfferDueDate", uriNamespace));
                        SalvageOfferDetail.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "OfferDate", uriNamespace));
                        SalvageOfferDetail.AppendChild(OfferedAmount);
                        SalvageOfferDetail.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "OfferReleased", uriNamespace));
                        SalvageOfferDetail.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "OfferCanceled", uriNamespace));
                        SalvageOfferDetail.AppendChild(xDoc.CreateNode(XmlNodeType.Element, "Comment", uriNamespace));
                        SalvageOfferDetail.ChildNodes[1].InnerText = vehiclePackages[i].VehiclePackageBids[j].BidPrintDate.ToString();
                        SalvageOfferDetail.ChildNodes[2].InnerText = vehiclePackages[i].VehiclePackageBids[j].DateOfBid.ToString();
                        // OfferReleased is true for every bid, while OfferCanceled follows the
                        // package status, so every bid of a canceled package is marked canceled.
                        SalvageOfferDetail.ChildNodes[4].InnerText = "true";
                        if (vehiclePackages[i].Status == VehiclePackageStatus.Canceled)
                        {
                            SalvageOfferDetail.ChildNodes[5].InnerText = "true";
                        }
                        else
                        {
                            SalvageOfferDetail.ChildNodes[5].InnerText = "false";
                        }
                        SalvageOfferDetail.ChildNodes[6].InnerText = vehiclePackages[i].VehiclePackageBids[j].Remarks;


                        // Runs inside the bid loop, so each existing document is attached and
                        // copied once per bid: two bids and one PDF give two AttachmentBinary
                        // entries for the same copy. Documents without a local file are skipped
                        // silently.
                        foreach (BidDocument bidDoc in vehiclePackages[i].BidDocuments)
                        {
                            if (bidDoc.LocalFileExists)
                            {
                                outputPath = bidDoc.Filename;

                                FileInfo MainPathFile = new FileInfo(System.IO.Path.Combine(mainPath, outputPath));

                                string filename = MainPathFile.Name;
                                FileInfo MyFile = new FileInfo(fileName);
                                string Name = MyFile.Directory.ToString();
                                string MyFileName = MyFile.Name;
                                // Example: export file out\offers.xml, i 0, documentClass[0] "A",
                                // LocalId 7 and source bid.pdf give out\Package_0_A_7_bid.pdf.
                                filenameAttach = System.IO.Path.Combine(Name, "Package_" + i + "_" + documentClass[0].ToString() + "_" + vehiclePackages[i].LocalId + "_" + filename);

                                if (outputPath != null)
                                {
                                    if (outputPath.Length > 0)
                                    {
                                        XmlNode AttachmentBinary = xDoc.CreateNode(XmlNodeType.Element, "AttachmentBinary", uriNamespace);
                                        Node.AppendChild(AttachmentBinary);

                                        XmlNode Source = xDoc.CreateNode(XmlNodeType.Element, "Source", uriNamespace);
                                        AttachmentBinary.AppendChild(Source);

                                        XmlNode SourceDoc = Source;
                                        SourceDoc.Attributes.Append(xDoc.CreateAttribute("AttType"));
                                        SourceDoc.Attributes[0].Value = "PDF";

                                        // Source holds the full path of the copy, and every bid
                                        // document is labeled PDF whatever its extension.
                                        SourceDoc.InnerText = filenameAttach;
                                        // Overwrites an existing copy. If the copy fails, the
                                        // catch block below ends this package and its XML is not
                                        // saved.
                                        MainPathFile.CopyTo(filenameAttach, true);
                                    }
                                }
                                else
                                {
                                    logger.Error("PDF Document not found during AIDA Export!");
                                    // Caught by this package's own handler below, which logs it
                                    // and continues with the next package.
                                    throw new Exception(Globals.ResourceHandler.GetString("exportAida_msgText_ExportFailed", Globals.ResourceHandler.GetBitmap("exception_PDFDocumentNotFound")));
                                }
                            }
                        }                        

                    }

                    // Extra attachments come from documentClass, with flags at 1 to 4 and paths at
                    // 5 to 8. Example: documentClass[2] "True" and documentClass[6] "photo.jpg"
                    // add a Source with AttType "JPG". These files are referenced by path only and
                    // are not copied.
                    for (int n = 1; n < 5; n++)
                    {
						// Any value other than the exact string "False" counts as set, including
						// null and "false".
						if (documentClass[n] != "False")
						{
							if (documentClass[n + 4] != null && documentClass[n + 4].ToString() != "")
							{
                                XmlNode AttachmentBinary = xDoc.CreateNode(XmlNodeType.Element, "AttachmentBinary", uriNamespace);
                                Node.AppendChild(AttachmentBinary);

                                XmlNode Source = xDoc.CreateNode(XmlNodeType.Element, "Source", uriNamespace);
                                AttachmentBinary.AppendChild(Source);

                                XmlNode SourceDoc = Source;
                                SourceDoc.Attributes.Append(xDoc.CreateAttribute("AttType"));
                                string command = documentClass[n + 4];
                                // The last three characters become the type. A path shorter than
                                // three characters throws here, and the package is not saved.
                                command = command.Substring(documentClass[n + 4].Length - 3, 3);
                                SourceDoc.Attributes[0].Value = command.ToUpper();

                                SourceDoc.InnerText = documentClass[n + 4];
							}						
						}
					}

                        // The message is written beside the export file: package 0 with LocalId 7
                        // and export file offers.xml gives Package_0_7_offers.xml. No file is
                        // written under the given name itself.
                        FileInfo exportFile = new FileInfo(fileName);
                        string exportDirectory = exportFile.Directory.ToString();
                        string exportFileName = exportFile.Name;
                        exportFileName = System.IO.Path.Combine(exportDirectory,"Package_" + i + "_" + vehiclePackages[i].LocalId + "_" + exportFileName);

                        XmlTextWriter myXtw = new XmlTextWriter(exportFileName, Encoding.UTF8);
                        myXtw.Formatting = Formatting.Indented;
                        myXtw.Indentation = 2;
                        xDoc.Save(myXtw);
                        myXtw.Close();
                    }
                catch (Exception e)
                {
                    // The error is logged and swallowed, so the remaining packages are still
                    // exported and the caller gets no failure.
                    logger.Error("AIDA Export Fehler gemeldet - ", e);
                }
            }
		}
    }
}
