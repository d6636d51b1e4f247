using System;
using System.Collections.Generic;
using System.Text;
using AlneTia.Data.Processing.Interfaces;
using System.Text.RegularExpressions;
using AlneTia.Data.Processing.Text;
using System.IO;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
  /// One document from a DAT file. Tables, fields, images and paths are parsed lazily from Text and
  /// cached.
  /// </summary>
  internal class DatDocument : ITextProvider, IDisposable, IFileSystemObject
  {
    #region Member Variables
    private readonly FileInfo fileInfo;
    private string m_Text;
    private DatTableCache m_Tables;
    private Dictionary<string, string> m_Fields;
    private List<ImportImage> images;
    private List<string> relativeImagePaths;
    #endregion

    /// <summary>
    /// Creates a new instance of this document and supplies the source text.
    /// </summary>
    /// <param name="text"></param>
    public DatDocument(string text, FileInfo info)
    {
      m_Text = text;
      fileInfo = info;
    }

    /// <summary>
    /// Gets the document contents.
    /// </summary>
    public string Text
    {
      get { return m_Text; }
    }

    /// <summary>
    /// Gets the pool of DAT tables contained in this document.
    /// </summary>
    public DatTableCache Tables
    {
      get
      {
        if ( m_Tables == null )
          m_Tables = new DatTableCache(this);

        return m_Tables;
      }
    }

    /// <summary>
    /// Gets a string that contains all the ASCII tables or compatible representations of
    /// the plain DAT tables found in this document.
    /// </summary>
    public string Dump
    {
      get
      {
        StringBuilder builder = new StringBuilder();
        foreach ( string tableName in Tables.Names )
        {
          DatTable table = Tables[tableName];
          // Each table is formatted separately, as a bracketed name followed by its formatter
          // output and a blank line.
          SimpleTableFormatterOptions options = new SimpleTableFormatterOptions(true, string.Empty);
          SimpleTableFormatter<string> formatter = new SimpleTableFormatter<string>(table, options);

          builder.AppendFormat("[{0}]\n{1}\n\n", tableName, formatter.Format());
        }

        return builder.ToString();
      }
    }

    /// <summary>
    /// Gets a string that determines this document. Provided mainly for debugging
    /// purposes allows for quick reference of a document in the debugging environment.
    /// </summary>
    /// <returns>Returns the text contents of the FileNumber table if existing.</returns>
    public override string ToString()
    {
      // null or empty we cannot do anything
      if ( 0 != Tables.Names.Count )
      {
        // This takes the first table name in layout order and reads its "<name>_AZ" column as the
        // file number.
        List<string> names = new List<string>(Tables.Names);
        DatTable table = Tables[names[0]];

        string fileId = string.Format("{0}_AZ", table.Name);
        DatQuery query = new DatQuery(table, new DatColumnFilter(table, fileId));
        DatTable result = query.Execute();
        // The query fills missing columns with empty strings, so a row always carries the key,
        // possibly with an empty value.
        if ( 0 != result.Rows.Count )
        {
          return string.Format("FileNumber: {0}", result.Rows[0][fileId]);
        }
        else
          return base.ToString();
      }
      else
        return base.ToString();
    }

    /// <summary>
    /// Returns a dictionary with all the leftmost fields for those parts of the document where such
    /// structures could be found. It is a collection of all statements in a document that have the form
    /// of KAKT_xyz Some Data.
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, string> Fields
    {
      get
      {
        if ( m_Fields == null )
        {
          m_Fields = new Dictionary<string, string>();
          
          // Every match runs to the end of its line, because Multiline makes "." stop at '\n'.
          Regex leftSideRegex = new Regex("KAKT_.*", RegexOptions.Multiline);
          for ( Match leftSide = leftSideRegex.Match(Text); leftSide.Length != 0; leftSide = leftSide.NextMatch() )
          {
            DatPair pair = new DatPair(leftSide.Value);
            // A repeated code throws, and a line without a space makes DatPair throw, so the whole
            // Fields access fails.
            m_Fields.Add(pair.Code, pair.Text);
          }
        }

        return m_Fields;
      }
    }

    /// <summary>
    /// Gets an array of all binary images that are part of this document in a simple implementation
    /// (where they are packaged as a binary by the output process using special marker tabs).
    /// </summary>
    public List<ImportImage> Images
    {
      get
      {
        if ( images == null )
        {
          images = new List<ImportImage>();

          // The marker's length is a run of at least four digits; the payload starts one character
          // after the match.
          Regex rx = new Regex("KTVI_DATEN.*?(?<length>[0-9]{4,})");
          for ( Match current = rx.Match(Text); current.Length != 0; current = current.NextMatch() )
          {
            int length = int.Parse(current.Groups["length"].Value);
            // This throws ArgumentOutOfRangeException when the declared length runs past the end
            // of Text.
            string strPayload = Text.Substring(current.Index + current.Length + 1, length);

            // Re-encoding with 1252 turns the decoded characters back into their bytes, so the
            // payload must have been decoded with 1252.
            images.Add(new ImportImage(Encoding.GetEncoding(1252).GetBytes(strPayload), string.Empty));
          }
        }
        
        return images;
      }
    }

    /// <summary>
    /// Gets an array of all relative paths in the document to external images. Most DAT
    /// document containers will only support one method of image providing, which is either
    /// via relative references to external (or internal?) images or internally user-specified
    /// reference handshake tables. This is an implementation-specific part and may or may not
    /// be useful.
    /// </summary>
    public List<string> RelativeImagePaths
    {
      get
      {
        if ( relativeImagePaths == null )
        {
          relativeImagePaths = new List<string>();

          // The greedy ".*" captures up to the last quote on the line.
          Regex rx = new Regex("KTVI_DATEN.*?\"(?<path>.*)\"");
          for ( Match current = rx.Match(Text); current.Length != 0; current = current.NextMatch() )
          {
            relativeImagePaths.Add(current.Groups["path"].Value);
          }
        }
        
        return relativeImagePaths;
      }
    }

    /// <summary>
    /// Allow the document to cleanup all internal pools of resources.
    /// </summary>
    public void Dispose()
    {
      // This only drops the image cache; the other cached data stays alive.
      if ( images != null )
      {
        images = null;
      }
    }

    /// <inheritdoc />
    public FileInfo FileInfo
    {
      get { return fileInfo; }
    }
  }
}
