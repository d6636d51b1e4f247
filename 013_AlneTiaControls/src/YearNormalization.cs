/*
 * Lists three year normalization choices, with None as the zero default.
 */
namespace AlneTia.Controls
{
	public enum YearNormalization
	{
		None,
		CurrentCentury,
		CurrentCenturyNoFutureDate
	}
}
