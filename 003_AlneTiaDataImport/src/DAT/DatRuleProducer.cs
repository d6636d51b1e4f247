using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.DAT
{
	/// <summary>
	/// Implements the production engine for DocumentProcessor.
	/// </summary>
  internal class DatRuleProducer : RuleProducer
  {
    #region Member Variables
    private DatParserContext m_Context;
    #endregion

		/// <summary>
		/// Creates a new instance of DatRuleProducer.
		/// </summary>
		/// <param name="context">Supplies a context data store.</param>
		public DatRuleProducer(DatParserContext context)
      : base(context)
		{
			m_Context = context;
		}

		/// <summary>
		/// Gets the parsing context instance.
		/// </summary>
		private DatParserContext Context
		{
			get { return m_Context; }
		}

    #region RuleProducer members
    /// <summary>
		/// Produces a new rule instance.
		/// </summary>
		/// <param name="node">Supplies the XML configuration data to be used in
		/// the configuration of the new instance.</param>
    /// <exception cref="XmlException"></exception>
		public override IRule Create(XmlNode node)
		{
			// Only two actions get DAT-specific rules; every other action falls back to the base
			// producer.
			string mrule = GetAction(node);

      switch ( mrule )
      {
        case "MatchSimple":
          return new MatchSimpleField(node, Context);
          
        case "MatchTable":
          return new MatchTable(node, Context);
          
        default:
          return base.Create(node);
      }
		}
    #endregion
  }
}
