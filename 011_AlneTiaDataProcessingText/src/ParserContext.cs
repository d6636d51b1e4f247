/*
 * Builds a rule set from an XML config or from attributes on a property, then records values that
 * rules report while they run. Rules call Propagate, which stores the value under the rule's
 * InsertAs key through OnTextFoundCallback and then feeds the text through that rule's chained
 * rules. How that text moves along the chain depends on Strategy. Repeated keys are resolved by
 * behaviors read lazily from the Behaviors section of the config. Matches, the behavior tables and
 * TopRules all live on one instance and are shared by every rule that holds this context, so a
 * context collects the results of one parse.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Xml;
using System.Reflection;
using System.Collections;
using System.Globalization;

using AlneTia.Data.Processing.Common;
using AlneTia.Data.Processing.Interfaces;

using System.Diagnostics;

namespace AlneTia.Data.Processing.Text
{
    /// <summary>
    /// Holds the rules, the behaviors and the collected key/value results of a parse; it is also
    /// the enumerable over its top-level rules and is handed to each processor that Factory
    /// creates.
    /// </summary>
    [DebuggerDisplay("{RuleSet}")]
    public class ParserContext : IParserContextInternal, IIterator<IRule>, IDocumentProvider
    {
        #region Attributes

        /// <summary>
        /// An empty <see cref="IParserContext"/> instance
        /// </summary>
        private static IParserContext s_Empty;

        /// <summary>
        /// Holds Unique Behaviors
        /// </summary>
        private Dictionary<string, string> m_JoinBehaviours;

        /// <summary>
        /// Holds Duplicate Behaviors
        /// </summary>
        private Dictionary<string, IfDuplicateFoundBehavior> m_DuplicateBehaviors;

        /// <summary>
        /// Holds Defaults
        /// </summary>
        private Dictionary<string, IRule> m_DefaultRules;

        /// <summary>
        /// Holds the associated <see cref="IRuleProducer"/> instance
        /// </summary>
        private RuleProducer m_RuleProducer;

        /// <summary>
        /// Holds the parser relevant holders
        /// </summary>
        private Dictionary<string, string> m_Matches;

        #endregion
        #region Construction

        /// <summary>
        /// Initializes a new instance from XML
        /// </summary>
        /// <param name="config">The config to create this instance from</param>
        /// <param name="strategy">The associated <see cref="ParserStrategy"/></param>
        public ParserContext(XmlNode config, ParserStrategy strategy) : this()
        {
            // Strategy is assigned before any rule is built from the config, so a rule that reads
            // it while being constructed sees the requested value rather than the default.
            this.Strategy = strategy;
            CreateFromXml(config);
        }

        /// <summary>
        /// Initializes a new instance from XML
        /// </summary>
        /// <param name="config">The config to create this instance from</param>
        public ParserContext(XmlNode config) : this(config, default(ParserStrategy))
        {
        }

        /// <summary>
        /// Initializes a new instance from attached properties
        /// </summary>
        /// <param name="property">The object hosting the properties to create this instance from</param>
        public ParserContext(PropertyInfo property) : this()
        {
            // Only NormalizeAttribute instances declared directly on the property are read,
            // because inherited attributes are excluded by the false flag.
            List<NormalizeAttribute> attributes = new List<NormalizeAttribute>(property.GetCustomAttributes(typeof(NormalizeAttribute), false) as NormalizeAttribute[]);
            attributes.Sort(
                delegate(NormalizeAttribute left, NormalizeAttribute right)
                {
                    // Sorts by ascending Order. For example, attributes with Order 3 and 1 give 3
                    // - 1 = 2, a positive result, so the one with Order 1 is created and added
                    // first. List.Sort is not stable, so attributes with equal Order have no fixed
                    // relative order.
                    return left.Order - right.Order;
                }
            );
            foreach (NormalizeAttribute attr in attributes)
            {
                // The name of the rule enum member is the key that RuleProducer uses to pick the
                // rule type, and the attribute's Arguments go to that rule's constructor.
                string name = Enum.GetName(typeof(UsingRule), attr.Rule);
                IRule rule = RuleProducer.Create(name, attr.Arguments);
                TopRules.Add(rule);
            }
        }

        /// <summary>
        /// Gets/Sets the associated <see cref="ParserStrategy"/>.
        /// </summary>
        public ParserStrategy Strategy
        {
            get;
            set;
        }

        /// <summary>
        /// Loads RuleSet and the top-level rules from a config node. It is used by the XML
        /// constructors and by Clone, which rebuilds a copy from the stored node.
        /// </summary>
        private void CreateFromXml(XmlNode config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            // The node is kept because Clone and the lazy JoinBehaviors, DuplicateBehaviors and
            // DefaultRules getters read from it later.
            Config = config;

            XmlNode attr;
            attr = config.Attributes["format"];
            if (attr != null)
            {
                RuleSet = attr.Value;
            }
            // Only direct Rule children become top-level rules. Rules under Defaults are loaded
            // separately by DefaultRules.
            foreach (XmlNode node in config.SelectNodes("./Rule"))
            {
                IRule rule = RuleProducer.Create(node);
                bool isAcceptable = false;
                // With no scope set, every rule is accepted. Otherwise a rule is kept only if at
                // least one of its insertable keys appears in CurrentScope. A rule with no
                // insertables is then always dropped.
                if (CurrentScope != null)
                {
                    foreach (string current in rule.Insertables)
                    {
                        if (CurrentScope.Contains(current))
                        {
                            isAcceptable = true;
                            break;
                        }
                    }
                }
                else
                {
                    isAcceptable = true;
                }
                if (isAcceptable)
                {
                    TopRules.Add(rule);
                }
            }
        }

        /// <summary>
        /// Restricted constructor for derived types.
        /// </summary>
        protected ParserContext()
        {
            // Every public constructor chains here, so each instance gets a Factory bound to
            // itself and a list that rules can be added to.
            this.Factory = new ProcessorFactory(this);
            TopRules = new List<IRule>();
        }
        #endregion
        #region ICloneable Implementation

        public virtual object Clone()
        {
            // The true flag lets Activator reach the protected parameterless constructor, so a
            // derived type needs such a constructor too. The copy is rebuilt from Config.
            // Strategy, CurrentScope, Matches, Document and event subscribers are not carried
            // over. A context built from property attributes has no Config, so its copy starts
            // with no rules.
            ParserContext clone = (Activator.CreateInstance(GetType(), true) as ParserContext);
            if (Config != null)
            {
                clone.CreateFromXml(Config);
            }
            return clone;
        }

        #endregion
        #region IParserContext Implementation

        /// <summary>
        /// Gets a <see cref="IParserContext"/> instance.
        /// </summary>
        public static IParserContext Empty
        {
            get
            {
                return s_Empty;
            }
        }

        /// <summary>
        /// The shared Empty instance has no config and no rules. Reading its JoinBehaviors or
        /// DefaultRules would dereference a null Config, while DuplicateBehaviors handles that
        /// case.
        /// </summary>
        static ParserContext()
        {
            s_Empty = new ParserContext();
        }

        /// <summary>
        /// Gets the ruleset name.
        /// </summary>
        public string RuleSet
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the initialized config node.
        /// </summary>
        private XmlNode Config
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Behaviors.
        /// </summary>
        internal Dictionary<string, string> JoinBehaviors
        {
            get
            {
                // Built on first access and cached, so config edits made later are not seen. Each
                // IfJoining entry needs a name that is either the wildcard "*" or a key from
                // Insertables, so TopRules must already be loaded. A repeated name makes
                // Dictionary.Add throw.
                if (m_JoinBehaviours == null)
                {
                    m_JoinBehaviours = new Dictionary<string, string>();
                    XmlNodeList behaviors = Config.SelectNodes("./Behaviors/IfJoining");
                    foreach (XmlNode behavior in behaviors)
                    {
                        XmlNode name = behavior.Attributes["name"];
                        if (name == null || String.IsNullOrEmpty(name.Value))
                        {
                            throw new XmlConfigException("The 'name' attribute must be specified");
                        }
                        if (!"*".Equals(name.Value))
                        {
                            if (!this.Insertables.Contains(name.Value))
                            {
                                throw new XmlConfigException(String.Format("Unknown name '{0}' specified", name.Value));
                            }
                        }
                        XmlNode useDelimiter = behavior.Attributes["useDelimiter"];
                        if (useDelimiter == null)
                        {
                            throw new XmlConfigException("The 'useDelimiter' attribute must be specified");
                        }
                        // The delimiter is stored after Unescape, so escaped characters written in
                        // the XML attribute become the literal characters inserted between joined
                        // values.
                        this.m_JoinBehaviours.Add(name.Value, Common.Utils.Text.Unescape(useDelimiter.Value));
                    }
                }
                return m_JoinBehaviours;
            }
        }

        /// <summary>
        /// Gets the Behaviors.
        /// </summary>
        public Dictionary<string, IfDuplicateFoundBehavior> DuplicateBehaviors
        {
            get
            {
                if (m_DuplicateBehaviors == null)
                {
                    m_DuplicateBehaviors = new Dictionary<string, IfDuplicateFoundBehavior>();
                    // Without a config an empty node list is used, which leaves an empty table so
                    // that every duplicate falls back to DoNothing.
                    XmlNodeList behaviors = Config == null ? new XmlDocument().ChildNodes : Config.SelectNodes("./Behaviors/IfDuplicateFound");
                    foreach (XmlNode behavior in behaviors)
                    {
                        XmlNode forInsertable = behavior.Attributes["for"];
                        if (forInsertable == null || String.IsNullOrEmpty(forInsertable.Value))
                        {
                            throw new XmlConfigException("The 'for' attribute must be specified");
                        }
                        // Unlike IfJoining, an entry for a key that no top-level rule can insert
                        // is skipped silently instead of raising an error.
                        bool isValidInsertable = true;
                        if (!"*".Equals(forInsertable.Value))
                        {
                            if (!this.Insertables.Contains(forInsertable.Value))
                            {
                                isValidInsertable = false; ;
                            }
                        }
                        if (isValidInsertable)
                        {
                            XmlNode onDuplicateFound = behavior.Attributes["behavior"];
                            if (onDuplicateFound == null || String.IsNullOrEmpty(onDuplicateFound.Value))
                            {
                                throw new XmlConfigException("The 'behavior' attribute must be specified");
                            }
                            // Enum.IsDefined with a string compares against member names only and
                            // is case sensitive, so the XML must spell the behavior exactly as the
                            // enum member is named.
                            if (Enum.IsDefined(typeof(IfDuplicateFoundBehavior), onDuplicateFound.Value))
                            {
                                if (!m_DuplicateBehaviors.ContainsKey(forInsertable.Value))
                                {
                                    this.m_DuplicateBehaviors.Add(forInsertable.Value, (IfDuplicateFoundBehavior)Enum.Parse(typeof(IfDuplicateFoundBehavior), onDuplicateFound.Value));
                                }
                                else
                                {
                                    throw new XmlConfigException(String.Format("Duplicate behavior definition found for '{0}'", forInsertable.Value));
                                }
                            }
                            else
                            {
                                throw new XmlConfigException(String.Format("Unknown behaviour option found for '{0}'", forInsertable.Value));
                            }
                        }
                    }
                }
                return m_DuplicateBehaviors;
            }
        }

        /// <summary>
        /// Gets the Defaults.
        /// </summary>
        public Dictionary<string, IRule> DefaultRules
        {
            get
            {
                // Lazily created and cached like the behavior tables. Each default rule must have
                // a non-empty name, which becomes its key, and two defaults with the same name
                // make Add throw.
                if (m_DefaultRules == null)
                {
                    m_DefaultRules = new Dictionary<string, IRule>();
                    XmlNodeList rules = Config.SelectNodes("./Defaults/Rule");
                    foreach (XmlNode node in rules)
                    {
                        IRule rule = RuleProducer.Create(node);
                        // filter through default rules with no name
                        if (!String.IsNullOrEmpty(rule.Name))
                        {
                            m_DefaultRules.Add(rule.Name, rule);
                        }
                        else
                        {
                            throw new XmlConfigException("Found anonymous default rule");
                        }
                    }
                }
                return m_DefaultRules;
            }
        }

        /// <summary>
        /// Gets the associated <see cref="IRuleProducer"/> instance of null if none.
        /// </summary>
        public virtual IRuleProducer RuleProducer
        {
            get
            {
                // Created on first use with this context as its owner, so rules it produces
                // propagate their values back into this instance.
                if (m_RuleProducer == null)
                {
                    m_RuleProducer = new RuleProducer(this);
                }
                return m_RuleProducer;
            }
        }

        /// <summary>
        /// Gets delegates to receive notifications about values found by the parser.
        /// </summary>
        public event KeyValueEventHandler<string, string> TextFound;

        /// <summary>
        /// Records one reported value under its key. Empty values are dropped before anything else
        /// happens. Subscribers of TextFound receive the value before the character replacement
        /// below, so what they see can differ from what is stored in Matches.
        /// </summary>
        public void OnTextFoundCallback(object sender, KeyValueEventArgs<string, string> args)
        {
            if (String.IsNullOrEmpty(args.Value))
            {
                return;
            }

            // default propagation
            if (TextFound != null)
            {
                TextFound(this, args);
            }

            // "xml your block" - remove characters not supported by the XML 1.0 specification
            string pattern = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\u10000-\u10FFFF]";
            // Each character matched by the pattern is replaced by a single space. The string
            // length stays the same, and an event-args object is built only when something
            // actually needs replacing.
            if (Regex.IsMatch(args.Value, pattern))
            {
                args = new KeyValueEventArgs<string, string>(args.Key, Regex.Replace(args.Value, pattern, " "));
            }

            // handle duplicate entries
            if (Matches.ContainsKey(args.Key))
            {
                // Lookup order is the exact key, then the "*" wildcard, and otherwise DoNothing,
                // which keeps the first stored value.
                IfDuplicateFoundBehavior behavior = IfDuplicateFoundBehavior.DoNothing;
                if (DuplicateBehaviors.ContainsKey(args.Key))
                {
                    behavior = DuplicateBehaviors[args.Key];
                }
                else if (DuplicateBehaviors.ContainsKey("*"))
                {
                    behavior = DuplicateBehaviors["*"];
                }

                switch (behavior)
                {
                    case IfDuplicateFoundBehavior.AppendWithNewLine:
                    case IfDuplicateFoundBehavior.PrependWithNewLine:
                        // The delimiter is chosen per key, then from "*", and otherwise stays a
                        // newline. For example, with existing "a", new "b" and no join entry,
                        // Append stores "a\nb" and Prepend stores "b\na".
                        string delimiter = "\n";

                        if (JoinBehaviors.ContainsKey(args.Key))
                        {
                            delimiter = JoinBehaviors[args.Key];
                        }
                        else if (JoinBehaviors.ContainsKey("*"))
                        {
                            delimiter = JoinBehaviors["*"];
                        }

                        if (IfDuplicateFoundBehavior.AppendWithNewLine == behavior)
                        {
                            this.Matches[args.Key] = String.Format("{0}{2}{1}", Matches[args.Key], args.Value, delimiter);
                        }
                        else if (IfDuplicateFoundBehavior.PrependWithNewLine == behavior)
                        {
                            this.Matches[args.Key] = String.Format("{1}{2}{0}", Matches[args.Key], args.Value, delimiter);
                        }
                        break;

                    case IfDuplicateFoundBehavior.DoNothing:
                        break;

                    case IfDuplicateFoundBehavior.Overwrite:
                        this.Matches[args.Key] = args.Value;
                        break;

                    case IfDuplicateFoundBehavior.Throw:
                        throw new XmlConfigException(String.Format("Cannot resolve ambiguity between '{0}' and '{1}' for '{2}'",
                            args.Value, Matches[args.Key], args.Key));

                    // accumulate for numbers (integer or currency style)
                    case IfDuplicateFoundBehavior.Accumulate:
                        {
                            // The patterns are not anchored, so they only test whether such a
                            // number occurs somewhere in the stored value, and the Parse call then
                            // needs the whole string to be a number. For example, existing "10"
                            // fails the decimal pattern, is read with int.Parse as 10, and a new
                            // "5.5" stores "15.5". On the next duplicate "15.5" matches the
                            // decimal pattern.
                            string existing = Matches[args.Key];

                            if (Regex.Match(existing, @"-?[0-9]*\.[0-9]{1,2}", RegexOptions.Singleline).Length != 0)
                            {
                                decimal e = decimal.Parse(existing, CultureInfo.InvariantCulture);
                                decimal c;
                                // Currency style accepts forms such as thousands separators or
                                // parentheses for negatives. If the new value cannot be parsed,
                                // the break leaves the stored value unchanged.
                                if (!decimal.TryParse(args.Value, NumberStyles.Currency, CultureInfo.InvariantCulture, out c))
                                {
                                    break;
                                }
                                e += c;
                                this.Matches[args.Key] = e.ToString(CultureInfo.InvariantCulture);
                            }
                            else if (Regex.Match(existing, @"-?[0-9]+", RegexOptions.Singleline).Length != 0)
                            {
                                decimal e = int.Parse(existing, CultureInfo.InvariantCulture);
                                decimal c;
                                if (!decimal.TryParse(args.Value, NumberStyles.Currency, CultureInfo.InvariantCulture, out c))
                                {
                                    break;
                                }
                                e += c;
                                this.Matches[args.Key] = e.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                throw new NotImplementedException(String.Format("Unknown number format to accumulate: '{0}'", existing));
                            }
                        }
                        break;

                    case IfDuplicateFoundBehavior.MultiplyNumbers:
                        {
                            // The stored value is read as a decimal in either case and multiplied
                            // by the new one. For example, stored "2" with new "3" gives "6", and
                            // a new value that cannot be parsed leaves the stored value as it was.
                            string existing = Matches[args.Key];
                            if (Regex.Match(existing, @"-?[0-9]*\.[0-9]{2}", RegexOptions.Singleline).Length != 0 ||
                                Regex.Match(existing, @"-?[0-9]+", RegexOptions.Singleline).Length != 0)
                            {
                                decimal e = decimal.Parse(existing, CultureInfo.InvariantCulture);
                                decimal c;
                                if (!decimal.TryParse(args.Value, NumberStyles.Currency, CultureInfo.InvariantCulture, out c))
                                {
                                    break;
                                }
                                e *= c;
                                this.Matches[args.Key] = e.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                throw new NotImplementedException(String.Format("Unknown number format to multiply: '{0}'", existing));
                            }
                        }
                        break;
                    default:
                        // Any enum value not handled above stops processing with a configuration
                        // error that names the behavior.
                        throw new XmlConfigException(String.Format("Unsupported behavior option: '{0}'", Enum.GetName(typeof(IfDuplicateFoundBehavior), behavior)));
                }
            }
            else
            {
                // The first value seen for a key is stored as is. The duplicate branch above only
                // runs on later reports for the same key.
                Matches.Add(args.Key, args.Value);
            }

        }

        /// <summary>
        /// Gets a <see cref="IDictionary"/> of matched keyvalues.
        /// </summary>
        public Dictionary<string, string> Matches
        {
            get
            {
                if (m_Matches == null)
                {
                    m_Matches = new Dictionary<string, string>();
                }
                return m_Matches;
            }
        }

        /// <summary>
        /// Gets the toplevel rules.
        /// </summary>
        public List<IRule> TopRules
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a <see cref="IDictionary&lt;out string, out IRule&gt;"/> with all the rules 
        /// found in this context with names.
        /// </summary>
        public Dictionary<string, IRule> NamedRules
        {
            get
            {
                // Rebuilt on every access by walking the top-level and default rules together with
                // all their chained rules. Two rules with the same name, or one named rule
                // reachable from two roots, make Add throw.
                Dictionary<string, IRule> namedRules = new Dictionary<string, IRule>();
                List<IRule> rules = new List<IRule>();
                List<IRule> all = new List<IRule>();
                all.AddRange(TopRules);
                all.AddRange(DefaultRules.Values);
                all.ForEach(delegate(IRule entry)
                {
                    rules.AddRange(SearchFor(delegate(IRule rule)
                    {
                        return !String.IsNullOrEmpty(rule.Name);
                    }, entry));
                });
                rules.ForEach(delegate(IRule rule)
                {
                    namedRules.Add(rule.Name, rule);
                });
                return namedRules;
            }
        }

        /// <summary>
        /// Gets a list of strings representing the keys to which this context can
        /// store values.
        /// </summary>
        public IList<string> Insertables
        {
            get
            {
                // Only the top-level rules are consulted, in list order, keeping the first
                // occurrence of each key. The list is recomputed and returned read-only on every
                // call.
                List<String> insertables = new List<string>();
                foreach (IRule rule in this)
                {
                    foreach (string insertable in rule.Insertables)
                    {
                        if (!insertables.Contains(insertable))
                        {
                            insertables.Add(insertable);
                        }
                    }
                }
                return insertables.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets a list of strings representing the keys to which this context expects
        /// but have not been stored.
        /// </summary>
        public IList<string> MissingInsertables
        {
            get
            {
                // Compares the insertable keys with the keys already stored in Matches. An empty
                // result means every key a top-level rule can fill has received a value.
                List<string> missing = new List<string>();
                foreach (string insertable in Insertables)
                {
                    if (!this.Matches.ContainsKey(insertable))
                    {
                        missing.Add(insertable);
                    }
                }
                return missing.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets/Sets the scope, list of strings matching elements defined in the RuleSet
        /// </summary>
        public List<string> CurrentScope
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the enumerator of children.
        /// </summary>
        /// <returns>The enumerator of children</returns>
        public IEnumerator<IRule> GetEnumerator()
        {
            // Enumerates TopRules directly, so adding or removing rules while a caller is
            // iterating causes the enumerator to throw.
            return TopRules.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Searches for entries.
        /// </summary>
        /// <param name="condition">The search condition</param>
        /// <param name="entry">The entry</param>
        /// <returns>An enumerable if matching entries</returns>
        public IList<IRule> SearchFor(Predicate<IRule> condition, IRule entry)
        {
            // Walks depth-first, visiting each rule before its chained rules. For example, A
            // chaining B and C, with B chaining D, yields A, B, D, C when all four satisfy the
            // condition.
            List<IRule> returnValue = new List<IRule>();
            if (condition(entry))
            {
                returnValue.Add(entry);
            }
            foreach (IRule rule in entry.ChainedRules)
            {
                returnValue.AddRange(SearchFor(condition, rule));
            }
            return returnValue;
        }

        /// <summary>
        /// Propagates a value to the associated delegate up the caller chain. This is typically used by
        /// rules which has received input, transformed it or grouped into description objects in which
        /// other ruleset might have been interested in enclosing as well.
        /// </summary>
        /// <param name="current">The <see cref="IRule"/> calling this method</param>
        /// <param name="input">The input</param>
        /// <returns>The resulting text</returns>
        public ITextProvider Propagate(IRule current, string input)
        {
            return Propagate(current, new FreeText(input));
        }

        /// <summary>
        /// Propagates a value to the associated delegate up the caller chain. This is typically used by
        /// rules which has received input, transformed it or grouped into description objects in which
        /// other ruleset might have been interested in enclosing as well.
        /// </summary>
        /// <param name="current">The <see cref="IRule"/> calling this method</param>
        /// <param name="input">The input</param>
        /// <returns>The resulting text</returns>
        public ITextProvider Propagate(IRule current, ITextProvider input)
        {
            ITextProvider resultingText;

            // The value is recorded only when the calling rule has an InsertAs key. MatchRule
            // passes itself as input, so its current Match is also reported through MatchFound.
            if (!String.IsNullOrEmpty(current.InsertAs))
            {
                OnTextFoundCallback(current,
                    new KeyValueEventArgs<string, string>(current.InsertAs, input.Text));
                IMatchGroupProvider match = input as IMatchGroupProvider;
                if (match != null)
                {
                    OnMatchFound(current.InsertAs, match.Match);
                }
            }
            resultingText = input;

            // An empty result ends the walk here, so the chained rules of that rule do not run.
            if (!String.IsNullOrEmpty(resultingText.Text))
            {
                // enumerate each chained action pair
                foreach (IRule rule in current.ChainedRules)
                {
                    // check if current scopes allows this executions
                    bool isAcceptable = false;
                    // The scope is checked for each chained rule with the same test CreateFromXml
                    // uses for top-level rules.
                    if (CurrentScope != null)
                    {
                        foreach (string scope in CurrentScope)
                        {
                            if (rule.Insertables.Contains(scope))
                            {
                                isAcceptable = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        isAcceptable = true;
                    }

                    // accept and execute rule
                    if (isAcceptable)
                    {
                        // Chained rules run in list order, and each receives the text chosen by
                        // the previous step according to the strategy below.
                        ITextProvider result = rule.DoAction(resultingText);

                        switch (Strategy)
                        {
                            case ParserStrategy.Normalizer:
                                // check if this chain ends in a replace type - we have some special rules here

                                List<IRule> flatten = new List<IRule>(TreeIterator<IRule>.Flatten(rule));
                                // The result is carried forward only when this chained rule or any
                                // rule under it is exactly of type ReplaceRule; subclasses do not
                                // count. Otherwise the next chained rule receives the same text as
                                // before.
                                if (flatten.Exists(delegate(IRule r) { return r.GetType() == typeof(ReplaceRule); }))
                                {
                                    resultingText = result;
                                }
                                else
                                {
                                    // ignore - dont chain result
                                }
                                break;
                            case ParserStrategy.Parser:
                            case ParserStrategy.Validator:
                                // For these strategies each chained rule's result becomes the
                                // input of the next one, so the chain acts as a pipeline and the
                                // last result is returned. For any other strategy value the result
                                // is discarded.
                                resultingText = result;
                                break;
                        }
                    }
                }
            }
            return resultingText;
        }

        /// <summary>
        /// Gets delegates to receive notification about expressions found by the parser.
        /// </summary>
        public event KeyValueEventHandler<string, Match> MatchFound;

        /// <summary>
        /// Raises MatchFound with the insert key and the regex match, giving subscribers the group
        /// positions as well as the text.
        /// </summary>
        public void OnMatchFound(string name, Match match)
        {
            if (MatchFound != null)
            {
                MatchFound(this, new KeyValueEventArgs<string, Match>(name, match));
            }
        }

        /// <summary>
        /// Gets the raw document associated with this parse.
        /// </summary>
        public ITextProvider Document
        {
            get;
            set;
        }

        /// <summary>
        /// The factory holds this context, so every transformer, parser, normalizer and validator
        /// it creates works on the same rules and Matches.
        /// </summary>
        public IDocumentProcessorFactory Factory
        {
            get;
            private set;
        }

        public virtual bool IsEmpty
        {
            get
            {
                // True until the first non-empty value has been stored, because
                // OnTextFoundCallback is the only code here that adds to Matches.
                return Matches.Keys.Count == 0;
            }
        }

        #endregion
    }
}
