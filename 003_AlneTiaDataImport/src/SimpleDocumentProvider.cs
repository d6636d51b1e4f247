using System;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Import
{
  /// <summary>
  /// Localized implementation of an convenience document container that simplifies the original task.
  /// </summary>
  internal class SimpleDocumentProvider : SimpleDocumentProvider<Processing.Text.FreeText>
  {
    /// <summary>
    /// Creates a new instance of SimpleDocumentProvider.
    /// </summary>
    /// <param name="moniker">Document moniker.</param>
    /// <param name="parameters">Container-specific configuration parameters such as the document matching expression.</param>
    /// <exception cref="ArgumentException"></exception>
    public SimpleDocumentProvider(IMoniker moniker, Dictionary<string, string> parameters)
      : base(moniker)
    {
      // The Matcher entry is mandatory, and a missing key is reported before any options are
      // parsed.
      if ( !parameters.ContainsKey("Matcher") )
        throw new ArgumentException("The regular expression determined by the 'Matcher' parameter is mandatory for this container");

      RegexOptions options = RegexOptions.None;
      if ( parameters.ContainsKey("Options") )
      {
        // Options are RegexOptions names separated by '|', for example "Multiline|IgnoreCase".
        // Empty segments are dropped, so "Multiline||" parses as one option.
        string[] strOpts = parameters["Options"].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        foreach ( string strOpt in strOpts )
        {
          // IsDefined is case-sensitive and accepts only a single member name, so "multiline" or a
          // numeric value is rejected rather than silently ignored.
          if ( Enum.IsDefined(typeof(RegexOptions), strOpt) )
            options |= (RegexOptions)Enum.Parse(typeof(RegexOptions), strOpt);
          else
            throw new ArgumentException(string.Format("Invalid document option '{0}' specified.", strOpt));
        }
      }

      // An invalid pattern makes the Regex constructor throw here, so a bad configuration fails
      // when the container is built.
      documentMatcher = new Regex(parameters["Matcher"], options);
    }

    /// <summary>
    /// Implements the original document matcher property.
    /// </summary>
    protected override Regex DocumentMatcher
    {
      get { return documentMatcher; }
    }

    #region Member Variabes
    private Regex documentMatcher;
    #endregion
  }
}
