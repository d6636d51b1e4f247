/*
 * Pairs a log file path with a display name; both fields are public and writable.
 */
using System.Windows.Forms;

namespace AlneTia.Controls
{
  public class LogFileInfo
  {
    public string Path;
    public string FriendlyName;

    public LogFileInfo(string path, string friendlyName)
    {
      Path = path;
      FriendlyName = friendlyName;
    }
  }
}
