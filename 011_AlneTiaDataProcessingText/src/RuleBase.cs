/*
 * Shared base of the text rules. Each rule holds a ParserContext, an ordered list of chained
 * rules, an optional InsertAs name and a DuplicateBehavior, and subclasses supply DoAction. The
 * XML constructor reads common attributes and turns the 'chainedRules' attribute into clones of
 * rules from Context.NamedRules. It then builds child Rule elements through Context.RuleProducer,
 * keeping them only if they fit the current scope. Named rules are reused by cloning, so Clone
 * rebuilds the whole chain and re-subscribes TextFound to Context.OnTextFoundCallback. Enumerating
 * a rule yields its chained rules, so a rule tree can be walked.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    public abstract class RuleBase : IRule, ICloneable, IRuleInternal, IEnumerable<IRule>, System.Collections.IEnumerable
    {
        public abstract ITextProvider DoAction(ITextProvider input);

        /// <summary>
        /// The chained constructor assigns Context before this body runs; the InsertAs setter,
        /// ParseChainedRules and the scope check all read it.
        /// </summary>
        protected RuleBase(XmlNode node, ParserContext context)
            : this(context)
        {
            var nameAttr = node.Attributes["name"];
            if (nameAttr != null)
                Name = nameAttr.Value;

            var helpTextAttr = node.Attributes["helpText"];
            if (helpTextAttr != null)
                HelpText = helpTextAttr.Value;

            // An empty 'insertAs' value still reaches the setter, which throws
            // ArgumentNullException.
            var insertAs = node.Attributes["insertAs"];
            if (insertAs != null)
                InsertAs = insertAs.Value;

            // Parsed before the child Rule elements, so rules declared in this attribute come
            // first in the chained list.
            var chainedRules = node.Attributes.GetNamedItem("chainedRules");
            if (chainedRules != null)
                ParseChainedRules(chainedRules.Value);


            // chained rules
            var chainedRuleNodes = node.SelectNodes("./Rule");
            foreach (XmlNode chainedRuleNode in chainedRuleNodes)
            {
                IRule chainedRule = context.RuleProducer.Create(chainedRuleNode);

                //check using option
                bool useRule = false;

                // With a scope set, a child is kept only if one of its Insertables names is in
                // that scope; a child with no InsertAs below it is dropped. Without a scope every
                // child is kept.
                if (Context.CurrentScope != null) {
                    foreach (string name in chainedRule.Insertables)
                    {
                        if (Context.CurrentScope.Contains(name))
                        {
                            useRule = true;

                            break;
                        }
                    }
                }
                else
                    useRule = true;

                if (useRule)
                    AddChainedRule(chainedRule);

            }

            // the exist behaivour
            XmlNode existNode = node.SelectSingleNode("./IfExists");
            // Without an IfExists child element, DuplicateBehavior.Empty is used.
            if (existNode == null)
                DuplicateBehavior = DuplicateBehavior.Empty;
            else
                DuplicateBehavior = new DuplicateBehavior(existNode);
        }

        public DuplicateBehavior DuplicateBehavior
        {
            get;
            private set;
        }
        #region Parsing chained rules declaration

        private const string CHAINED_RULES_DIVIDER = "->";

        /// <summary>
        /// Example: "a:X as y, Z -&gt; W" splits into "a:X as y, Z " and " W". The entry "a:X as y"
        /// clones named rule X, sets its InsertAs to "y" and wraps it in a ConsumeRule for "a". "Z"
        /// clones Z as is. Each clone then parses " W" as its own chain.
        /// </summary>
        public void ParseChainedRules(string chainedRules)
        {
            string[] rules = chainedRules.Split(new string[] { CHAINED_RULES_DIVIDER }, StringSplitOptions.RemoveEmptyEntries);
            if (rules.Length == 0)
                throw new XmlConfigException("Empty chained rules declaration.");

            // Only the comma-separated entries before the first divider are attached to this rule;
            // later segments go one level deeper.
            foreach (string rule in rules[0].Split(','))
            {
                // see if we have 'as' there
                string[] tokens = rule.Trim().Split(new string[] { " as " }, StringSplitOptions.RemoveEmptyEntries);
                
                string ruleName = tokens[0].Trim(' ');

                // see if we have any alias
                string[] refTokens = ruleName.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                string theRuleName;
                string consumeAs = "";

                // "name" references a rule directly, while "alias:name" also wraps it in a
                // ConsumeRule; three or more parts throw.
                switch (refTokens.Length)
                {
                    case 1:
                        theRuleName = refTokens[0];
                        break;
                    case 2:
                        theRuleName = refTokens[1];
                        consumeAs = refTokens[0];
                        break;
                    default:
                        throw new XmlConfigException(String.Format("Invalid chained rule declaration: '{0}'", ruleName));
                }
                

                if (!Context.NamedRules.ContainsKey(theRuleName))
                    throw new XmlConfigException(
                        String.Format("Referenced an unknown named rule: {0}", theRuleName));
                //add named rule, but clone it first!

                IRule cRule = Context.NamedRules[theRuleName];
                // Each use gets its own copy with its own chain and InsertAs. Clone does not copy
                // Name, so AddChainedRule's duplicate-name check passes for the copy.
                cRule = (cRule as ICloneable).Clone() as IRule;

                if (tokens.Length != 1)
                {
                    IRuleInternal internalRule = cRule as IRuleInternal;
                    if (internalRule != null)
                        internalRule.InsertAs = tokens[1];
                }

                // The ConsumeRule becomes the chained rule, with the clone inside it.
                if(!string.IsNullOrEmpty(consumeAs)) {
                    ConsumeRule cnRule = new ConsumeRule(Context, consumeAs);
                    cnRule.AddChainedRule(cRule);

                    AddChainedRule(cnRule);
                } else {
                    AddChainedRule(cRule);

                }

                // The rest of the declaration after the first divider goes to the inner clone, not
                // to the ConsumeRule wrapper, so in "a:X -> W" rule W chains under X.
                if (1 < rules.Length)
                {
                    IRuleInternal internalRule = cRule as IRuleInternal;
                    if (internalRule != null)
                        internalRule.ParseChainedRules(chainedRules.Substring(chainedRules.IndexOf(CHAINED_RULES_DIVIDER) + CHAINED_RULES_DIVIDER.Length));
                }
            }
        }
        #endregion
        protected RuleBase()
        {
            InternalChainedRules = new List<IRule>();
        }

        /// <summary>
        /// Needs a parameterless constructor in every subclass, as CreateInstance is called with
        /// nonPublic set. Chained rules are cloned one by one, so the copy owns a separate tree.
        /// Subclasses override this to copy their own fields.
        /// </summary>
        public virtual object Clone()
        {
            var clone = (Activator.CreateInstance(GetType(), true) as RuleBase);
            clone.Context = Context;
            clone.DuplicateBehavior = DuplicateBehavior;

            foreach (IRule rule in ChainedRules)
            {
                clone.InternalChainedRules.Add((rule as ICloneable).Clone() as IRule);
            }

            // The setter is bypassed here; the new instance has no TextFound handlers yet, so
            // exactly one subscription is added.
            if (!string.IsNullOrEmpty(m_insertAs))
            {
                clone.m_insertAs = m_insertAs;
                clone.TextFound += Context.OnTextFoundCallback;
            }

            return clone;
        }

        string m_insertAs;
        public virtual string InsertAs
        {
            get { return m_insertAs; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    m_insertAs = value;
                    // Subscribes only while there is no handler, so setting InsertAs again does
                    // not add a second callback.
                    if (null == TextFound)
                    {
                        TextFound += Context.OnTextFoundCallback;
                    }
                }
                else
                {
                    throw new ArgumentNullException("InsertAs");
                }
            }
        }

        protected ParserContext Context
        {
            get; set;
        }

        protected RuleBase(ParserContext context) : this()
        {
            Context = context;
        }

        /// <summary>
        /// Both name and text must be non-empty; listeners receive them as a key/value pair.
        /// </summary>
        protected virtual void OnTextFound(string name, string text)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            if (string.IsNullOrEmpty(text))
                throw new ArgumentNullException("text");

            if (null != TextFound)
            {
                TextFound(this, new KeyValueEventArgs<string,string>(name, text));
            }
        }

        /// <summary>
        /// Collects the InsertAs names of the rules that the context's SearchFor yields when
        /// started from this rule with a non-empty-InsertAs filter. The constructor's scope check
        /// uses this list.
        /// </summary>
        public IList<string> Insertables
        {
            get 
            {
                ParserContext context = Context;

                List<string> list = new List<string>();
                IEnumerable<IRule> rules = ((IIterator<IRule>)context).SearchFor(rule => !string.IsNullOrEmpty(rule.InsertAs), this);
                foreach (var rule in rules)
                {
                    list.Add(rule.InsertAs);
                }
                return list; 
            }
        }

        /// <summary>
        /// Rejects a rule whose Name already exists in Context.NamedRules. Clone adds to the list
        /// directly and skips this check.
        /// </summary>
        public void AddChainedRule(IRule rule)
        {
            // if this is a named rule, check that the name does not exist already
            if (!string.IsNullOrEmpty(rule.Name) && Context.NamedRules.ContainsKey(rule.Name))
                throw new XmlConfigException(String.Format("Duplicate rule with name '{0}' found", rule.Name));
            InternalChainedRules.Add(rule);
        }

        private List<IRule> InternalChainedRules
        {
            get;
            set;
        }

        /// <summary>
        /// A read-only view; additions go through AddChainedRule.
        /// </summary>
        public IList<IRule> ChainedRules
        {
            get
            {
                return InternalChainedRules.AsReadOnly();
            }
        }

        public string HelpText
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public event KeyValueEventHandler<string, string> TextFound;

        #region IEnumerable<IRule> Members

        /// <summary>
        /// Yields the chained rules, which lets TreeIterator&lt;IRule&gt;.Flatten descend through a
        /// rule tree.
        /// </summary>
        public IEnumerator<IRule> GetEnumerator()
        {
            return ChainedRules.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ChainedRules.GetEnumerator();
        }

        #endregion
    }

}
