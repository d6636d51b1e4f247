/*
 * Lists six numeric type choices, from Byte through Decimal, with Byte as zero.
 */
using System;

namespace AlneTia.Controls
{
	public enum NumberTypeEnum
	{
		Byte,
		Integer,
		Long,
		Float,
		Double,
		Decimal
	}
}
