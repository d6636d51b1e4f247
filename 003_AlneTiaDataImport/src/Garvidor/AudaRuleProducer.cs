/*
 * Turns Garvidor rule nodes into rule objects bound to the Garvidor parser context, and leaves
 * every other action to the general RuleProducer.
 */
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.Garvidor
{
	#region RuleProducer

	/// <summary>Creates rules for Garvidor text reading</summary>
	internal class AudaRuleProducer : RuleProducer
	{
		public AudaRuleProducer(AudaParserContext context)
			: base(context)
		{
			// Stored with its concrete type so that the rules created below receive the
			// AudaParserContext their constructors require.
			m_Context = context;
		}

		#region Implementation

		private AudaParserContext Context
		{
			get { return m_Context; }
		}
		#endregion

        public override IRule Create(XmlNode node)
        {
            // Garvidor actions are handled here; any other action goes to the base producer.
            string action = GetAction(node);

            switch (action)
            {
                // Action names are matched case-sensitively, so a name such as "matchpage" falls
                // through to base.Create.
                case "MatchPage": return new MatchPageRule(node, Context);
                case "MatchBlock": return new MatchBlockRule(node, Context);
                case "MatchBetween": return new MatchBetweenRule(node, Context);
                case "MatchDocument": return new MatchDocumentRule(node, Context);
            }

            return base.Create(node);
        }

		#region Data

		private AudaParserContext m_Context;
		#endregion
	}
	#endregion
}
