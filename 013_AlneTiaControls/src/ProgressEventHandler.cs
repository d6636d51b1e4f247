using System.Windows.Forms;
using AlneTia.Utils.Compression;

namespace AlneTia.Controls
{	
	/// <summary>
	/// Provides the progress event.
	/// </summary>
	/// <param name="sender">
	/// the instance of the object which raised the event
	/// </param>
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
}
