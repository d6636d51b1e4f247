using AlneTia.Data.Processing.Text;
using AlneTia.Data.Processing.Interfaces;
using System.Xml;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
  /// Implements the MatchSimpleField rule.
  /// </summary>
  /// <remarks>
  /// The parameter 'code' is compulsory in the element configuration.
  /// </remarks>
  internal class MatchSimpleField : DatRuleBase
  {
    #region Member Variables
    private string m_Code;
    #endregion

    /// <summary>
    /// Creates a new instance of the MatchSimpleField rule.
    /// </summary>
    public MatchSimpleField(XmlNode node, DatParserContext context)
      : base(node, context)
    {
      XmlNode code = node.Attributes["code"];
      // A missing or empty code attribute is rejected when the configuration loads.
      if ( code == null || string.IsNullOrEmpty(code.Value) )
        throw new XmlException("The attribute 'code' must be specified");

      m_Code = code.Value;
    }

    protected MatchSimpleField() : base() { }

    public override object Clone()
    {
      MatchSimpleField clone = base.Clone() as MatchSimpleField;
      clone.m_Code = m_Code;

      return clone;
    }

    /// <summary>
    /// Gets the desired field code.
    /// </summary>
    private string Code
    {
      get { return m_Code; }
    }

    #region Rule Members
    public override ITextProvider DoAction(ITextProvider input)
    {
      // Reading Fields on first use parses the whole document and can throw on duplicate or
      // malformed KAKT_ lines.
      if ( Context.DatDocument.Fields.ContainsKey(Code) )
        return Context.Propagate(this, Context.DatDocument.Fields[Code]);

      return FreeText.Empty;
    }
    #endregion
    
    /// <summary>
    /// Gets the search pattern.
    /// </summary>
    private string Pattern
    { get { return string.Format("{0}.*", Code); } }

    /// <summary>
    /// Gets an identification of this object in textual form.
    /// </summary>
    public override string ToString()
    {
      return string.Format("Match {0}={1}", Code, Pattern);
    }
  }
}
