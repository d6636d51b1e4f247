/*
 * Carries the figures of a regulation document: a contact name, the replacement value, the net
 * total repair costs, a repair-to-replacement ratio, a forecast, savings, and whether VAT is
 * included.
 */
using AlneTia.Data.Exchange.Documents;

namespace AlneTia.Data.Exchange.VALUEcontrol
{
	/// <summary>
	/// Returns the data of the regulation document.
	/// </summary>
	public class RegulationDocument : Document
	{
		private string contactName;
		private Money replacementValue;
		private Money totalRepairCosts;
		private decimal? repairReplacementRatio;
		private Forecast forecast;
		private Money savings;
		private bool vatIncluded;

		public RegulationDocument()
		{ }

		public string ContactName
		{
			get { return this.contactName; }
			set { this.contactName = value; }
		}

		/// <summary>
		/// Zeit-grosse Wiederbeschaffungswert.
		/// </summary>
		/// <value>The replacement value.</value>
		public Money ReplacementValue
		{
			get { return this.replacementValue; }
			set { this.replacementValue = value; }
		}

		/// <summary>
		/// Gibt die Gesamt-Reparaturkosten (netto).
		/// </summary>
		/// <value>The total repair costs.</value>
		public Money TotalRepairCosts
		{
			get { return this.totalRepairCosts; }
			set { this.totalRepairCosts = value; }
		}

		/// <summary>
		/// Stored as given: nothing here derives it from TotalRepairCosts and ReplacementValue, and
		/// null means no ratio was set.
		/// </summary>
		public decimal? RepairReplacementRatio
		{
			get { return this.repairReplacementRatio; }
			set { this.repairReplacementRatio = value; }
		}

		public Forecast Forecast
		{
			get { return this.forecast; }
			set { this.forecast = value; }
		}

		public Money Savings
		{
			get { return this.savings; }
			set { this.savings = value; }
		}

		/// <summary>
		/// A plain bool, so a document where it was never set reads as false, unlike the nullable
		/// ratio.
		/// </summary>
		public bool VatIncluded
		{
			get { return this.vatIncluded; }
			set { this.vatIncluded = value; }
		}
	}
}
