/*
 * Factory that turns rule declarations into rule objects bound to the ParserContext given at
 * construction. Create(XmlNode) picks the rule class from the node's 'action' attribute and hands
 * the node to that class's constructor. That constructor reads its own attributes and, through
 * RuleBase, may call the context's producer again for nested Rule elements. Create(string,
 * object[]) builds rules from a name and an argument array instead of XML. Both are virtual, so a
 * subclass can add actions and fall back to these.
 */
using System;
using System.Globalization;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    public class RuleProducer : IRuleProducer
    {
        /// <summary>
        /// Every rule built by either Create overload receives this context.
        /// </summary>
        protected readonly ParserContext CoreContext;
        public RuleProducer(ParserContext context)
        {
            CoreContext = context;
        }

        #region Implementation of IRuleProducer
        public virtual IRule Create(XmlNode node)
        {
            XmlNode actionNode = node.Attributes["action"];
            if (actionNode == null || string.IsNullOrEmpty(actionNode.Value))
                throw new XmlException("Action is missing");

            // The match is ordinal and case-sensitive, so "replace" reaches the default branch and
            // throws ArgumentException, not XmlException.
            switch (actionNode.Value)
            {
            case "Match":
                return new MatchRule(node, CoreContext);
            case "Extract":
                return new ExtractRule(node, CoreContext);
            case "Replace":
                return new ReplaceRule(node, CoreContext);
            case "Trim":
                return new TrimRule(node, CoreContext);
            case "Format":
                return new FormatRule(node, CoreContext);
            case "Evaluate":
                return new EvaluateRule(node, CoreContext);
            case "DoNothing":
                return new DoNothingRule(node, CoreContext);
            case "Substring":
                return new SubstringRule(node, CoreContext);
            case "Use":
                return new UseRule(node, CoreContext);
            case "Consume":
                return new ConsumeRule(node, CoreContext);
            case "Transform":
                return new TransformRule(node, CoreContext);
            case "MatchDocument":
                return new MatchDocumentRule(node, CoreContext);
            case "Custom":
                return new CustomRule(node, CoreContext);
            default:
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Unknown action: {0}", actionNode.Value));
            }
        }

        /// <summary>
        /// Unlike Create, this throws only when the attribute is absent; an empty value is returned
        /// as is.
        /// </summary>
        protected string GetAction(XmlNode node)
        {
            XmlNode actionNode = node.Attributes["action"];
            if (actionNode == null)
                throw new XmlException("Action is missing");

            return actionNode.Value;
        }

        /// <summary>
        /// Only Match (DigitsOnly) and Replace (RegEx) can be built from arguments; other actions throw
        /// NotImplementedException.
        /// </summary>
        public virtual IRule Create(string action, object[] arguments)
        {
            // Alias pairs share a constructor, e.g. "RegEx" and "Replace" both build ReplaceRule,
            // which takes the replacement from arguments[1].
            switch (action)
            {
                case "Match":
                case "DigitsOnly":
                    return new MatchRule(arguments, CoreContext);
                case "Replace":
                case "RegEx":
                    return new ReplaceRule(arguments, CoreContext);
                default:
                    throw new NotImplementedException(
                        string.Format("Not yet implemented for action '{0}'.", action));
            }
        }
        #endregion
    }
}
