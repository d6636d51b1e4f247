/*
 * Converts between two message shapes for merged bid documents and keeps no state between calls.
 * CreateGetDocumentRequest copies the header of an incoming DocumentRequest and turns each vehicle
 * package into one PDF document request returned as a URL. CreateDocumentResponse goes the other
 * way. It maps the overall status and each document's status to 0 for OK and -1 otherwise, and
 * copies error texts. For each document it builds one response vehicle package holding its bids,
 * bidder addresses, a maximum bid taken from the first bid, and an additional-document entry for
 * the file URL.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data.Exchange;
using AlneTia.Data.Exchange.Common;
using AlneTia.Data.Exchange.RequestBidPage;
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.ResponseBidPage;

namespace AlneTia.Data.Exchange
{
	[Obsolete("Class moved into wsBids solution")]
	static internal class RequestResponseMapper
	{
		public static GetDocumentsRequest CreateGetDocumentRequest(DocumentRequest request)
		{
			GetDocumentsRequest getDocumentsRequest = new GetDocumentsRequest();
			// Header and its Generator are written to without being created here, so a new
			// GetDocumentsRequest must already hold both.
			getDocumentsRequest.Header.UserID = request.Header.UserID;
			getDocumentsRequest.Header.UID = request.Header.UID;
			getDocumentsRequest.Header.UserPassword = "YOUR_PASSWORD";
			getDocumentsRequest.Header.TransactionsID = request.Header.TransactionsID;
			getDocumentsRequest.Header.CreationDate = request.Header.CreationDate;
			getDocumentsRequest.Header.SendDate = request.Header.SendDate;
			getDocumentsRequest.Header.LanguageCode = request.Header.LanguageCode;
			getDocumentsRequest.Header.Generator.GeneratorProgram = request.Header.Generator.GeneratorProgram;
			getDocumentsRequest.Header.Generator.GeneratorVersion = request.Header.Generator.GeneratorVersion;

			// Adds one document info per vehicle package, in input order; an empty package list
			// gives a request with no document infos.
			foreach (AlneTia.Data.Exchange.RequestBidPage.VehiclePackage vehiclePackage in request.VehiclePackages)
			{
				MergedBidsDocumentInfo mergedBidsDocumentInfo = new MergedBidsDocumentInfo();
				mergedBidsDocumentInfo.ReturnAsUrl = true;
				mergedBidsDocumentInfo.Secure = false;	// no https
				mergedBidsDocumentInfo.ForceRefresh = true;
				mergedBidsDocumentInfo.Format = DocumentFormat.PDF;
				mergedBidsDocumentInfo.LanguageCode = vehiclePackage.LanguageCode;
				mergedBidsDocumentInfo.FileName = vehiclePackage.TargetFile;
				// Zero or a negative count leaves MaxBidCount at whatever the new document info
				// starts with, so only a positive number limits the bids.
				if (vehiclePackage.QuantityOfIndicatedBids > 0)
				{
					mergedBidsDocumentInfo.MaxBidCount = vehiclePackage.QuantityOfIndicatedBids;
				}
				// VehiclePackage is likewise used without being assigned, so the document info
				// must create it itself.
				mergedBidsDocumentInfo.VehiclePackage.AlneTiaPackageID = vehiclePackage.AlneTiaPackageID;
				mergedBidsDocumentInfo.VehiclePackage.LocalPackageID = vehiclePackage.LocalPackageID;
				mergedBidsDocumentInfo.VehiclePackage.FileNumber = vehiclePackage.FileNumber;
				getDocumentsRequest.DocumentInfos.Add(mergedBidsDocumentInfo);
			}
			return getDocumentsRequest;
		}

		public static DocumentResponse CreateDocumentResponse(AlneTia.Data.Exchange.Documents.GetDocumentsResponse response)
		{
			DocumentResponse documentResponse = new DocumentResponse();
			documentResponse.Header = new AlneTia.Data.Exchange.ResponseBidPage.Header();
			documentResponse.Header.UserID = response.Header.UserID;
			documentResponse.Header.TransactionsID = response.Header.TransactionsID;
			documentResponse.Header.LanguageCode = response.Header.LanguageCode;
			documentResponse.Header.CreationDate = response.Header.CreationDate;
			documentResponse.Header.SendDate = response.Header.SendDate;
			documentResponse.Header.Generator = new AlneTia.Data.Exchange.ResponseBidPage.Generator();
			documentResponse.Header.Generator.GeneratorProgram = response.Header.Generator.GeneratorProgram;
			documentResponse.Header.Generator.GeneratorVersion = response.Header.Generator.GeneratorVersion;
			documentResponse.Header.Status = new AlneTia.Data.Exchange.ResponseBidPage.Status();
			// Collapses the status to two numbers: OK becomes 0 and every other code becomes -1.
			// The specific code is lost, and only Text and the error list carry detail.
			if (response.Header.Status.Code == StatusCode.OK)
			{
				documentResponse.Header.Status.Code = 0;
			}
			else
			{
				documentResponse.Header.Status.Code = -1;
			}
			documentResponse.Header.Status.Text = response.Header.Status.Text;

			// Errors
			if (response.Header.Status.Errors.Count > 0)
			{
				// Only each error's text is carried over, and errors keep their order.
				foreach (AlneTia.Data.Exchange.Error error in response.Header.Status.Errors)
				{
					AlneTia.Data.Exchange.ResponseBidPage.Error docError = new AlneTia.Data.Exchange.ResponseBidPage.Error();
					docError.Text = error.Text;

					documentResponse.Header.Status.Errors.Add(docError);
				}
			}

			documentResponse.VehiclePackages = new AlneTia.Data.Exchange.ResponseBidPage.VehiclePackages();

			// Documents and packages correspond one to one, in order. The package is added to the
			// list before it is filled, which works because the list holds the same object.
			foreach (AlneTia.Data.Exchange.Documents.MergedBidsDocument document in response.Documents)
			{
				AlneTia.Data.Exchange.ResponseBidPage.VehiclePackage package = new AlneTia.Data.Exchange.ResponseBidPage.VehiclePackage();
				documentResponse.VehiclePackages.Add(package);

				package.VehiclePackageStatus = new VehiclePackageStatus();
				// Uses the same two-value mapping as the header status, applied to each document.
				if (document.Status.Code == StatusCode.OK)
				{
					package.VehiclePackageStatus.VehiclePackageCode = 0;
				}
				else
				{
					package.VehiclePackageStatus.VehiclePackageCode = -1;
				}
				package.VehiclePackageStatus.VehiclePackageText = document.Status.Text;

				// Document errors go into the package's own error list, text only.
				if (document.Status.Errors.Count > 0)
				{
					foreach (AlneTia.Data.Exchange.Error error in document.Status.Errors)
					{
						AlneTia.Data.Exchange.ResponseBidPage.VehiclePackageError docError = new AlneTia.Data.Exchange.ResponseBidPage.VehiclePackageError();
						docError.Text = error.Text;

						package.VehiclePackageStatus.VehiclePackageErrors.Add(docError);
					}
				}

				package.AlneTiaPackageID = document.VehiclePackage.AlneTiaPackageID;
				package.LocalPackageID = document.VehiclePackage.LocalPackageID;
				package.FileNumber = document.VehiclePackage.FileNumber;
				package.LanguageCode = document.LanguageCode;
				package.requestBidsBeforeBidBindingEndDate = false;
				package.closeSalvageValueInquiry = false;

				package.ObjectCancel = new AlneTia.Data.Exchange.ResponseBidPage.ObjectCancel();
				package.ObjectCancel.Value = false;

				package.Bids = new Bids();
				package.Bids.QuantityOfBids = document.Bids.Count;

				package.Bids.BidsDocument = new BidsDocument();
				// Set to same value as additional document key="MBD-URL"
				package.Bids.BidsDocument.Value = document.File.Url;
				package.Bids.BidsDocument.CreationDate = DateTime.Now;
				package.Bids.BidsDocument.RegionLimitation = false;

				package.Bids.BidCollection = new BidCollection();
				// Bids are copied in the document's order. Rank, ID text, dates and amount pass
				// through unchanged, and the bidder gets a two-line name list.
				foreach (AlneTia.Data.Exchange.Common.EffectiveBid effectiveBid in document.Bids)
				{
					AlneTia.Data.Exchange.ResponseBidPage.Bid bid = new AlneTia.Data.Exchange.ResponseBidPage.Bid();

					bid.Rank = effectiveBid.Rank;
					bid.BidID = effectiveBid.ID.ToString();
					bid.DateOfBid = effectiveBid.Date;
					bid.BidBindingEndDate = effectiveBid.BidBindingEndDate;

					bid.BidValue = new BidValue();
					bid.BidValue.Currency = effectiveBid.BidValue.Currency;
					bid.BidValue.Value = effectiveBid.BidValue.Amount;

					bid.Bidder = new AlneTia.Data.Exchange.ResponseBidPage.Bidder();
					// A null or empty bidder user ID is replaced by the fixed ID "00000000", so
					// BidderID is never blank.
					bid.Bidder.BidderID = string.IsNullOrEmpty(effectiveBid.Bidder.UserID)? "00000000": effectiveBid.Bidder.UserID;
					bid.Bidder.Adress = new AlneTia.Data.Exchange.ResponseBidPage.Adress();
					bid.Bidder.Adress.NameCollection = new AlneTia.Data.Exchange.ResponseBidPage.NameCollection();
					AlneTia.Data.Exchange.ResponseBidPage.Name name1 = new AlneTia.Data.Exchange.ResponseBidPage.Name();
					name1.Value = effectiveBid.Competitor + " " + effectiveBid.ReferenceObjectID;
					name1.Pos = 0;
					bid.Bidder.Adress.NameCollection.Add(name1);
					AlneTia.Data.Exchange.ResponseBidPage.Name name2 = new AlneTia.Data.Exchange.ResponseBidPage.Name();
					name2.Value = effectiveBid.Bidder.Address.Name1 + " " + effectiveBid.Bidder.Address.Name2;
					name2.Pos = 1;
					bid.Bidder.Adress.NameCollection.Add(name2);
					bid.Bidder.Adress.Street = effectiveBid.Bidder.Address.Street;
					bid.Bidder.Adress.Country = effectiveBid.Bidder.Address.Country;
					bid.Bidder.Adress.Postcode = effectiveBid.Bidder.Address.PostCode;
					bid.Bidder.Adress.City = effectiveBid.Bidder.Address.City;
					bid.Bidder.Adress.Telephone = effectiveBid.Bidder.Address.Telephone;
					bid.Bidder.Adress.Fax = effectiveBid.Bidder.Address.Fax;
					bid.Bidder.Adress.EmailAdress = effectiveBid.Bidder.Address.EmailAdress;
					bid.Bidder.Adress.Department = effectiveBid.Bidder.Address.Department;
					bid.Bidder.Adress.ContactName = effectiveBid.Bidder.Address.ContactName;

					package.Bids.BidCollection.Add(bid);
				}

				// MaxBidValue and the package BidBindingEndDate come from Bids[0] alone, with no
				// scan of the other bids. With no bids both stay unset while QuantityOfBids is 0.
				if (document.Bids.Count > 0)
				{
					// Get bidbindingenddate from first bid
					package.BidBindingEndDate = document.Bids[0].BidBindingEndDate;

					package.Bids.MaxBidValue = new MaxBidValue();
					package.Bids.MaxBidValue.Currency = document.Bids[0].BidValue.Currency;
					package.Bids.MaxBidValue.Value = document.Bids[0].BidValue.Amount;
				}

				package.AdditionalDocuments = new List<AdditionalDocument>();
				{
					// The list always gets exactly this one entry, keyed "MBD-URL" with the same
					// URL as BidsDocument.Value. Its CreationDate comes from a separate
					// DateTime.Now call, so the two timestamps can differ slightly.
					AlneTia.Data.Exchange.ResponseBidPage.AdditionalDocument addDoc = new AlneTia.Data.Exchange.ResponseBidPage.AdditionalDocument();
					addDoc.Value = document.File.Url;
					addDoc.Key = "MBD-URL";
					addDoc.Description = "MergedBidsDocument";
					addDoc.CreationDate = DateTime.Now;
					package.AdditionalDocuments.Add(addDoc);
				}
				package.OfferValidUntil = new OfferValidUntil();
				// Without a date, the OfferValidUntil object is still created, but neither Value
				// nor EndDateReached is set here.
				if (document.VehiclePackage.OfferValidUntil.HasValue)
				{
					package.OfferValidUntil.Value = document.VehiclePackage.OfferValidUntil.Value;
					// EndDateReached is true only when the document status has errors and the
					// first error's text contains the tag "[E3003]". The tag has the shape "[E"
					// plus four digits that Status.AddError builds from a resource code, and later
					// errors are not checked.
					bool ended = document.Status.HasErrors && document.Status.Errors[0].Text.Contains("[E3003]");
					package.OfferValidUntil.EndDateReached = ended;
				}

				package.ForeignBidsData = new ForeignBidsData();
			}

			return documentResponse;
		}

	}
}
