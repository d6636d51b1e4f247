using System;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.Garvidor
{
    /// <summary>Base for all Garvidor rules</summary>
    internal abstract class AudaRuleBase : RuleBase
    {
        #region Constructors

        public AudaRuleBase(XmlNode node, AudaParserContext context)
            : base(node, context)
        {
            // Keeps the typed context so rules can reach the Garvidor pages without casting.
            m_Context = context;
        }

        protected AudaRuleBase()
        {}

		#endregion

		#region ICloneable members

		/// <summary>Clones this object</summary>
		public override object Clone()
		{
			AudaRuleBase clone = base.Clone() as AudaRuleBase;
			// The context is shared, not copied, between clones.
			clone.m_Context = m_Context;
			return clone;
		}

		#endregion

		#region Implementation

		#region Properties

		protected AudaParserContext Context
		{
			get { return m_Context; }
		}

		private AudaParserContext m_Context;
		#endregion
		#endregion
	}
}
