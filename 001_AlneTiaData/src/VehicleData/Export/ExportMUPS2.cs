/*
 * Writes each vehicle package as a SAXIF salvage offer message, one XML file per package beside
 * the file the user picked. For each package it parses a fixed skeleton and fills both FrameId
 * slots with fresh GUIDs. It then adds one SalvageOfferDetail per bid, an AttachmentBinary for
 * each existing bid document (copying that file next to the output), and one for each flagged
 * extra document named in documentClass, before saving the tree indented in UTF-8. documentClass
 * needs at least nine entries: index 0 goes into copied file names, 1 to 4 are flags and 5 to 8
 * are names. Errors in one package are logged and the loop continues.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;

using AlneTia.Common;

namespace AlneTia.Data.VehicleData.Export
{
	/// <summary>
	/// Export to MUPS2 with the dataclass AIDA
	/// </summary>
	public class ExportMUPS2:ExportBase
	{
		/// <summary>
		///  Logger variable to print logging messages
		/// </summary>
		private Log logger = new Log(MethodInfo.GetCurrentMethod().ReflectedType); 

		public ExportMUPS2()
		{
		}

		protected override void ExportToFile(string fileName, string[] documentClass,string mainPath)
		{
			for(int j=0;j<vehiclePackages.Count;j++)
			{
				// Uses the one-argument constructor, so each progress event reports 1 of 1.
				OnExportProgress (new ExportProgressEventArgs (vehiclePackages[j].LocalId));
				try
				{
					XmlDocument contentDocument=new XmlDocument ();
					// DateTimeCreated uses DateTime.Now.ToString(), so its format follows the
					// current culture.
					string contentClassString ="<?xml version='1.0' encoding='UTF-8'?>"
							+"<saxif xmlns= 'http://www.garvidor.com/saxif' >"
							+"<Header><SAXIFVersion>1.0</SAXIFVersion><DateTimeCreated>"+ DateTime.Now.ToString() + "</DateTimeCreated><Generator>AlneTia</Generator><FrameId/></Header>"
							+"<Message>"
							+"<MessageType>Response</MessageType>"
							+"<MessageSubType>SALVAGE</MessageSubType>"
							+"<Action>Offer</Action>"
							+"<SalvageOffer>"
							+"<SalvageOfferList><FrameId/></SalvageOfferList>"
							+"</SalvageOffer>"
							+"</Message></saxif>";
					string attachedFileName="",path1="",mainPath1="",attachmentDirectory="";
					string strNameSpace="http://www.garvidor.com/saxif";
					contentDocument.LoadXml ( contentClassString );
					// In document order, Item(0) is the empty FrameId in the Header and Item(1) is
					// the one inside SalvageOfferList; MessageId goes into the first and
					// TransactionId into the second.
					XmlNode nodeFrameId=contentDocument.GetElementsByTagName("FrameId").Item(0);
				
					// Creating nodes in the saxif namespace matches the skeleton's default
					// namespace, so they serialize without a prefix or an extra xmlns.
					XmlNode messageId=contentDocument.CreateNode (XmlNodeType.Element,"MessageId", strNameSpace);
					messageId.InnerText = Guid.NewGuid().ToString("N");
					nodeFrameId.AppendChild(messageId);
				
					nodeFrameId=contentDocument.GetElementsByTagName("FrameId").Item(1);
				
					XmlNode transactionId=contentDocument.CreateNode (XmlNodeType.Element,"TransactionId", strNameSpace);
					transactionId.InnerText = Guid.NewGuid().ToString("N");
					nodeFrameId.AppendChild(transactionId);

					XmlNode nodeSalvageOfferList=contentDocument.GetElementsByTagName("SalvageOfferList").Item(0);

					for(int k=0;k<vehiclePackages[j].VehiclePackageBids.Count;k++)
					{
						XmlNode nodeSalvageOfferDetail=contentDocument.CreateNode (XmlNodeType.Element,"SalvageOfferDetail", strNameSpace);//k-Offer created
						nodeSalvageOfferList.AppendChild(nodeSalvageOfferDetail);
	
						XmlNode nodePartnerSender=contentDocument.CreateNode(XmlNodeType.Element,"PartnerSender",strNameSpace);//Partner-Sender(l-child) created						
						XmlNode nodeOfferedAmount=contentDocument.CreateNode(XmlNodeType.Element,"OfferedAmount",strNameSpace);//OfferedAmount(l-child) created
						// Attributes are appended as Amount then Currency, and the indexes 0 and 1
						// below rely on that order.
						nodeOfferedAmount.Attributes.Append(contentDocument.CreateAttribute("Amount"));nodeOfferedAmount.Attributes.Append(contentDocument.CreateAttribute("Currency"));
						nodeOfferedAmount.Attributes[0].Value=vehiclePackages[j].VehiclePackageBids[k].BidValue.ToString();
						nodeOfferedAmount.Attributes[1].Value=(vehiclePackages[j].VehiclePackageBids[k].Currency);

						nodePartnerSender.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"PartnerId",strNameSpace));//Partner-Id
						// ChildNodes indexes follow append order, so PartnerId is 0 and LastName
						// is 1; LastName takes Name2 of the bidder address.
						nodePartnerSender.ChildNodes[0].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderId;
						
						nodePartnerSender.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"LastName",strNameSpace));//Name of bidder
						nodePartnerSender.ChildNodes[1].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Name2;

						XmlNode nodeAddress=contentDocument.CreateNode(XmlNodeType.Element,"Address",strNameSpace);//address node created and appended to l-parent
						// The nine address children are appended and filled one at a time, so each
						// ChildNodes index equals the number of siblings added before it.
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"Name1",strNameSpace));//Address childnodes created
						nodeAddress.ChildNodes[0].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Name1;	
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"Name2",strNameSpace));
						nodeAddress.ChildNodes[1].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Name2;
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"Name3",strNameSpace));
						nodeAddress.ChildNodes[2].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Name3;
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"Street",strNameSpace));
						nodeAddress.ChildNodes[3].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Street;
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"ZipCode",strNameSpace));
						nodeAddress.ChildNodes[4].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Postcode;
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"City",strNameSpace));
						nodeAddress.ChildNodes[5].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.City;
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"Telephone",strNameSpace));
						nodeAddress.ChildNodes[6].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Telephone;
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"Fax",strNameSpace));
						nodeAddress.ChildNodes[7].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.Fax;
						nodeAddress.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"EMailAddress",strNameSpace));
						nodeAddress.ChildNodes[8].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidderAdress.EmailAddress;

						nodePartnerSender.AppendChild(nodeAddress);//address node appended to PartnerSender
						nodeSalvageOfferDetail.AppendChild(nodePartnerSender);//bidder info appended to "offer" node
	
						// This fixes the child order: PartnerSender 0, OfferDueDate 1, OfferDate
						// 2, OfferedAmount 3, OfferReleased 4, OfferCanceled 5, Comment 6. The
						// InnerText assignments below address children by these indexes, so
						// inserting a child shifts them all.
						nodeSalvageOfferDetail.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"OfferDueDate",strNameSpace));
						nodeSalvageOfferDetail.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"OfferDate",strNameSpace));					
						nodeSalvageOfferDetail.AppendChild(nodeOfferedAmount);
						nodeSalvageOfferDetail.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"OfferReleased",strNameSpace));
						nodeSalvageOfferDetail.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"OfferCanceled",strNameSpace));
						nodeSalvageOfferDetail.AppendChild(contentDocument.CreateNode(XmlNodeType.Element,"Comment",strNameSpace));

						// OfferDueDate takes the bid's BidPrintDate and OfferDate takes its
						// DateOfBid, both through ToString.
						nodeSalvageOfferDetail.ChildNodes[1].InnerText=vehiclePackages[j].VehiclePackageBids[k].BidPrintDate.ToString();
						nodeSalvageOfferDetail.ChildNodes[2].InnerText=vehiclePackages[j].VehiclePackageBids[k].DateOfBid.ToString();
						nodeSalvageOfferDetail.ChildNodes[4].InnerText="true";//Information needed by Garvidor Importer!				

						// OfferCanceled follows the package status rather than the single bid, so
						// every bid of a canceled package is marked canceled.
						if(vehiclePackages[j].Status==VehiclePackageStatus.Canceled)
						{
							nodeSalvageOfferDetail.ChildNodes[5].InnerText="true";//Information needed by Garvidor Importer!			
						}
						else 
						{
							nodeSalvageOfferDetail.ChildNodes[5].InnerText="false";//Information needed by Garvidor Importer!			
						}
						nodeSalvageOfferDetail.ChildNodes[6].InnerText=vehiclePackages[j].VehiclePackageBids[k].Remarks;

						// This loop runs inside the bid loop, so with two bids each existing
						// document gets two AttachmentBinary entries and is copied twice to the
						// same target path, the second copy overwriting the first.
						foreach (BidDocument attachment in vehiclePackages[j].BidDocuments)
						{
							if (attachment.LocalFileExists)
							{
								attachedFileName = attachment.Filename;
								FileInfo sourceFile = new FileInfo(Path.Combine (mainPath, attachedFileName));
								string tempFileName = sourceFile.Name;
								FileInfo fileInfoTemp=new FileInfo (fileName);
								attachmentDirectory=fileInfoTemp.Directory.ToString();
								// Example: output directory C:\out, j 1, documentClass[0] "Bid",
								// LocalId 17 and source scan.pdf give
								// C:\out\Package_1_Bid_17_scan.pdf.
								mainPath1 = Path.Combine(attachmentDirectory,"Package_"+j+"_"+documentClass[0].ToString()+"_"+ vehiclePackages[j].LocalId + "_" + tempFileName);
 
								if (attachedFileName != null)
								{
									if (attachedFileName.Length > 0)
									{
										XmlNode nodeAttachmentBinary=contentDocument.CreateNode(XmlNodeType.Element,"AttachmentBinary",strNameSpace);
										nodeSalvageOfferList.AppendChild(nodeAttachmentBinary);

										XmlNode nodeSource=contentDocument.CreateNode(XmlNodeType.Element,"Source",strNameSpace);
										nodeAttachmentBinary.AppendChild(nodeSource);

										XmlNode nodeSourceForAttribute=nodeSource;
										// Attachment nodes go directly under SalvageOfferList
										// after the offers, with AttType fixed to PDF and the
										// copied file's full path as text.
										nodeSourceForAttribute.Attributes.Append(contentDocument.CreateAttribute("AttType"));
										nodeSourceForAttribute.Attributes[0].Value=("PDF");

										nodeSourceForAttribute.InnerText= mainPath1; // Pfad to Bid-Data-Blank
										sourceFile.CopyTo (mainPath1,true);
									}
								}
								else
								{
									logger.Error ("PDF Document not found during AIDA Export!");

									throw new Exception(Globals.ResourceHandler.GetString("exportAida_msgText_ExportFailed", new object[]{Globals.ResourceHandler.GetBitmap("exception_PDFDocumentNotFound")}));
								}
							}
						}
					} // GEBOTE

					// Flags sit in documentClass[1..4] and the matching names at index 5 to 8.
					for (int bq=1;bq<5;bq++)
					{
						// Any value other than the exact string "False" counts as set, including
						// null and "false".
						if (documentClass[bq]!="False")
						{
							if (documentClass[bq+4]!=null && documentClass[bq+4].ToString() !="")
							{
								XmlNode attachement=contentDocument.CreateNode(XmlNodeType.Element,"AttachmentBinary",strNameSpace);
								nodeSalvageOfferList.AppendChild(attachement);

								XmlNode source=contentDocument.CreateNode(XmlNodeType.Element,"Source",strNameSpace);
								attachement.AppendChild(source);

								XmlNode attributeType=source;
								attributeType.Attributes.Append(contentDocument.CreateAttribute("AttType"));
								string aa = documentClass[bq+4];
								// AttType is the name's last three characters in upper case, e.g.
								// report.pdf gives PDF; a name shorter than three characters
								// throws and the package is skipped. Unlike bid documents, these
								// files are referenced by the given name and are not copied.
								aa = aa.Substring(documentClass[bq+4].Length-3, 3);
								attributeType.Attributes[0].Value=(aa.ToUpper());
								attributeType.InnerText=(documentClass[bq+4]);
							}
						}
					}

					FileInfo fileInfo=new FileInfo (fileName);
					string tempPath=fileInfo.Directory.ToString();
					string exportFileName = fileInfo.Name;
					// Example: fileName C:\out\offers.xml, j 0 and LocalId 17 give
					// C:\out\Package_0_17_offers.xml.
					path1 = Path.Combine(tempPath,"Package_"+j+"_"+vehiclePackages[j].LocalId+"_"+exportFileName);

					XmlTextWriter textWriter2=new XmlTextWriter (path1,System.Text.Encoding.UTF8);
					textWriter2.Formatting=Formatting.Indented;
					textWriter2.Indentation=2;
					contentDocument.Save(textWriter2);
					textWriter2.Close();

				}
				catch(Exception excpt)
				{
					// A failure anywhere in the package leaves its XML unwritten, though
					// attachment copies made before the failure stay on disk.
					logger.Error("AIDA Export Fehler gemeldet - ", excpt);
				}
			}
		}
	}
}
