// Stands in for the valuation that the maker's VALUEcontrol service does (GetValuePilot, GetValuePilotForLcv,
// GetMarketOverview): the vehicles of Data/MarketVehicles.csv (prices in EUR) that match the requested vehicle within
// the tolerances below and the requested radius (distances between postcodes from Data/PostCodes.csv, longest prefix
// wins) make the market; the replacement value is the median of their prices (to 10 EUR), the corridor runs from the
// lower to the upper quartile, and the result is also written as a PDF document whose file URL the answer carries.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using AlneTia.Data.Exchange.VALUEcontrol.VALUEpilot.External.v02;

namespace AlneTia.ServiceStandIn
{
	internal sealed class Valuation
	{
		private const string Currency = "EUR";
		private const int RegistrationToleranceMonths = 24;
		private const decimal MileageToleranceShare = 0.4m;
		private const int MinimumMileageTolerance = 20000;
		private const decimal PowerToleranceShare = 0.15m;
		private const int MinimumPowerTolerance = 5;

		private readonly string dataFolder;
		private readonly string documentFolder;

		public Valuation(string dataFolder, string documentFolder)
		{
			this.dataFolder = dataFolder;
			this.documentFolder = documentFolder;
		}

		public TResponse GetValuePilot<TResponse>(ValuePilotRequest request, List<string> bodies)
			where TResponse : ValuePilotResponse, new()
		{
			TResponse response = new TResponse();
			ReplacementValueCorridorOptions options = request.ReplacementValueCorridorOptions ?? new ReplacementValueCorridorOptions();
			CultureInfo culture = GetCulture(options.Document != null && !string.IsNullOrEmpty(options.Document.Culture) ? options.Document.Culture : request.Header.LanguageCode);
			bool german = culture.TwoLetterISOLanguageName == "de";
			MarketVehicleSearchParameters parameters;
			List<Offer> offers = this.Match(request.Vehicle, bodies, options.MaximumRegionalSearchRadius, options.OnlyDealerVehicles, out parameters);
			if (offers.Count == 0)
			{
				StandInServer.SetHeader(request, response, NothingFound(german));
				return response;
			}

			List<decimal> prices = offers.Select(offer => offer.Price).OrderBy(price => price).ToList();
			Money value = new Money(Round(Median(prices)), Currency);
			if (request.CalculateReplacementValue)
			{
				response.ReplacementValue = value;
			}
			if (request.CalculateRelevance)
			{
				// Relevant (red light) when the repair would cost as much as the vehicle is worth.
				response.IsRelevant = RepairCosts(request.Vehicle) >= value.Amount;
			}
			if (request.CalculateReplacementValueCorridor)
			{
				// The corridor bounds are the prices at the lower and upper quartile ranks, so it always holds vehicles.
				ReplacementValueCorridor corridor = new ReplacementValueCorridor
				{
					Minimum = new Money(prices[(int)Math.Floor((prices.Count - 1) * 0.25m)], Currency),
					Maximum = new Money(prices[(int)Math.Ceiling((prices.Count - 1) * 0.75m)], Currency)
				};
				List<Offer> within = offers.FindAll(offer => offer.Price >= corridor.Minimum.Amount && offer.Price <= corridor.Maximum.Amount);
				List<Offer> below = offers.FindAll(offer => offer.Price < corridor.Minimum.Amount);
				List<Offer> above = offers.FindAll(offer => offer.Price > corridor.Maximum.Amount);
				int dealers = offers.Count(offer => offer.IsDealer);
				corridor.CorridorStatistics = new CorridorStatistics(offers.Count, within.Count, below.Count, above.Count,
					dealers, offers.Count - dealers, Share(within.Count, offers.Count), Share(below.Count, offers.Count),
					Share(above.Count, offers.Count), Share(dealers, offers.Count), Share(offers.Count - dealers, offers.Count));
				corridor.MarketAnalysis = new MarketAnalysis
				{
					SearchCriteria = string.Join(Environment.NewLine, Criteria(request.Vehicle, parameters, german, culture)),
					MarketVehicles = ToMarketVehicles(within, options, options.MaximumVehiclesWithinCorridor),
					MarketVehiclesBelowCorridor = ToMarketVehicles(below, options, options.MaximumVehiclesBelowCorridor),
					MarketVehiclesAboveCorridor = ToMarketVehicles(above, options, options.MaximumVehiclesAboveCorridor),
					MarketVehicleSearchParameters = parameters
				};
				response.ReplacementValueCorridor = corridor;
				corridor.Document = new Document { Url = this.WriteDocument(request, value, corridor, german, culture) };
			}
			StandInServer.SetHeader(request, response, null);
			return response;
		}

