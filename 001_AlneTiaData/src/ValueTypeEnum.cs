namespace AlneTia.Data
{
	/// <summary>
	/// The type of the value a data control manages. The controls use several names for one type;
	/// names of equal meaning have equal values. Byte to Decimal are the numeric types.
	/// </summary>
	public enum ValueTypeEnum
	{
		Boolean = 0,
		Bool = Boolean,
		BaseBool = Boolean,

		Byte = 1,
		BaseByte = Byte,

		Integer = 2,
		Int = Integer,
		Int32 = Integer,
		BaseInt = Integer,
		Optional = Integer,

		Long = 3,
		BaseLong = Long,

		Float = 4,
		Single = Float,
		BaseFloat = Float,

		Double = 5,
		BaseDouble = Double,

		Decimal = 6,
		BaseDecimal = Decimal,

		DateTime = 7,

		String = 8,
		Text = String,
		BaseString = String
	}
}
