/*
 * Thrown by the column collections' Add with the duplicate data field.
 */
using System;

namespace AlneTia.Controls.Exceptions
{
	public class DuplicateColumnException : Exception
	{
		public DuplicateColumnException(string message) : base(message)
		{
		}
	}
}