		public MarketOverviewResponse GetMarketOverview(MarketOverviewRequest request)
		{
			MarketOverviewResponse response = new MarketOverviewResponse();
			MarketOverviewOptions options = request.Options ?? new MarketOverviewOptions();
			MarketVehicleSearchParameters parameters;
			List<Offer> offers = this.Match(request.Vehicle, null, options.MaximumRegionalSearchRadius, options.OnlyDealerVehicles, out parameters);
			foreach (IGrouping<string, Offer> body in offers.GroupBy(offer => offer.Body).OrderByDescending(group => group.Count()).ThenBy(group => group.Key))
			{
				response.BodyStatistics.Add(new BodyStatistic { Body = body.Key, VehicleCount = body.Count() });
			}
			StandInServer.SetHeader(request, response, offers.Count == 0 ? NothingFound(GetCulture(request.Header.LanguageCode).TwoLetterISOLanguageName == "de") : null);
			return response;
		}

		/// <summary>
		/// Same vehicle type, make and model (and body, engine type, the given bodies where asked); first registration,
		/// mileage and power within the tolerances; within the radius around the requested postcode when both are known.
		/// </summary>
		private List<Offer> Match(Vehicle vehicle, List<string> bodies, Measure radius, bool onlyDealers, out MarketVehicleSearchParameters parameters)
		{
			List<Dictionary<string, string>> postCodes = ReadTable(Path.Combine(this.dataFolder, "PostCodes.csv"));
			double[] location = Locate(postCodes, vehicle.LocationPostCode);
			parameters = new MarketVehicleSearchParameters();

			DateTime? registration = null;
			if (vehicle.FirstRegistrationDateOffset.HasValue && vehicle.FirstRegistrationDateOffset.Value.Year > 1900)
			{
				registration = vehicle.FirstRegistrationDateOffset.Value.DateTime;
				parameters.FirstRegistrationDateTolerance = new Tolerance(new Measure(RegistrationToleranceMonths, "Month"), new Measure(RegistrationToleranceMonths, "Month"));
				parameters.MinimumFirstRegistrationDate = registration.Value.AddMonths(-RegistrationToleranceMonths);
				parameters.MaximumFirstRegistrationDate = registration.Value.AddMonths(RegistrationToleranceMonths);
			}
			if (vehicle.Mileage != null)
			{
				decimal tolerance = Math.Max(MinimumMileageTolerance, Math.Round(vehicle.Mileage.Value * MileageToleranceShare / 1000) * 1000);
				parameters.MileageTolerance = new Tolerance(new Measure(tolerance, "km"), new Measure(tolerance, "km"));
				parameters.MinimumMileage = new Measure(Math.Max(0, vehicle.Mileage.Value - tolerance), "km");
				parameters.MaximumMileage = new Measure(vehicle.Mileage.Value + tolerance, "km");
			}
			if (vehicle.EnginePower != null && vehicle.EnginePower.Value > 0)
			{
				decimal power = string.Equals(vehicle.EnginePower.Unit, "PS", StringComparison.OrdinalIgnoreCase) ? vehicle.EnginePower.Value * 0.7355m : vehicle.EnginePower.Value;
				decimal tolerance = Math.Max(MinimumPowerTolerance, Math.Round(power * PowerToleranceShare));
				parameters.PowerTolerance = new Tolerance(new Measure(tolerance, "kW"), new Measure(tolerance, "kW"));
				parameters.MinimumPower = new Measure(Math.Round(power - tolerance), "kW");
				parameters.MaximumPower = new Measure(Math.Round(power + tolerance), "kW");
			}
			if (radius != null && radius.Value > 0 && location != null)
			{
				parameters.SearchRadius = new Measure(radius.Value, "km");
			}

			List<Offer> offers = new List<Offer>();
			foreach (Dictionary<string, string> row in ReadTable(Path.Combine(this.dataFolder, "MarketVehicles.csv")))
			{
				Offer offer = new Offer(row);
				double[] offerLocation = Locate(postCodes, offer.PostCode);
				offer.Distance = location != null && offerLocation != null ? Distance(location, offerLocation) : (double?)null;
				if ((string.IsNullOrEmpty(vehicle.VehicleType) || Same(vehicle.VehicleType, offer.Type))
					&& Same(vehicle.Manufacturer, offer.Make) && Same(vehicle.Model, offer.Model)
					&& (string.IsNullOrEmpty(vehicle.Body) || Same(vehicle.Body, offer.Body))
					&& (bodies == null || bodies.Count == 0 || bodies.Exists(body => Same(body, offer.Body)))
					&& (string.IsNullOrEmpty(vehicle.EngineType) || Same(vehicle.EngineType, offer.EngineType))
					&& (!registration.HasValue || (offer.FirstRegistration >= parameters.MinimumFirstRegistrationDate && offer.FirstRegistration <= parameters.MaximumFirstRegistrationDate))
					&& (parameters.MileageTolerance == null || (offer.Mileage >= parameters.MinimumMileage.Value && offer.Mileage <= parameters.MaximumMileage.Value))
					&& (parameters.PowerTolerance == null || (offer.Power >= parameters.MinimumPower.Value && offer.Power <= parameters.MaximumPower.Value))
					&& (parameters.SearchRadius == null || (offer.Distance.HasValue && offer.Distance.Value <= (double)parameters.SearchRadius.Value))
					&& (!onlyDealers || offer.IsDealer))
				{
					offers.Add(offer);
				}
			}
			return offers;
		}

