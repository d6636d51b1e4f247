/*
 * Exception type that only passes its message to Exception.
 */
using System;

namespace AlneTia.Controls.Exceptions
{
	public class AOVehicleListFilterException : Exception
	{
		public AOVehicleListFilterException(string message) : base(message)
		{
		}
	}
}
