/*
 * Holds what the Overwrite event asks about one existing file, and the handler's answer.
 */
namespace AlneTia.Utils.Compression
{
  using System;

  public class OverwriteEventArgs : EventArgs
  {
    public string Filename;
    public string Foldername;

    public bool Overwrite;
    public bool Cancel;
    public bool OverwriteAllFiles;
  }
}
