/*
 * Lists six sizes ordered from XXSmall through XLarge, followed by UserDefined.
 */
namespace AlneTia.Controls
{
	public enum AOButtonSizes
	{
		XXSmall,
		XSmall,
		Small,
		Medium,
		Large,
		XLarge,
		UserDefined
	}
}