		/// <summary>
		/// Five "label: value" lines, the way the program shows the search criteria.
		/// </summary>
		private static List<string> Criteria(Vehicle vehicle, MarketVehicleSearchParameters parameters, bool german, CultureInfo culture)
		{
			string any = german ? "beliebig" : "any";
			return new List<string>
			{
				string.Format("{0}: {1} {2}", german ? "Fahrzeug" : "Vehicle", vehicle.Manufacturer, vehicle.Model),
				string.Format("{0}: {1}", german ? "Erstzulassung" : "First registration", parameters.FirstRegistrationDateTolerance == null ? any
					: parameters.MinimumFirstRegistrationDate.ToString("MM/yyyy", culture) + " - " + parameters.MaximumFirstRegistrationDate.ToString("MM/yyyy", culture)),
				string.Format("{0}: {1}", german ? "Laufleistung" : "Mileage", parameters.MileageTolerance == null ? any
					: string.Format(culture, "{0:N0} - {1:N0} km", parameters.MinimumMileage.Value, parameters.MaximumMileage.Value)),
				string.Format("{0}: {1}", german ? "Leistung" : "Power", parameters.PowerTolerance == null ? any
					: string.Format(culture, "{0:N0} - {1:N0} kW", parameters.MinimumPower.Value, parameters.MaximumPower.Value)),
				string.Format("{0}: {1}", german ? "Umkreis" : "Radius", parameters.SearchRadius == null ? (german ? "bundesweit" : "nationwide")
					: string.Format(culture, "{0:N0} km {1} {2}", parameters.SearchRadius.Value, german ? "um" : "around", vehicle.LocationPostCode))
			};
		}

