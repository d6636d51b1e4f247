using System.Diagnostics;

namespace AlneTia.Controls
{
	/// <summary>
	/// One notification for AOTaskbarNotifier: a title and a message, each of which may start a
	/// process when clicked.
	/// </summary>
	public class TaskbarNotifierMessage
	{
		public string Title;
		public string Message;
		/// <summary>Started when the title is clicked; null raises TitleClicked instead.</summary>
		public ProcessStartInfo TitleProcessStartInfo;
		/// <summary>Started when the message is clicked; null raises MessageClicked instead.</summary>
		public ProcessStartInfo MessageProcessStartInfo;

		public TaskbarNotifierMessage(string title, string message)
		{
			Title = title;
			Message = message;
		}

		public TaskbarNotifierMessage(string title, string message, ProcessStartInfo titleProcessStartInfo, ProcessStartInfo messageProcessStartInfo)
			: this(title, message)
		{
			TitleProcessStartInfo = titleProcessStartInfo;
			MessageProcessStartInfo = messageProcessStartInfo;
		}
	}
}
