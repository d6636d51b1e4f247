/*
 * Registers a rolling file appender at the Info threshold, logs at three levels through a Log
 * named after the test class, and reads the file back to check what was written. It then registers
 * the same file twice more: once with identical levels, which passes, and once with another level,
 * which must throw AOException.
 */
using System;
using System.IO;
using System.Text;
using AlneTia.Common;
using Xunit;

namespace AlneTia.Tests
{
	public class LogTests
	{
		[Fact]
		public void LogWritesIntoRollingFileAboveThreshold()
		{
			string file = Path.Combine(Path.GetTempPath(), "LogTests-" + Guid.NewGuid().ToString("N") + ".log");
			// as 009 FileService.InitLog sets it up
			Log.AddRollingFileAppender(file, 1024, 5, LogLevel.Info, true);
			Log log = new Log(typeof(LogTests));

			log.Info("info line äöü");
			log.Debug("debug line");
			log.Error("error line", new InvalidOperationException("inner cause"));

			// Read as ISO-8859-1 so the umlauts of the info line compare equal; each entry carries
			// the logger name between ~~~ markers and its level before the message.
			string text = File.ReadAllText(file, Encoding.GetEncoding("iso-8859-1"));
			Assert.Contains(" ~~~ AlneTia.Tests.LogTests ~~~ ", text);
			Assert.Contains("INFO ~~~ info line äöü", text);
			Assert.Contains("ERROR ~~~ error line", text);
			Assert.Contains("inner cause", text);
			// Debug lies below the Info threshold given above, so its line must be absent.
			Assert.DoesNotContain("debug line", text);

			// the same file again with the same levels is skipped, with other levels refused
			Log.AddRollingFileAppender(file, 1024, 5, LogLevel.Info, true);
			Assert.Throws<AOException>(() => Log.AddRollingFileAppender(file, 1024, 5, LogLevel.Error, true));
		}
	}
}
