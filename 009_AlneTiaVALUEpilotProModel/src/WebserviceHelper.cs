/*
 * Builds requests for a remote vehicle valuation web service, sends them through one shared
 * client, and turns the replies into the model's own info objects. Each public operation follows
 * the same path: a request header and a vehicle block are assembled from configuration and input,
 * SendRequest applies proxy settings and posts the request under a named service method, and the
 * reply's status code decides whether results or error texts are read. The proxy is set through
 * the process-wide WebRequest.DefaultWebProxy, so each send changes a global shared by all web
 * requests in the process. Errors in the public instance operations are logged and turned into
 * null or false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Reflection;
using System.Threading;
using AlneTia.Common;
using AlneTia.Data;
using AlneTia.Data.Exchange;
using AlneTia.Data.Exchange.Requests;
using AlneTia.Data.Exchange.Responses;
using AlneTia.Data.Exchange.VALUEcontrol;
using AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02;
using AlneTia.Net.Utils;
using Microsoft.Web.Services3;
using StatusCode = AlneTia.Data.Exchange.StatusCode;
using Money = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.Money;
using ValuePilotRequest = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.ValuePilotRequest;
using ValuePilotResponse = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.ValuePilotResponse;
using ValuePilotForLcvRequest = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.ValuePilotForLcvRequest;
using ValuePilotForLcvResponse = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.ValuePilotForLcvResponse;
using MarketOverviewRequest = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.MarketOverviewRequest;
using MarketOverviewResponse = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.MarketOverviewResponse;
using MarketOverviewOptions = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.MarketOverviewOptions;
using EquipmentItemsRequest = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.EquipmentItemsRequest;
using EquipmentItemsResponse = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.EquipmentItemsResponse;
using MarketVehicle = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.MarketVehicle;
using CorridorStatistics = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.CorridorStatistics;
using DealerType = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.DealerType;
using SortCriteria = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.SortCriteria;
using SortDirection = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.SortDirection;
using DocumentFormat = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.DocumentFormat;
using Measure = AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.Measure;
using EquipmentItem = AlneTia.VALUEpilot.Pro.Model.EquipmentParser.EquipmentItem;
using EquipmentItemText = AlneTia.VALUEpilot.Pro.Model.EquipmentParser.EquipmentItemText;

namespace AlneTia.VALUEpilot.Pro.Model
{
    /// <summary>
    /// Holds one service client and one Helper for its lifetime. Besides the replies it returns, it
    /// changes shared state on every valuation: SendRequest rewrites the client's timeout and the
    /// global proxy, and WriteResponse changes the calling thread's cultures.
    /// </summary>
    public class WebserviceHelper
    {
        /// <summary>
        /// Every operation sends through this client. Its Uri is also the target of the connection
        /// check and the address the proxy is resolved for.
        /// </summary>
        readonly WebserviceClient _valueControlServiceClient;
        private readonly Log _logger = new Log("WebserviceHelper");
        /// <summary>
        /// Captured once when the type is initialised, before any SetProxyConfiguration call can
        /// replace WebRequest.DefaultWebProxy. This lets the system proxy be restored later even
        /// after it has been overwritten.
        /// </summary>
        private static readonly IWebProxy DefaultProxy = WebRequest.DefaultWebProxy;
        /// <summary>
        /// Used only to build the empty search-result table that WriteResponse fills.
        /// </summary>
        readonly Helper _helper;
        public WebserviceHelper(WebserviceClient valueControlServiceClient)
        {
            _valueControlServiceClient = valueControlServiceClient;
            _helper = new Helper();
        }

        /// <summary>
        /// Returns true only when a plain GET to the service URI, sent through the proxy chosen by
        /// proxyInfo, answers 200 OK. Any thrown error, including the WebException that
        /// HttpWebRequest raises for error status codes, is logged and gives false.
        /// </summary>
        public bool CheckConnection(ProxyInfo proxyInfo)
        {
            try
            {
                // The proxy must be set before WebRequest.Create, so the new request is created
                // with it.
                SetProxyConfiguration(proxyInfo, _valueControlServiceClient.Uri);

                using (HttpWebResponse response = WebRequest.Create(_valueControlServiceClient.Uri).GetResponse() as HttpWebResponse)
                {
                    return response != null && response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal("Error in CheckConnection()", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns null when sending fails or throws. When the service reports an error status it
        /// returns an object without body statistics. Otherwise it returns the vehicle counts per
        /// body. Warning and error texts are written to the log.
        /// </summary>
        public MarketOverviewResponseInfo GetMarketOverview(ConfigurationInfo configuration, InputInfo inputInfo, System.Globalization.CultureInfo dataCulture)
        {
            MarketOverviewResponseInfo marketOverviewResponseInfo = null;
            List<string> warnings = new List<string>();
            List<string> errors = new List<string>();

            try
            {
                var marketOverviewRequest = new MarketOverviewRequest();
                marketOverviewRequest.Header = GetRequestHeader(configuration, dataCulture);
                // The vehicle block comes from the same helper the valuation requests use, so its
                // vehicle-type rules apply here too.
                marketOverviewRequest.Vehicle = GetRequestVehicle(inputInfo, configuration.TransactionInfo);
                // The radius is sent in kilometres, whatever unit the input uses elsewhere.
                marketOverviewRequest.Options = new MarketOverviewOptions
                {
                    MaximumRegionalSearchRadius = new Measure(inputInfo.MaximumRegionalSearchRadius, "Km"),
                    OnlyDealerVehicles = inputInfo.OnlyDealerCars
                };

                MarketOverviewResponse response = SendRequest<MarketOverviewResponse>(configuration.ProxyInfo, marketOverviewRequest, "GetMarketOverview");

                if (response != null)
                {
                    marketOverviewResponseInfo = new MarketOverviewResponseInfo();

                    // PartlyOK counts as success, so partial results are still read and their
                    // warnings logged.
                    if (response.Header.Status.Code == StatusCode.OK || response.Header.Status.Code == StatusCode.PartlyOK)
                    {


                        if (response.BodyStatistics != null)
                        {
                            // Each service statistic is copied into a BodyStatisticsInfo that
                            // holds only the body and its vehicle count.
                            marketOverviewResponseInfo.BodyStatisticsInfos = response.BodyStatistics.ConvertAll(bs => new BodyStatisticsInfo { Body = bs.Body, VehicleCount = bs.VehicleCount });
                        }

                        if (response.Header.Status.Warnings.Count > 0)
                        {
                            foreach (Warning warning in response.Header.Status.Warnings)
                            {
                                warnings.Add(warning.Text);
                                _logger.Warn(warning.Text);
                            }
                        }
                    }
                    else
                    {
                        if (response.Header.Status.Errors.Count > 0)
                        {
                            foreach (Error error in response.Header.Status.Errors)
                            {
                                errors.Add(error.Text);
                                _logger.Error(error.Text);
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                _logger.Fatal("Error in GetMarketOverview()", ex);
                marketOverviewResponseInfo = null;
            }
            return marketOverviewResponseInfo;
        }

        /// <summary>
        /// Chooses the request type by vehicle type. "LKW" goes to GetValuePilotForLcv with the
        /// platform list as bodies; every other type goes to GetValuePilot. Both replies pass
        /// through WriteResponse in the language culture, and any exception along the way is logged
        /// and gives null.
        /// </summary>
        public ResponseInfo GetReplacementValueCorridor(ConfigurationInfo configurationInfo, InputInfo inputInfo, System.Globalization.CultureInfo dataCulture, System.Globalization.CultureInfo languageCulture)
        {
            ResponseInfo responseInfo;

            try
            {
                if (inputInfo.VehicleInfo.VehicleType == "LKW")
                {
                    var request = CreateValuePilotRequest<ValuePilotForLcvRequest>(configurationInfo, inputInfo, dataCulture, languageCulture);
                    // If CreateValuePilotRequest failed and returned null, this assignment throws
                    // and the outer catch turns the whole call into null.
                    request.Bodys = inputInfo.VehicleInfo.Platforms;
                    ValuePilotForLcvResponse response = SendRequest<ValuePilotForLcvResponse>(configurationInfo.ProxyInfo, request, "GetValuePilotForLcv");
                    // The LCV reply goes to the same WriteResponse, which accepts it as a
                    // ValuePilotResponse.
                    responseInfo = WriteResponse(response, languageCulture);
                }
                else
                {
                    ValuePilotRequest request = CreateValuePilotRequest<ValuePilotRequest>(configurationInfo, inputInfo, dataCulture, languageCulture);             
                    ValuePilotResponse response = SendRequest<ValuePilotResponse>(configurationInfo.ProxyInfo, request, "GetValuePilot");
                    responseInfo = WriteResponse(response, languageCulture);
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal("Error in GetReplacementValueCorridor()", ex);
                responseInfo = null;
            }

            return responseInfo;
        }

        /// <summary>
        /// Builds either request type through one generic path; the constraint lets
        /// ValuePilotForLcvRequest share every setting. It asks for relevance, replacement value,
        /// salvage value and the corridor. It also requests a PDF document named after the file
        /// number, in the language culture rather than the data culture. On any exception the
        /// request is logged and becomes null.
        /// </summary>
        private TValuePilotRequest CreateValuePilotRequest<TValuePilotRequest>(ConfigurationInfo configurationInfo, InputInfo inputInfo, System.Globalization.CultureInfo dataCulture, System.Globalization.CultureInfo languageCulture)where TValuePilotRequest : ValuePilotRequest, new()
        {

            var request = new TValuePilotRequest();

            try
            {
                request.Header = GetRequestHeader(configurationInfo, dataCulture);

                // The chained assignment sets all four calculation flags to true.
                request.CalculateRelevance = request.CalculateReplacementValue = request.CalculateSalvageValue = request.CalculateReplacementValueCorridor = true;

                var options = new ReplacementValueCorridorOptions();
                options.Document = new DocumentSettings();
                options.Document.FileName = inputInfo.Filenumber;
                options.Document.Format = DocumentFormat.PDF;
                // The document is not embedded in the reply; WriteResponse reads only its URL.
                options.Document.Embed = false;
                options.Document.Culture = languageCulture.Name;
                options.MaximumRegionalSearchRadius = new Measure(inputInfo.MaximumRegionalSearchRadius, "Km");
                options.OnlyDealerVehicles = inputInfo.OnlyDealerCars;
                options.EmailAddress = inputInfo.EmailAdress;
                options.SendEmail = inputInfo.MailSending;
                options.ShowDiagram = configurationInfo.TransactionInfo.ShowDiagram;
                options.ShowDistance = configurationInfo.TransactionInfo.ShowDistance;
                options.ShowAdditionalVehicles = configurationInfo.TransactionInfo.ShowAdditionalVehicles;
                options.ShowAdAge = configurationInfo.TransactionInfo.ShowAdAge;
                options.ShowEquipmentPrices = configurationInfo.TransactionInfo.ShowEquipmentPrices;
                options.ShowReferencePrice = configurationInfo.TransactionInfo.ShowReferencePrice;
                options.MaximumVehiclesAboveCorridor = configurationInfo.TransactionInfo.MaximumVehiclesAboveCorridor;
                options.MaximumVehiclesBelowCorridor = configurationInfo.TransactionInfo.MaximumVehiclesBelowCorridor;
                options.MaximumVehiclesWithinCorridor = configurationInfo.TransactionInfo.MaximumVehiclesWithinCorridor;

                // Enum.IsDefined with a string matches member names exactly and case-sensitively.
                // An empty, unknown or differently cased setting is therefore skipped and the
                // option keeps its default, instead of Enum.Parse throwing.
                if (!string.IsNullOrEmpty(configurationInfo.TransactionInfo.SortCriteria) &&
                    Enum.IsDefined(typeof(SortCriteria), configurationInfo.TransactionInfo.SortCriteria))
                {
                    options.SortCriteria = (SortCriteria)Enum.Parse(typeof(SortCriteria), configurationInfo.TransactionInfo.SortCriteria);
                }

                if (!string.IsNullOrEmpty(configurationInfo.TransactionInfo.SortDirection) &&
                    Enum.IsDefined(typeof(SortDirection), configurationInfo.TransactionInfo.SortDirection))
                {
                    options.SortDirection = (SortDirection)Enum.Parse(typeof(SortDirection), configurationInfo.TransactionInfo.SortDirection);
                }

                request.ReplacementValueCorridorOptions = options;
                // The vehicle is set last. If GetRequestVehicle throws, the catch discards the
                // whole request.
                request.Vehicle = GetRequestVehicle(inputInfo, configurationInfo.TransactionInfo);
            }
            catch (Exception ex)
            {
                _logger.Fatal("CreateValuePilotRequest() threw an error", ex);
                request = null;
            }

            return request;
        }

        /// <summary>
        /// Shared send path for every operation: it re-applies the proxy, sets the shared client's
        /// timeout and calls the named service method. Errors are logged with the method name and
        /// give null, so callers must check for null before reading the header.
        /// </summary>
        T SendRequest<T>(ProxyInfo proxyInfo, Request request, string method) where T : Response
        {
            T response = null;
            try
            {
                SetProxyConfiguration(proxyInfo, _valueControlServiceClient.Uri);
                // 120000 ms is a two-minute timeout, written onto the shared client before each
                // send.
                _valueControlServiceClient.Timeout = 120000;
                response = _valueControlServiceClient.SendRequest<T>(method, request);
            }
            catch (Exception ex)
            {
                _logger.Fatal(string.Format("Error on SendRequest {0}: {1}", method, ex));
            }
            return response;
        }

        /// <summary>
        /// Turns a valuation reply into a ResponseInfo and returns null only for a null reply. An
        /// error status still yields a ResponseInfo with a null forecast, an empty vehicle table
        /// and the error texts. The table, count and search parameters come from the corridor's
        /// market analysis; the forecast comes from the value fields.
        /// </summary>
        ResponseInfo WriteResponse(ValuePilotResponse response, System.Globalization.CultureInfo languageCulture)
        {
            ResponseInfo responseInfo = null;



            AlneTia.Data.Exchange.VALUEcontrol.Forecast forecast = null;
            AODataTable vehicleList = _helper.CreateSearchResultDataTable();
            MarketAllocationInfo marketAllocationInfo = null;
            MarketSearchParameterInfo marketSearchParameterInfo = null;
            string documentUrl = string.Empty;
            int numberOfMarketVehicles = 0;
            var errors = new List<string>();
            var warnings = new List<string>();

            // Sets both cultures of the calling thread and leaves them set afterwards.
            // FillVehicleList's N0 and date formats then follow this culture, e.g. 150000 prints
            // as "150.000" under de-DE and "150,000" under en-US.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = languageCulture;


            if (response != null)
            {


                if (response.Header.Status.Code == StatusCode.OK || response.Header.Status.Code == StatusCode.PartlyOK)
                {

                    if (response.ReplacementValueCorridor != null)
                    {
                        documentUrl = response.ReplacementValueCorridor.Document.Url;

                        //nur bis zur Bereitstellung der HTTPS basierenden WebService-Schnittstellen
                        if (new Uri(documentUrl).Scheme == Uri.UriSchemeHttp)
                        {
                            documentUrl = documentUrl.Replace("http://", "https://");
                        }

                        // Vehicles come from the market analysis when it holds at least one. Only
                        // in this case are the vehicle count and the search parameters filled.
                        if (response.ReplacementValueCorridor.MarketAnalysis != null &&
                            response.ReplacementValueCorridor.MarketAnalysis.MarketVehicles != null &&
                            response.ReplacementValueCorridor.MarketAnalysis.MarketVehicles.Count > 0)
                        {
                            MarketAnalysis marketAnalysis = response.ReplacementValueCorridor.MarketAnalysis;

                            FillVehicleList(marketAnalysis.MarketVehicles, (AODataTable)vehicleList);
                            numberOfMarketVehicles = marketAnalysis.MarketVehicles.Count;
                            if (marketAnalysis.MarketVehicleSearchParameters != null)
                            {
                                MarketVehicleSearchParameters searchParams = marketAnalysis.MarketVehicleSearchParameters;
                                marketSearchParameterInfo = new MarketSearchParameterInfo();
                                GetMarketSearchParameters(marketSearchParameterInfo, searchParams);
                                marketSearchParameterInfo.SearchCriteria = marketAnalysis.SearchCriteria;
                            }
                        }
                        else
                        {
                            // In the fallback the vehicles outside any corridor are listed, but
                            // numberOfMarketVehicles stays 0 and no search parameters are set.
                            if (response.ReplacementValueCorridor.NoCorridorMarketVehicles != null &&
                                response.ReplacementValueCorridor.NoCorridorMarketVehicles.Count > 0)
                            {
                                FillVehicleList(response.ReplacementValueCorridor.NoCorridorMarketVehicles, (AODataTable)vehicleList);
                            }
                        }
                    }

                    // A forecast is created when at least one of the four result parts came back;
                    // otherwise it stays null.
                    if (response.ReplacementValue != null || response.SalvageValue != null || response.IsRelevant != null || response.ReplacementValueCorridor != null)
                    {
                        forecast = new AlneTia.Data.Exchange.VALUEcontrol.Forecast();
                        if (response.ReplacementValueCorridor != null &&
                            response.ReplacementValueCorridor.Minimum != null && response.ReplacementValueCorridor.Maximum != null)
                        {
                            // The corridor needs both bounds, and each bound keeps its own
                            // currency.
                            forecast.Corridor =
                            new AlneTia.Data.Exchange.VALUEcontrol.Corridor(
                            new AlneTia.Data.Exchange.Money(response.ReplacementValueCorridor.Minimum.Amount, response.ReplacementValueCorridor.Minimum.Currency),
                                                                               new AlneTia.Data.Exchange.Money(
                                                                                   response.ReplacementValueCorridor.
                                                                                       Maximum.Amount,
                                                                                   response.ReplacementValueCorridor.
                                                                                       Maximum.Currency));
                            CorridorStatistics corridorStatistics = response.ReplacementValueCorridor.CorridorStatistics;
                            if (corridorStatistics != null)
                            {
                                marketAllocationInfo = new MarketAllocationInfo
                                (
                                corridorStatistics.NumberOfVehiclesWithinCorridor,
                                corridorStatistics.PercentageOfVehiclesWithinCorridor,
                                corridorStatistics.NumberOfVehiclesBelowCorridor,
                                corridorStatistics.PercentageOfVehiclesBelowCorridor,
                                corridorStatistics.NumberOfVehiclesAboveCorridor,
                                corridorStatistics.PercentageOfVehiclesAboveCorridor,
                                corridorStatistics.NumberOfDealerVehicles,
                                corridorStatistics.PercentageOfDealerVehicles,
                                corridorStatistics.NumberOfPrivateVehicles,
                                corridorStatistics.PercentageOfPrivateVehicles
                                );

                                // With zero vehicles in the statistics, the search parameters from
                                // the market analysis are dropped. They are reported only when the
                                // corridor rests on actual vehicles.
                                if (corridorStatistics.TotalVehicles == 0)
                                {
                                    marketSearchParameterInfo = null;
                                }
                            }
                        }
                        else
                        {
                            // Without both corridor bounds the search parameters are dropped as
                            // well, even if the market analysis supplied them.
                            marketSearchParameterInfo = null;
                        }

                        if (response.ReplacementValue != null)
                        {
                            forecast.ReplacementValue = new AlneTia.Data.Exchange.Money(response.ReplacementValue.Amount, response.ReplacementValue.Currency);
                        }
                        if (response.SalvageValue != null)
                        {
                            forecast.SalvageValue = new AlneTia.Data.Exchange.Money(response.SalvageValue.Amount, response.SalvageValue.Currency);
                        }
                        if (response.IsRelevant != null)
                        {
                            // IsRelevant is nullable on the reply. Only a present value is copied;
                            // otherwise the forecast keeps its default.
                            forecast.IsRelevant = response.IsRelevant.Value;
                        }
                    }

                    if (response.Header.Status.Warnings.Count > 0)
                    {
                        foreach (Warning warning in response.Header.Status.Warnings)
                        {
                            warnings.Add(warning.Text);
                            _logger.Warn(warning.Text);

                        }
                    }



                }
                else
                {

                    if (response.Header.Status.Errors.Count > 0)
                    {
                        foreach (Error error in response.Header.Status.Errors)
                        {
                            errors.Add(error.Text);
                            _logger.Error(error.Text);



                        }
                    }


                }

                // Built for every non-null reply, so the error and warning lists passed here are
                // never null, even when empty.
                responseInfo = new ResponseInfo(forecast, (AODataTable)vehicleList, marketAllocationInfo, marketSearchParameterInfo,
                     documentUrl, numberOfMarketVehicles, errors, warnings);
            }

            return responseInfo;
        }

        /// <summary>
        /// liest die Fahrzeugkarten bzw. Markinserate aus
        /// </summary>
        static void FillVehicleList(List<MarketVehicle> marketVehicles, AODataTable vehicleList)
        {
            // Adds one row per market vehicle to the given table. Numbers and measures become
            // display strings formatted under the current thread culture.
            foreach (var marketVehicle in marketVehicles)
            {
                DataRow row = vehicleList.NewRow();
                // Ids are 1-based and follow the table's current row count. A table that already
                // has 3 rows gives the next vehicles ids 4, 5 and so on.
                row["Id"] = vehicleList.Rows.Count + 1;
                row["Manufacturer"] = marketVehicle.Manufacturer;
                row["Type"] = marketVehicle.Model;
                // N0 rounds to a whole number with group separators, so 110.4 with unit "kW"
                // becomes "110 kW".
                row["Power"] = string.Format("{0:N0} {1}", marketVehicle.EnginePower.Value, marketVehicle.EnginePower.Unit);
                row["Mileage"] = string.Format("{0:N0} {1}", marketVehicle.Mileage.Value, marketVehicle.Mileage.Unit);
                // DateTime.MinValue marks a missing date, and the column is then left unset.
                if (marketVehicle.FirstRegistrationDate != DateTime.MinValue)
                {
                    // In a custom format "/" stands for the culture's date separator. March 2015
                    // gives "03/2015" under en-US but "03.2015" under de-DE.
                    row["FirstRegistration"] = marketVehicle.FirstRegistrationDate.ToString("MM/yyyy");
                }

                row["EngineType"] = marketVehicle.EngineType;
                if (!string.IsNullOrEmpty(marketVehicle.Equipment))
                {
                    // Long equipment text is cut to 300 characters plus " ...". For example, 450
                    // characters become the first 300 followed by " ...".
                    if (marketVehicle.Equipment.Length > 300)
                    {
                        row["Equipment"] = string.Format("{0} ...", marketVehicle.Equipment.Substring(0, 300));
                    }
                    else
                    {
                        row["Equipment"] = marketVehicle.Equipment;
                    }
                }

                row["Postcode"] = marketVehicle.Address.PostCode;
                row["Street"] = marketVehicle.Address.Street;
                row["Price"] = string.Format("{0:N0} {1}", marketVehicle.Price.Amount, marketVehicle.Price.Currency);
                if (marketVehicle.Distance != null)
                {
                    row["Distance"] = string.Format("{0:N0} {1}", marketVehicle.Distance.Value, marketVehicle.Distance.Unit);
                }
                if (marketVehicle.Color != null)
                {
                    // Non-metallic colours keep a trailing space after the value, e.g. "Blue "
                    // versus "Blue Met.".
                    row["Color"] = string.Format("{0} {1}", marketVehicle.Color.Value, marketVehicle.Color.Metallic ? "Met." : "");
                }
                row["Dealer"] = marketVehicle.Address.Name;
                row["URL"] = marketVehicle.MarketPlace.AdvertisementUrl;
                // Stored as the strings "True" or "False", not as a bool.
                row["IsDealer"] = marketVehicle.DealerType == DealerType.Dealer ? "True" : "False";
                row["VATshowable"] = marketVehicle.VatShowable;
                vehicleList.Rows.Add(row);
            }
        }

        /// <summary>
        /// Sets the process-wide default proxy used to reach uri. With UseDefaultProxy, the system
        /// proxy captured in DefaultProxy is restored and asked which proxy serves uri. If it
        /// returns uri itself the request goes direct; otherwise that proxy is fixed as a WebProxy
        /// with the current user's credentials. Without UseDefaultProxy, a configured ProxyUri is
        /// used with the given user, password and domain, while an empty ProxyUri leaves whatever
        /// proxy an earlier call set.
        /// </summary>
        public static void SetProxyConfiguration (ProxyInfo proxyInfo, Uri uri)
		{
			if (proxyInfo.UseDefaultProxy) {
				// Restoring first matters because an earlier call may have replaced the default.
				// GetProxy on that replacement would return the previously fixed proxy instead of
				// the system's answer.
				WebRequest.DefaultWebProxy = DefaultProxy;
				string proxyUrl = WebRequest.DefaultWebProxy.GetProxy (uri).ToString ();

				if (uri.ToString () == proxyUrl) {
					return;
				}

				// The false argument means local addresses are not bypassed.
				WebRequest.DefaultWebProxy = new WebProxy (proxyUrl, false);

				WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
			} else {
				if (!string.IsNullOrEmpty (proxyInfo.ProxyUri)) {
					WebRequest.DefaultWebProxy = new WebProxy (GetUri (proxyInfo.ProxyUri), false);
					WebRequest.DefaultWebProxy.Credentials = new NetworkCredential (proxyInfo.ProxyUsername, proxyInfo.ProxyPassword, proxyInfo.ProxyDomain);
				}
			}
		}

		public static Uri GetUri(string url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				Uri.TryCreate("http://" + url, UriKind.Absolute, out uri);
			}

			return uri;
		}
        #region Help methods
        /// <summary>
        /// Builds the common header for every request. It sets fresh local timestamps, a new GUID
        /// as transaction id, the entry assembly's version as generator version, the data culture's
        /// name as language code, and the configured user credentials.
        /// </summary>
        static RequestHeader GetRequestHeader(ConfigurationInfo configurationInfo, System.Globalization.CultureInfo dataCulture)
        {
            // The Generator part of the initializer has no new, so it sets properties on the
            // Generator object the header already holds rather than creating one.
            var requestHeader = new RequestHeader
            {
                CreationDate = DateTime.Now,
                SendDate = DateTime.Now,
                TransactionsID = Guid.NewGuid().ToString(),
                Generator =
                {
                    GeneratorProgram = "VALUEpilot",
                    GeneratorVersion = Assembly.GetEntryAssembly().GetName().Version.ToString()
                },
                LanguageCode = dataCulture.Name,
                UserID = configurationInfo.UserInfo.UserID,
                UserPassword = configurationInfo.UserInfo.UserPassword
            };

            // This runs after the initializer because it reads the user id back from the header
            // the initializer just filled.
            requestHeader.UID = AlneTia.Data.Exchange.Utils.EncodeUserID(requestHeader.User.UserID);

            return requestHeader;
        }

        /// <summary>
        /// Copies the input vehicle into the service's vehicle block. Which fields are sent depends
        /// on the vehicle type and on whether repair costs are enabled.
        /// </summary>
        static AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.Vehicle GetRequestVehicle(InputInfo inputInfo, TransactionInfo transactionInfo)
        {
            VehicleInfo vehicleInfo = inputInfo.VehicleInfo;

            var requestVehicle = new AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02.Vehicle();
            requestVehicle.GearCategory = vehicleInfo.GearboxType;
            requestVehicle.VehicleType = vehicleInfo.VehicleType;
            requestVehicle.Manufacturer = vehicleInfo.Manufacturer;
            // The names cross over here: the input's Type becomes the request Model, and the
            // input's Model becomes the Variant.
            requestVehicle.Model = vehicleInfo.Type;
            requestVehicle.Variant = vehicleInfo.Model;

            // Engine type, body, doors, colour and drive are sent only for "PKW"; other types send
            // none of them.
            if (vehicleInfo.VehicleType == "PKW")
            {
                requestVehicle.EngineType = vehicleInfo.EngineType;
                requestVehicle.Body = vehicleInfo.Platform;
                requestVehicle.NumberOfDoors = vehicleInfo.NumberOfDoors;
                requestVehicle.Color = vehicleInfo.Color;
                requestVehicle.DriveType = vehicleInfo.DriveType;
            }

            requestVehicle.FirstRegistrationDateOffset = vehicleInfo.FirstRegistration;
            requestVehicle.Mileage = new Measure(vehicleInfo.Mileage, vehicleInfo.MileageUnit);
            requestVehicle.EnginePower = new Measure(vehicleInfo.Power, vehicleInfo.PowerUnit);

            // Engine capacity and equipment text are sent for "PKW" and "KRAD", so "LKW" requests
            // carry neither.
            if (vehicleInfo.VehicleType == "PKW" || vehicleInfo.VehicleType == "KRAD")
            {
                requestVehicle.EngineCapacity = new Measure(vehicleInfo.Volume, vehicleInfo.VolumeUnit);
                requestVehicle.Equipment = vehicleInfo.EquipmentText;
            }

            if (transactionInfo.CostsOfRepairEnabled)
            {
                requestVehicle.Calculation = vehicleInfo.CalculationText;
            }

            requestVehicle.LocationCountry = vehicleInfo.Country;
            requestVehicle.LocationPostCode = vehicleInfo.Postcode;
            // All three cost amounts share one currency. They are sent only when repair costs are
            // enabled and a currency is given.
            if (transactionInfo.CostsOfRepairEnabled && vehicleInfo.CostInfo != null && !string.IsNullOrEmpty(vehicleInfo.CostInfo.Currency))
            {
                requestVehicle.CostOfLabor = new Money(vehicleInfo.CostInfo.Wage, vehicleInfo.CostInfo.Currency);
                requestVehicle.CostOfPainting = new Money(vehicleInfo.CostInfo.Painting, vehicleInfo.CostInfo.Currency);
                requestVehicle.CostOfSpareParts = new Money(vehicleInfo.CostInfo.SpareParts, vehicleInfo.CostInfo.Currency);
            }
          
            return requestVehicle;
        }

        /// <summary>
        /// Copies the search parameters the service used into the display object. A tolerance is
        /// copied only when both its negative and positive sides are present, and its unit is taken
        /// from the positive side. Missing parts leave the target's values untouched.
        /// </summary>
        static void GetMarketSearchParameters(MarketSearchParameterInfo marketSearchParameterInfo, MarketVehicleSearchParameters searchParams)
        {
            marketSearchParameterInfo.Equipment = searchParams.Equipment;
            if (searchParams.FirstRegistrationDateTolerance != null && searchParams.FirstRegistrationDateTolerance.Negative != null && searchParams.FirstRegistrationDateTolerance.Positive != null)
            {
                marketSearchParameterInfo.FirstRegistrationDateNegativeTolerance = searchParams.FirstRegistrationDateTolerance.Negative.Value;
                marketSearchParameterInfo.FirstRegistrationDatePositiveTolerance = searchParams.FirstRegistrationDateTolerance.Positive.Value;
                marketSearchParameterInfo.FirstRegistrationDateToleranceUnit = searchParams.FirstRegistrationDateTolerance.Positive.Unit;
            }
            if (searchParams.MileageTolerance != null && searchParams.MileageTolerance.Negative != null && searchParams.MileageTolerance.Positive != null)
            {
                marketSearchParameterInfo.MileageNegativeTolerance = searchParams.MileageTolerance.Negative.Value;
                marketSearchParameterInfo.MileagePositiveTolerance = searchParams.MileageTolerance.Positive.Value;
                marketSearchParameterInfo.MileageToleranceUnit = searchParams.MileageTolerance.Positive.Unit;
            }
            if (searchParams.PowerTolerance != null && searchParams.PowerTolerance.Negative != null && searchParams.PowerTolerance.Positive != null)
            {
                marketSearchParameterInfo.PowerNegativeTolerance = searchParams.PowerTolerance.Negative.Value;
                marketSearchParameterInfo.PowerPositiveTolerance = searchParams.PowerTolerance.Positive.Value;
                marketSearchParameterInfo.PowerToleranceUnit = searchParams.PowerTolerance.Positive.Unit;
            }
            if (searchParams.SearchRadius != null)
            {
                marketSearchParameterInfo.SearchRadius = searchParams.SearchRadius.Value;
                marketSearchParameterInfo.SearchRadiusUnit = searchParams.SearchRadius.Unit;
            }
            marketSearchParameterInfo.Variant = searchParams.Variant;
        }
        #endregion

        /// <summary>
        /// Fetches the equipment catalogue with a de-DE header, whatever the user's cultures are.
        /// Returns null when the send fails, when the status is not successful, or when anything
        /// throws, for example GetCultureInfo on an unknown culture code in a text.
        /// </summary>
        public List<EquipmentItem> DownloadEquipmentItems(ConfigurationInfo configuration)
        {
            try
            {
                var requestHeader = GetRequestHeader(configuration, System.Globalization.CultureInfo.GetCultureInfo("de-DE"));

                var request = new EquipmentItemsRequest();
                request.Header = requestHeader;

                var response = SendRequest<EquipmentItemsResponse>(configuration.ProxyInfo, request, "GetEquipmentItems");

                if (response != null && response.Header.Status.Success)
                {
                    // Texts without a culture code are filed under the invariant culture, and an
                    // item without texts gets a null list.
                    return response.EquipmentItems.ConvertAll(e => new EquipmentItem(e.Id, e.Section, e.Score,
                        e.Texts != null ? e.Texts.ConvertAll(t => new EquipmentItemText(!string.IsNullOrEmpty(t.CultureCode) ? System.Globalization.CultureInfo.GetCultureInfo(t.CultureCode) : System.Globalization.CultureInfo.InvariantCulture, t.Text, t.ShortText, t.PositiveSearchPattern, t.NegativeSearchPattern)) : null));
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal("Error downloading equipment items", ex);
            }
            return null;
        }
    }
}
