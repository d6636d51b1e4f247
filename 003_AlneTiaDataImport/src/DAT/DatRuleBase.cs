using AlneTia.Data.Processing.Text;
using AlneTia.Data.Processing.Interfaces;
using System.Xml;

namespace AlneTia.Data.Import.DAT
{
  internal abstract class DatRuleBase : RuleBase
  {
    #region Member Variables
    private DatParserContext m_Context;
    #endregion

    /// <summary>
    /// Creates a new instance of this rule.
    /// </summary>
    /// <param name="node">Rule configuration.</param>
    /// <param name="context">Parsing context.</param>
    public DatRuleBase(XmlNode node, DatParserContext context)
      : base(node, context)
    {
      m_Context = context;
    }

    protected DatRuleBase() : base() {}

    public override object Clone()
    {
      DatRuleBase clone = base.Clone() as DatRuleBase;
      
      // The typed context must be copied explicitly, or the clone would lose it.
      clone.m_Context = m_Context;
      
      return clone;
    }

    /// <summary>
    /// Gets the provided context.
    /// </summary>
    protected new DatParserContext Context
    {
      get { return m_Context; }
    }
  }
}
