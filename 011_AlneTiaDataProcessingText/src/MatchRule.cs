using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Common;


using System.Xml;

namespace AlneTia.Data.Processing.Text
{
    /// <summary>
    /// A rule that holds a regexp group identified by a unique identifier.
    /// </summary>
    internal class MatchRule : RegexpRule, IMatchGroupProvider
    {
        #region Construction

        /// <summary>
        /// Constructs an instance from XML.
        /// </summary>
        /// <param name="node">An XML node to decode</param>
        /// <param name="context">Associated context</param>
        /// <exception cref="XmlConfigException">If node decodes into invalid configuration</exception>
        public MatchRule(XmlNode node, ParserContext context) : base(node, context)
        {
            
        }

        /// <summary>
        /// Restricted empty constructor for copy-ctor
        /// </summary>
        protected MatchRule()
        {            
        }

        /// <summary>
        /// Constructs an instance from attached properties
        /// </summary>
        /// <param name="arguments">The attached property arguments to decode from</param>
        /// <param name="context">Associated context</param>
        /// <exception cref="XmlConfigException">If node decodes into invalid configuration</exception>
        public MatchRule(object[] arguments, ParserContext context)
            : base(arguments, context)
        {

        }

 

        #endregion
        #region IMatchGroupProvider Implementation

        /// <summary>
        /// Gets the <see cref="Match"/>.
        /// </summary>
        public Match Match
        {
            get;
            private set;
        }

        public string Text
        {
            get
            {
                return Match.Value;
            }
        }

        #endregion
        #region IRule Implementation

        /// <summary>
        /// Executes a rule against the input.
        /// </summary>
        /// <param name="input">The received input</param>
        /// <returns>The associated <see cref="ITextProvider"/></returns>
        public override ITextProvider DoAction(ITextProvider input)
        {
            // An empty or null input text yields FreeText.Empty without running the regex, so
            // Match keeps the value from the previous call.
            if (String.IsNullOrEmpty(input.Text))
            {
                return FreeText.Empty;
            }

            int hits = 0;
            ITextProvider text;
            List<KeyValuePair<Match, string>> translated;

            // In Normalizer mode the input is the fallback result, so a text with no changed
            // matches comes back as it went in; the other strategies start from empty.
            ParserStrategy parserStrategy = Context.Strategy;
            if (parserStrategy == ParserStrategy.Normalizer)
            {
                text = input;
            }
            else
            {
                text = FreeText.Empty;
            }

            // Match is stored on the rule itself because Propagate receives this rule as the text
            // provider and reads Match and Text from it.
            Match = Regex.Match(input.Text);
            translated = new List<KeyValuePair<Match, string>>();
            
            // A zero-length match ends the loop, so a pattern that can match the empty string
            // stops at its first empty match instead of walking on.
            while (Match.Length != 0)
            {
                hits++;

                // Propagate runs with this rule as input, so InsertAs sees Match.Value and chained
                // rules get the current match as their text.
                ITextProvider oper = new FreeText(Context.Propagate(this, this));
                switch (Context.Strategy)
                {
                    case ParserStrategy.Normalizer:
                        // Only matches whose propagated text differs are recorded, so unchanged
                        // matches are left in place when the text is rebuilt.
                        if (!oper.Text.Equals(Match.Value))
                        {
                            translated.Add(new KeyValuePair<Match, string>(Match, oper.Text));
                        }
                        break;
                    case ParserStrategy.Parser:
                    case ParserStrategy.Validator:
                        // For Parser and Validator only the last propagated result is kept;
                        // earlier hits are overwritten.
                        text = oper;
                        break;
                }
                // Hits of -1 means no limit; with Hits = 2 the loop stops after the second match
                // even if more follow.
                if (Hits != -1 && hits >= Hits)
                {
                    break;
                }
                Match = Match.NextMatch();
            }

            // append unmatched parts
            if (translated.Count > 0)
            {
                // accumulate
                StringBuilder normalized = new StringBuilder();
                // index marks the end of the last copied match; matches arrive in ascending order,
                // so gaps are never negative.
                int index = 0;
                foreach (KeyValuePair<Match, string> entry in translated)
                {
                    // Text between the previous match and this one is copied unchanged, e.g.
                    // matches at 5..8 and 12..15 copy characters 8..11.
                    if (entry.Key.Index - index > 0)
                    {
                        normalized.Append(input.Text.Substring(index, entry.Key.Index - index));
                    }
                    normalized.Append(entry.Value);
                    // For a match at Index 12 with Length 4, copying resumes at 16.
                    index = entry.Key.Index + entry.Key.Length;
                }
                // Any text after the last replaced match is appended as it stands.
                if (index < input.Text.Length)
                {
                    normalized.Append(input.Text.Substring(index));
                }
                text = new FreeText(normalized.ToString());
            }
            return text;
        }

        /// <summary>
        /// Gets/Sets a string that specifies how and whether the result should be inserted into the associated 
        /// <see cref="ParserContext"/>.
        /// </summary>        
        public override string InsertAs
        {
            set
            {
                // A value of the form "a:b" is not stored as InsertAs; it adds a ConsumeRule built
                // from both parts as a chained rule.
                if (-1 != value.IndexOf(':'))
                {
                    // RemoveEmptyEntries means ":b" or "a:" gives one part, and then nothing is
                    // added at all.
                    string[] parts = value.Split(new char[]{':'}, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length > 1)
                    {
                        AddChainedRule(new ConsumeRule(this.Context, parts[0], parts[1]));
                    }
                }
                else
                {
                    base.InsertAs = value;
                }
            }
        }
        #endregion
        #region Object Overrides

        /// <summary>
        /// Gets a string representaion of this object
        /// </summary>
        /// <returns>a string representaion of this object</returns>
        public override string ToString()
        {
            // Hits of -1 prints no count, e.g. "Match 'x+'"; with Hits = 3 it prints "Match 'x+ 3
            // times'".
            string hits = Hits != -1 ? String.Format(" {0} times", Hits) : String.Empty;
            return String.Format("Match '{0}{1}'", Regex.ToString(), hits);
        }

        #endregion

    }
}
