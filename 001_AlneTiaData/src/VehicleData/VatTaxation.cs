/*
 * Names VAT treatment options, numbered 1 to 7, with no zero member.
 */
namespace AlneTia.Data.VehicleData
{
	public enum VatTaxation
	{
		VatInclusive = 1,
		VatExclusive = 2,
		Margin = 3,
		Regular = 4,
		Paragraph25 = 5,
		VatDeductible = 6,
		VatNotDeductible = 7
	}
}
