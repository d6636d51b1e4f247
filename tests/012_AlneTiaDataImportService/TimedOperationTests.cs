/*
 * Checks that TimedOperation.Invoke throws TimeoutException when the given action runs longer than
 * the allowed time span.
 */
using System;
using System.Threading;
using AlneTia.Data.Import.Service;
using Xunit;

namespace AlneTia.Tests
{
	public class TimedOperationTests
	{
		[Fact]
		public void SlowOperationTimesOut()
		{
			// The sleep is fifty times the 200 ms limit, so only a timeout can end the call in
			// time for the assertion.
			Action slow = () => Thread.Sleep(10000);
			Assert.Throws<TimeoutException>(() => TimedOperation.Invoke(TimeSpan.FromMilliseconds(200), slow));
		}
	}
}
