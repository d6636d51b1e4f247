using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.DAT
{
  internal class DatDocumentContainer : SimpleDocumentProvider<DatDocument>
  {
    public DatDocumentContainer(IMoniker moniker)
      : base(moniker)
    {
      // CreateDocument casts the moniker to IFileMoniker, so anything else is rejected here.
      if ( !(moniker is IFileMoniker) )
        throw new ArgumentException("The container must persist on the disk.", "moniker");
    }
    
    #region SimpleDocumentProvider`1 Members
    /// <summary>
    /// Implements the original document matcher property.
    /// </summary>
    [CompilableRegex]
    protected override Regex DocumentMatcher
    {
      // A new regex is built on every access, and Documents reads it only once.
      get { return new Regex("DATRKAKT-START[\\x00-\\xff]+?.+?DATRKAKT-END", RegexOptions.Multiline | RegexOptions.Singleline); }
    }

    protected override Encoding DocumentEncoding
    {
      get
      {
        byte[] buffer = new byte[1024];
        // A single Read may return fewer bytes. Only this prefix is searched for the country code.
        int read = Moniker.Stream.Read(buffer, 0, buffer.Length);

        // see what's in the header of the DAT file to determine the conversion algorithm
        string header = Encoding.ASCII.GetString(buffer, 0, read);
        // Rewinding is needed because Documents then reads the same stream from the start.
        Moniker.Stream.Seek(0, SeekOrigin.Begin);

        // The code is the uppercase run after the first quote that follows KAKT_LKZ, and any
        // further characters may follow before the closing quote.
        Regex landMatcher = new Regex("KAKT_LKZ.*?\"([A-Z]+).*?\"", RegexOptions.Multiline);
        Match landId = landMatcher.Match(header);
        Encoding encoding = Encoding.GetEncoding(1252); // default
        // Only "D" (1252) and "GR" (1253) are accepted. Any other code, or a header with no match,
        // throws instead of falling back to the default.
        switch ( landId.Groups[1].Value )
        {
          case "D":
            encoding = Encoding.GetEncoding(1252); // Germany DAT files are in WINDOWS-ANSI
            break;

          case "GR":
            encoding = Encoding.GetEncoding(1253); // Greek DAT files are in GREEK
            break;

          default:
            if ( landId.Groups[1].Value.Length != 0 )
              throw new Exception(string.Format("Could not determine encoding: unknown land '{0}'", landId.Groups[1].Value));
            else
              throw new Exception("Cannot determine encoding: possibly corrupt or zero-length file.");
        }

        Moniker.Stream.Seek(0, SeekOrigin.Begin);
        return encoding;
      }
    }

    protected override DatDocument CreateDocument(string text)
    {
      // The constructor guarantees this cast succeeds.
      IFileMoniker fileMoniker = (IFileMoniker)Moniker;
      return new DatDocument(text, fileMoniker.Info);
    }
    #endregion
  }
}