		private static List<MarketVehicle> ToMarketVehicles(List<Offer> offers, ReplacementValueCorridorOptions options, int? maximum)
		{
			IEnumerable<Offer> sorted = options.SortCriteria == SortCriteria.Distance ? offers.OrderBy(offer => offer.Distance ?? 0)
				: options.SortCriteria == SortCriteria.Color ? offers.OrderBy(offer => offer.Color)
				: offers.OrderBy(offer => offer.Price);
			if (options.SortDirection == SortDirection.Descending)
			{
				sorted = sorted.Reverse();
			}
			return sorted.Take(maximum ?? offers.Count).Select(offer => new MarketVehicle
			{
				Manufacturer = offer.Make,
				Model = offer.Model,
				EngineType = offer.EngineType,
				FirstRegistrationDate = offer.FirstRegistration,
				EnginePower = new Measure(offer.Power, "kW"),
				Mileage = new Measure(offer.Mileage, "km"),
				Color = new Color(offer.Color, false),
				MarketPlace = new MarketPlace { Name = offer.MarketPlace, AdvertisementUrl = offer.AdvertUrl },
				DealerType = offer.IsDealer ? DealerType.Dealer : DealerType.Private,
				Price = new Money(offer.Price, Currency),
				VatShowable = offer.IsDealer,
				Address = new Address { Name = offer.Seller, Street = offer.Street, PostCode = offer.PostCode, City = offer.City, Country = "DE" },
				Distance = offer.Distance.HasValue ? new Measure(Math.Round((decimal)offer.Distance.Value), "km") : null
			}).ToList();
		}

