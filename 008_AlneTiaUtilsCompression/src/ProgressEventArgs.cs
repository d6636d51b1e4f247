/*
 * Carries the path of one extracted file for the Progress event.
 */
namespace AlneTia.Utils.Compression
{
  using System;

  public class ProgressEventArgs : EventArgs
  {
    public string ProcessedFilePath;

    public ProgressEventArgs(string processedFilePath)
    {
      this.ProcessedFilePath = processedFilePath;
    }
  }
}
