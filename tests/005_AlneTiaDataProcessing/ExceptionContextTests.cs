/*
 * Checks that the report of an ExceptionContext holds a user entry, the exception message and
 * version information.
 */
using System;
using AlneTia.ErrorHandling;
using Xunit;

namespace AlneTia.Tests
{
	public class ExceptionContextTests
	{
		[Fact]
		public void ReportHoldsUserExceptionAndModules()
		{
			string report = new ExceptionContext(new InvalidOperationException("import failed")).ToString();
			Assert.Contains("user", report);
			Assert.Contains("import failed", report);
			Assert.Contains("Version", report);
		}
	}
}
