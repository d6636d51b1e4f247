/*
 * Opens the splash and about forms and, from the about form, drives its system screen, log viewer
 * and info mail with simulated key presses. The mail goes to a minimal SMTP server that listens on
 * the loopback address and records everything it is sent. The test then checks both the
 * confirmation shown to the user and the text the server received.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlneTia.Controls;
using AlneTia.Forms;
using AlneTia.Mail;
using Xunit;

namespace AlneTia.Tests
{
	/// <summary>
	/// Accepts one mail on 127.0.0.1 and keeps what the client sent.
	/// </summary>
	internal class TinySmtpServer
	{
		/// <summary>
		/// Port 0 makes the operating system pick a free port, which Port reads back after Start.
		/// </summary>
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		/// <summary>
		/// Written by the server thread and read by the test, so both sides lock on this builder.
		/// </summary>
		public readonly StringBuilder Received = new StringBuilder();
		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

		public TinySmtpServer()
		{
			listener.Start();
			// A background thread does not keep the test process alive if no client ever connects.
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			// Serves one connection only. Commands get "250 OK", DATA gets "354 go", the lines up
			// to a lone "." form the message, and QUIT ends the session.
			using (TcpClient client = listener.AcceptTcpClient())
			using (var reader = new StreamReader(client.GetStream()))
			using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
			{
				writer.WriteLine("220 localhost");
				string line;
				bool data = false;
				while ((line = reader.ReadLine()) != null)
				{
					lock (Received) Received.AppendLine(line);
					if (data)
					{
						if (line == ".") { data = false; writer.WriteLine("250 OK"); }
					}
					else if (line.StartsWith("DATA")) { data = true; writer.WriteLine("354 go"); }
					else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
					else writer.WriteLine("250 OK");
				}
			}
			listener.Stop();
		}
	}

	[Collection("WinForms")]
	public class BaseSplashAndAboutTests
	{
		/// <summary>
		/// Calls the protected OnKeyDown directly, so the key is handled without sending any real
		/// keyboard input.
		/// </summary>
		private static void Key(Form form, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
		}

		[Fact]
		public void SplashFormOpensAndCloses()
		{
			var splash = new AOSplashForm(new Bitmap(400, 300, PixelFormat.Format32bppArgb), null, AOLayeredForm.FormStartPosition.CenterScreen, new CopyrightInfo(), new HotlineInfo());
			// Short fade times keep Show and Close from taking long.
			splash.FadeInTime = 50;
			splash.FadeOutTime = 50;

			splash.Show();
			Assert.True(splash.Visible);
			// The splash takes the size of the bitmap it is given.
			Assert.Equal(new Size(400, 300), splash.Size);
			splash.Close();

			Assert.False(splash.Visible);
		}

		[Fact]
		public void AboutFormShowsSystemScreenAndLogAndSendsInfoMail()
		{
			string log = Path.GetTempFileName();
			File.WriteAllText(log, "2024-01-01 first entry");
			var smtp = new TinySmtpServer();
			// The server port is passed to the mail settings, so the about form's mail goes to the
			// local test server.
			var mail = new AlneTiaMailBaseData { Sender = "app@localhost", SmtpServer = "127.0.0.1", SmtpPort = smtp.Port };
			mail.Recipients.Add("support@localhost");
			var about = new AOAboutForm(new[] { new LogFileInfo(log, "System-Log") }, mail, new Bitmap(753, 396, PixelFormat.Format32bppArgb));
			about.FadeInAndOut = false;
			about.Show();

			// The close button has the focus; Tab moves on to the system info button.
			Key(about, Keys.Tab);
			Key(about, Keys.Return);
			// The system screen is found among the open forms right after the key press, so that
			// screen is not modal.
			Form systemScreen = Application.OpenForms.OfType<AOSystemScreen>().Single();
			Assert.True(systemScreen.Visible);
			systemScreen.Close();

			string shownLog = null;
			// The log viewer is handled through the timer, and shownLog is already set once the
			// key press returns. The viewer therefore opens and closes within the key handler.
			UiHelper.WhenShown<AOLogViewerForm>(f => { shownLog = f.Controls.OfType<TextBox>().Single().Text; f.Close(); });
			Key(about, Keys.Tab);
			Key(about, Keys.Return);
			Assert.Equal("2024-01-01 first entry", shownLog);

			string info = null;
			UiHelper.WhenShown<AOMessageDialog>(d => { info = d.Controls.Find("lblText", true).Single().Text; ((AOButton)d.Controls.Find("btnOK", true).Single()).PerformClick(); });
			Key(about, Keys.Tab);
			Key(about, Keys.Return);
			Assert.Contains("support@localhost", info);
			// The lock keeps the server thread from appending to the text while it is read.
			lock (smtp.Received)
			{
				Assert.Contains("Systeminformation", smtp.Received.ToString());
				Assert.Contains(Path.GetFileNameWithoutExtension(log), smtp.Received.ToString());
			}

			Key(about, Keys.Escape);
			Assert.False(about.Visible);
			File.Delete(log);
		}
	}
}
