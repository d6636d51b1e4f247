/*
 * Exception type whose only constructor hands its message to Exception.
 */
using System;

namespace AlneTia.Controls.Exceptions
{
	public class MissingStatusColumnException : Exception
	{
		public MissingStatusColumnException(string message) : base(message)
		{
		}
	}
}
