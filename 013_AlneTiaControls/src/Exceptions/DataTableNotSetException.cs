/*
 * Exception type with a single message constructor and nothing more.
 */
using System;

namespace AlneTia.Controls.Exceptions
{
	public class DataTableNotSetException : Exception
	{
		public DataTableNotSetException(string message) : base(message)
		{
		}
	}
}
