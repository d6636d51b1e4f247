/*
 * Tests Mail.SendMail against an SMTP address where no server listens, so it falls back to MAPI.
 * WIN32MAPI_MAILDROP sets where that fallback drops its .eml files. Also checks that mail data
 * without recipients is refused.
 */
using System;
using System.IO;
using AlneTia.Mail;
using Xunit;

namespace AlneTia.Tests
{
	public class MailTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "MailTests-" + Guid.NewGuid().ToString("N"));

		public MailTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			// The variable is process-wide, so it is cleared before the next test runs.
			Environment.SetEnvironmentVariable("WIN32MAPI_MAILDROP", null);
			Directory.Delete(dir, true);
		}

		private MailData NewMail()
		{
			string attachment = Path.Combine(dir, "report.txt");
			File.WriteAllText(attachment, "attached text");
			return new MailData("sender@example.com", "info@example.com", "System info", "Hello support", attachment, "127.0.0.1", LoopbackPort.Free(), null, null);
		}

		[Fact]
		public void SendMail_SmtpUnreachable_FallsBackToMapi_WritingEml()
		{
			string drop = Path.Combine(dir, "drop");
			Environment.SetEnvironmentVariable("WIN32MAPI_MAILDROP", drop);

			Assert.Equal(MailResult.SentOverMapi, Mail.Mail.SendMail(NewMail(), false));

			// Exactly one .eml must be dropped, with recipient, subject, body and the attachment
			// as base64 under its file name.
			string eml = File.ReadAllText(Assert.Single(Directory.GetFiles(drop, "*.eml")));
			Assert.Contains("To: <info@example.com>", eml);
			Assert.Contains("Subject: System info", eml);
			Assert.Contains("Hello support", eml);
			Assert.Contains("filename=\"report.txt\"", eml);
			Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(dir, "report.txt"))), eml);
		}

		[Fact]
		public void SendMail_SmtpAndMapiLogonFail_ThrowsMailExceptionNamingBoth()
		{
			string notAFolder = Path.Combine(dir, "file");
			File.WriteAllText(notAFolder, "");
			// The drop folder would lie below a file, so the MAPI logon fails and the exception
			// names both failures.
			Environment.SetEnvironmentVariable("WIN32MAPI_MAILDROP", Path.Combine(notAFolder, "drop"));

			var ex = Assert.Throws<MailException>(() => Mail.Mail.SendMail(NewMail(), false));
			Assert.Contains("Error while sending the e-mail by SMTP", ex.Message);
			Assert.Contains("The logon to the default e-mail program failed.", ex.Message);
		}

		[Fact]
		public void CheckData_WithoutRecipient_Refuses()
		{
			var mailData = NewMail();
			mailData.RecipientsString = null;

			Assert.False(mailData.CheckData());
			Assert.Equal("The recipients are missing.", mailData.DataErrors);
			// CheckData fails first, so SendMail throws before trying either way of sending.
			Assert.Throws<ArgumentException>(() => Mail.Mail.SendMail(mailData, false));
		}
	}
}
