/*
 * Exception type carrying only a message passed through to Exception.
 */
using System;

namespace AlneTia.Controls.Exceptions
{
	public class ListIndexException : Exception
	{
		public ListIndexException(string message) : base(message)
		{
		}
	}
}