		/// <summary>
		/// Writes the result as a one-page PDF into the document folder and gives its file URL (the program turns an
		/// http URL into https, which this stand-in does not serve).
		/// </summary>
		private string WriteDocument(ValuePilotRequest request, Money value, ReplacementValueCorridor corridor, bool german, CultureInfo culture)
		{
			Vehicle vehicle = request.Vehicle;
			CorridorStatistics statistics = corridor.CorridorStatistics;
			List<string> lines = new List<string>
			{
				german ? "VALUEpilot - Wiederbeschaffungswert" : "VALUEpilot - replacement value",
				string.Format("{0}: {1}    {2}: {3}", german ? "Aktenzeichen" : "File number",
					request.ReplacementValueCorridorOptions.Document.FileName, german ? "Datum" : "Date", DateTime.Now.ToString("g", culture)),
				string.Format("{0}: {1} {2} {3} {4} {5}", german ? "Fahrzeug" : "Vehicle", vehicle.Manufacturer, vehicle.Model, vehicle.Variant, vehicle.Body, vehicle.EngineType),
				"",
				string.Format(culture, "{0}: {1:N0} {2}", german ? "Wiederbeschaffungswert" : "Replacement value", value.Amount, value.Currency),
				string.Format(culture, "{0}: {1:N0} - {2:N0} {3}", german ? "Korridor" : "Corridor", corridor.Minimum.Amount, corridor.Maximum.Amount, Currency),
				string.Format(german ? "Vergleichsfahrzeuge: {0} (im Korridor {1}, darunter {2}, darüber {3}; Händler {4}, privat {5})"
					: "Comparable vehicles: {0} (within corridor {1}, below {2}, above {3}; dealers {4}, private {5})",
					statistics.TotalVehicles, statistics.NumberOfVehiclesWithinCorridor, statistics.NumberOfVehiclesBelowCorridor,
					statistics.NumberOfVehiclesAboveCorridor, statistics.NumberOfDealerVehicles, statistics.NumberOfPrivateVehicles),
				""
			};
			lines.AddRange(corridor.MarketAnalysis.SearchCriteria.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
			lines.Add("");
			lines.Add(german ? "Fahrzeuge im Korridor:" : "Vehicles within the corridor:");
			foreach (MarketVehicle marketVehicle in corridor.MarketAnalysis.MarketVehicles.Take(40))
			{
				lines.Add(string.Format(culture, "{0} {1}, {2:MM/yyyy}, {3:N0} km, {4:N0} kW, {5:N0} {6}, {7} {8}{9}, {10}",
					marketVehicle.Manufacturer, marketVehicle.Model, marketVehicle.FirstRegistrationDate, marketVehicle.Mileage.Value,
					marketVehicle.EnginePower.Value, marketVehicle.Price.Amount, marketVehicle.Price.Currency, marketVehicle.Address.PostCode,
					marketVehicle.Address.City, marketVehicle.Distance != null && request.ReplacementValueCorridorOptions.ShowDistance == true
						? string.Format(culture, " ({0:N0} km)", marketVehicle.Distance.Value) : "", marketVehicle.MarketPlace.Name));
			}

			string name = request.ReplacementValueCorridorOptions.Document.FileName;
			if (string.IsNullOrEmpty(name))
			{
				name = request.Header.TransactionsID ?? Guid.NewGuid().ToString();
			}
			foreach (char invalid in Path.GetInvalidFileNameChars())
			{
				name = name.Replace(invalid, '_');
			}
			Directory.CreateDirectory(this.documentFolder);
			string path = Path.Combine(this.documentFolder, name + ".pdf");
			File.WriteAllBytes(path, Pdf(lines));
			return new Uri(path).AbsoluteUri;
		}

		/// <summary>
		/// A minimal PDF 1.4: one A4 page of Helvetica text lines (Latin-1, which WinAnsiEncoding shares for umlauts).
		/// </summary>
		private static byte[] Pdf(List<string> lines)
		{
			StringBuilder text = new StringBuilder("BT /F1 9 Tf 50 810 Td 13 TL\n");
			foreach (string line in lines)
			{
				text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
			}
			text.Append("ET");
			Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
			byte[] content = latin1.GetBytes(text.ToString());
			string[] objects =
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
				"<< /Length " + content.Length + " >>\nstream\n" + latin1.GetString(content) + "\nendstream"
			};
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> offsets = new List<int>();
			for (int i = 0; i < objects.Length; i++)
			{
				offsets.Add(pdf.Length);
				pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]);
			}
			int xref = pdf.Length;
			pdf.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Length + 1);
			offsets.ForEach(offset => pdf.AppendFormat("{0:D10} 00000 n \n", offset));
			pdf.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Length + 1, xref);
			// Latin-1 maps each character to one byte, so the character offsets above are byte offsets.
			return latin1.GetBytes(pdf.ToString());
		}

		private static decimal RepairCosts(Vehicle vehicle)
		{
			if (vehicle.CostOfTotalRepairs != null && vehicle.CostOfTotalRepairs.Amount > 0)
			{
				return vehicle.CostOfTotalRepairs.Amount;
			}
			return new[] { vehicle.CostOfSpareParts, vehicle.CostOfLabor, vehicle.CostOfPainting }.Where(cost => cost != null).Sum(cost => cost.Amount);
		}

		private static decimal Median(List<decimal> sortedPrices)
		{
			return (sortedPrices[(sortedPrices.Count - 1) / 2] + sortedPrices[sortedPrices.Count / 2]) / 2;
		}

		private static decimal Round(decimal amount)
		{
			return Math.Round(amount / 10, MidpointRounding.AwayFromZero) * 10;
		}

		private static decimal Share(int count, int total)
		{
			return Math.Round((decimal)count / total, 4);
		}

		private static string NothingFound(bool german)
		{
			return german ? "Zu den Angaben wurden keine vergleichbaren Fahrzeuge am Markt gefunden."
				: "No comparable vehicles were found on the market for the given data.";
		}

		private static bool Same(string requested, string actual)
		{
			return !string.IsNullOrEmpty(requested) && string.Equals(requested.Trim(), actual, StringComparison.OrdinalIgnoreCase);
		}

		private static CultureInfo GetCulture(string name)
		{
			try
			{
				return CultureInfo.GetCultureInfo(string.IsNullOrEmpty(name) ? "de-DE" : name);
			}
			catch (CultureNotFoundException)
			{
				return CultureInfo.GetCultureInfo("de-DE");
			}
		}

		/// <summary>
		/// Coordinates of the longest prefix of the postcode in the table; null when none fits.
		/// </summary>
		private static double[] Locate(List<Dictionary<string, string>> postCodes, string postCode)
		{
			Dictionary<string, string> best = null;
			foreach (Dictionary<string, string> row in postCodes)
			{
				if (!string.IsNullOrEmpty(postCode) && postCode.Trim().StartsWith(row["Prefix"], StringComparison.Ordinal)
					&& (best == null || row["Prefix"].Length > best["Prefix"].Length))
				{
					best = row;
				}
			}
			return best == null ? null : new[] { double.Parse(best["Latitude"], CultureInfo.InvariantCulture), double.Parse(best["Longitude"], CultureInfo.InvariantCulture) };
		}

		/// <summary>
		/// Great-circle distance in km.
		/// </summary>
		private static double Distance(double[] from, double[] to)
		{
			double toRadians = Math.PI / 180;
			double a = Math.Pow(Math.Sin((to[0] - from[0]) * toRadians / 2), 2)
				+ Math.Cos(from[0] * toRadians) * Math.Cos(to[0] * toRadians) * Math.Pow(Math.Sin((to[1] - from[1]) * toRadians / 2), 2);
			return 6371 * 2 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
		}

		/// <summary>
		/// A ';'-separated UTF-8 table whose first line names the columns; lines starting with '#' are comments.
		/// </summary>
		internal static List<Dictionary<string, string>> ReadTable(string path)
		{
			string[] lines = File.ReadAllLines(path, Encoding.UTF8).Where(line => line.Trim().Length > 0 && !line.StartsWith("#")).ToArray();
			string[] columns = lines[0].Split(';');
			return lines.Skip(1).Select(line =>
			{
				string[] values = line.Split(';');
				Dictionary<string, string> row = new Dictionary<string, string>();
				for (int i = 0; i < columns.Length; i++)
				{
					row[columns[i]] = i < values.Length ? values[i].Trim() : string.Empty;
				}
				return row;
			}).ToList();
		}

		private sealed class Offer
		{
			public Offer(Dictionary<string, string> row)
			{
				this.Type = row["Type"];
				this.Make = row["Make"];
				this.Model = row["Model"];
				this.Body = row["Body"];
				this.EngineType = row["EngineType"];
				this.FirstRegistration = DateTime.ParseExact(row["FirstRegistration"], "yyyy-MM", CultureInfo.InvariantCulture);
				this.Mileage = int.Parse(row["MileageKm"], CultureInfo.InvariantCulture);
				this.Power = int.Parse(row["PowerKw"], CultureInfo.InvariantCulture);
				this.Price = decimal.Parse(row["Price"], CultureInfo.InvariantCulture);
				this.Color = row["Color"];
				this.PostCode = row["PostCode"];
				this.City = row["City"];
				this.Street = row["Street"];
				this.Seller = row["Seller"];
				this.IsDealer = row["SellerType"] == "Dealer";
				this.MarketPlace = row["MarketPlace"];
				this.AdvertUrl = row["AdvertUrl"];
			}

			public string Type, Make, Model, Body, EngineType, Color, PostCode, City, Street, Seller, MarketPlace, AdvertUrl;
			public DateTime FirstRegistration;
			public int Mileage, Power;
			public decimal Price;
			public bool IsDealer;
			public double? Distance;
		}
	}
}
