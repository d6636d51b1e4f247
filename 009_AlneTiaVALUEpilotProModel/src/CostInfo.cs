/*
 * Holds four cost amounts (wage, painting, spare parts and repair) together with a currency
 * string; the only constructor sets all five, and every setter accepts any value without a check.
 */
namespace AlneTia.VALUEpilot.Pro.Model
{
	public class CostInfo
	{		
		private decimal wage;
		private decimal painting;
		private decimal spareParts;
		private decimal repair;
		/// <summary>
		/// Stored as given; no amount is converted or checked against it.
		/// </summary>
		private string currency;

        public CostInfo(decimal wage, decimal painting, decimal spareParts, decimal repair, string currency)
		{
			this.wage=wage;
			this.painting=painting;
			this.spareParts=spareParts;
			this.repair=repair;
            this.currency=currency;
		}

        public decimal Wage
		{
			get{return this.wage;}
			set{this.wage=value;}
		}
        public decimal Painting
		{
			get{return this.painting;}
			set{this.painting=value;}
		}

        public decimal SpareParts
		{
			get{return this.spareParts;}
			set{this.spareParts=value;}
		}

        public decimal Repair
		{
			get{return this.repair;}
			set{this.repair=value;}
		}

        public string Currency
		{
			get{return this.currency;}
			set{this.currency=value;}
		}
	}
}
