using System;
using System.Collections.Generic;
using System.Text;
using AlneTia.Data.Processing.Interfaces;
using System.Text.RegularExpressions;
using System.IO;

namespace AlneTia.Data.Import
{
  /// <summary>
  /// Implements a simple document container in which each document is determined by a regular expression.
  /// </summary>
  internal abstract class SimpleDocumentProvider<T> : IDocumentContainer<T>
    where T : class, ITextProvider
  {
    /// <summary>
    /// Creates a new document container.
    /// </summary>
    /// <param name="moniker">Document moniker.</param>
    public SimpleDocumentProvider(IMoniker moniker)
    {
      // The moniker is validated up front because Documents and DocumentEncoding both read from
      // its stream later.
      if ( moniker == null )
        throw new ArgumentNullException("moniker");
      
      this.Moniker = moniker;
    }

    /// <summary>
    /// Gets an array of all parsed documents.
    /// </summary>
    /// <exception cref="Exception"></exception>
    public List<T> Documents
    {
      get
      {
        // Documents are parsed lazily on first access and then cached, so the stream is read only
        // once per container.
        if ( documents == null )
        {
          documents = new List<T>();
          try
          {
            // Disposing the reader also closes Moniker.Stream, so the container cannot reparse the
            // documents after this.
            using ( StreamReader reader = new StreamReader(Moniker.Stream, DocumentEncoding) )
            {
              string strInput = reader.ReadToEnd();
              // The loop runs over all matches; zero-length matches are skipped and do not produce
              // a document.
              for ( Match mtsPrimary = DocumentMatcher.Match(strInput); mtsPrimary.Success; mtsPrimary = mtsPrimary.NextMatch() )
              {
                if ( mtsPrimary.Length == 0 )
                  continue;
                T current = CreateDocument(mtsPrimary.Value);
                // This goes through the property, which returns the list already assigned above,
                // so it does not recurse.
                Documents.Add(current);
              }
            }
          }
          catch ( Exception )
          {
            // cleanup is required, because this method is about
            // to exit with a failure
            foreach ( T document in documents )
            {
              // Documents that are not IDisposable yield null here, and using(null) is a no-op.
              using ( document as IDisposable ) { }
            }

            // documents stays assigned after a failure, so a later access returns the partial list
            // of disposed documents instead of retrying.
            throw;
          }
        }

        return documents;
      }
    }

    /// <summary>
    /// Document container creation factory. You may override this method to provide a custom
    /// implementation of the actual container without overriding the <see cref="Documents"/> property.
    /// </summary>
    /// <param name="text">Text to wrap.</param>
    /// <returns>Returns a container that wraps the document text.</returns>
    protected virtual T CreateDocument(string text)
    {
      // T must have a public constructor taking a single string, or Activator throws at runtime.
      return Activator.CreateInstance(typeof(T), new object[] { text }) as T;
    }

    /// <summary>
    /// Gets the <see cref="Regex"/> description that matches on parsed documents.
    /// </summary>
    protected abstract Regex DocumentMatcher
    {
      get;
    }

    /// <summary>
    /// Allows implementors to override the text encoding on which the internal
    /// document matching is performed.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Due to the fact that the Text property will automatically decode the input stream for the 
    /// parsing framework to work, and .NET relies on Unicode encoding, there might be problems
    /// to decode a document in a stream that would transparently work with its default non-unicode
    /// encoding. It's therefore important to tell the document container which encoding to use
    /// when reading from the Moniker input stream.
    /// </para>
    /// <para>
    /// The default implementation of this method returns the "Windows ANSI" 1252 code page. Note,
    /// however, that this document encoding will not be applied to all Document instances obtained
    /// through the <see cref="Documents"/> property. It is at the sole discretion of the document 
    /// container what to do with this encoding. Individual Document instances may still provide their
    /// own encoding determination for internal use.
    /// </para>
    /// </remarks>
    /// <returns></returns>
    protected virtual Encoding DocumentEncoding
    {
      // Code page 1252 is the default; subclasses override it when documents use another code
      // page.
      get { return Encoding.GetEncoding(1252); }
    }

    /// <summary>
    /// The document moniker.
    /// </summary>
    protected readonly IMoniker Moniker;

    // member variables
    private List<T> documents;
  }
}
