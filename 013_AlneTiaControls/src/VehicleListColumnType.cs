/*
 * Lists eight column kinds, from Id through EnabledStatus, with Id as zero.
 */
using System;

namespace AlneTia.Controls
{
	public enum VehicleListColumnType
	{
		Id,
		Status,
		Text,
		Number,
		DateTime,
		Image,
		ColorInfo,
		EnabledStatus
	}
}
