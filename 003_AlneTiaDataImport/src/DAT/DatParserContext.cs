/*
 * A DAT-specific parser context. It exposes the current document as a DatDocument, creates its
 * rule producer lazily, and names itself by a stored FileNumber match. It supplies images:
 * embedded ones first, otherwise files at relative paths that resolve inside the document's
 * folder.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data.Processing.Text;
using AlneTia.Data.Processing.Interfaces;
using System.Xml;
using System.IO;

namespace AlneTia.Data.Import.DAT
{
  internal class DatParserContext : ParserContext, IParserContext, IContextMatchesWithImages
  {
    #region Member Variables
    private DatRuleProducer m_RuleProducer;
    #endregion

    /// <summary>
    /// Creates a new instance of this context using the supplied rule configuration.
    /// </summary>
    /// <param name="config">The rule configuration.</param>
    public DatParserContext(XmlNode config) : base(config) {}

    protected DatParserContext() : base() { }

    internal DatDocument DatDocument
    {
      get { return Document as DatDocument; }
    }

    public override IRuleProducer RuleProducer
    {
      get
      {
        // The producer is created on first access and then reused; it receives this context, so
        // the rules it creates share it.
        if ( m_RuleProducer == null )
          m_RuleProducer = new DatRuleProducer(this);

        return m_RuleProducer;
      }
    }

    public override string ToString()
    {
      // Uses the FileNumber match once a rule has stored one; otherwise falls back to the base
      // text.
      return Matches.ContainsKey("FileNumber")
        ? Matches["FileNumber"]
        : base.ToString();
    }

    #region IContextMatchesWithImages Members
    public System.Collections.Generic.IList<ImportImage> Images
    {
      get
      {
        // Embedded images win; relative paths are only read when the document has none embedded.
        if ( 0 < DatDocument.Images.Count )
          return DatDocument.Images;
        
        List<ImportImage> list = new List<ImportImage>();
        if ( 0 < DatDocument.RelativeImagePaths.Count )
        {
          string baseDir = Path.GetFullPath(DatDocument.FileInfo.DirectoryName);
          foreach ( string relPath in DatDocument.RelativeImagePaths )
          {
            // GetFullPath resolves ".." segments, so with base /data/in the path "../x.png"
            // becomes /data/x.png, fails the prefix test, and is skipped.
            string absPath = Path.GetFullPath(Path.Combine(baseDir, relPath));
            if ( IsInsideDirectory(absPath, baseDir) && System.IO.File.Exists(absPath) )
            {
              using ( System.IO.FileStream stream = new FileStream(absPath, FileMode.Open, System.IO.FileAccess.Read, FileShare.None) )
              {
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);

                list.Add(new ImportImage(buffer, string.Empty));
              }
            }
          }
        }
        
        return list.AsReadOnly();
      }
    }

    private static bool IsInsideDirectory(string path, string directory)
    {
      // The trailing separator keeps /data/in2/a.png from counting as inside /data/in.
      string prefix = directory.EndsWith(Path.DirectorySeparatorChar.ToString())
        ? directory
        : directory + Path.DirectorySeparatorChar;
      return path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Disposes the underlying document.
    /// </summary>
    public void Dispose()
    {
      // DatDocument is null when Document is not a DatDocument.
      if ( DatDocument != null )
        DatDocument.Dispose();
    }
    #endregion
  }
}
