/*
 * Exception carrying a message and an inner exception, derived from ApplicationException.
 */
using System;

namespace AlneTia.Data.Processing.Text
{
	public class CompileRuleException : System.ApplicationException
	{
		public CompileRuleException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
