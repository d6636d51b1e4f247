/*
 * Lists three choices, DateTime, Date and Time, with DateTime as the zero default.
 */
using System;

namespace AlneTia.Controls
{
	public enum DateTimeType
	{
		DateTime,
		Date,
		Time
	}
}
