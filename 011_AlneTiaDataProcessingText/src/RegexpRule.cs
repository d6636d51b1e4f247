using System;
using System.Text.RegularExpressions;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Common;

namespace AlneTia.Data.Processing.Text
{
    /// <summary>
    /// Base rule for all regexp optimized rules.
    /// </summary>
    internal abstract class RegexpRule : RuleBase
    {
        #region Construction

        /// <summary>
        /// Constructs an instance from XML.
        /// </summary>
        /// <param name="node">An XML node to decode</param>
        /// <param name="context">Associated context</param>
        /// <exception cref="XmlConfigException">If node decodes into invalid configuration</exception>
        public RegexpRule(XmlNode node, ParserContext context) : base(node, context)
        {
            // determine pattern
            XmlNode pattern = node.Attributes["pattern"];
            if (pattern == null)
            {
                throw new XmlConfigException("The attribute 'pattern' must be specified.");
            }

            // -1 means no limit on matches.
            Hits = -1;
            // Compiled and Multiline apply only when no options attribute is present; giving
            // options replaces both.
            this.RegexOptions = RegexOptions.Compiled | RegexOptions.Multiline;
            this.Pattern = pattern.Value;
            pattern = node.Attributes["options"];
            if (pattern != null)
            {
                this.RegexOptions = RegexOptions.None;
                // Options are separated by ';' and matched to RegexOptions names case-sensitively;
                // an empty entry, as from a trailing ';', throws.
                string[] options = pattern.Value.Split(new char[] { ';' });
                foreach (string option in options)
                {
                    if (Enum.IsDefined(typeof(RegexOptions), option))
                    {
                        RegexOptions |= (RegexOptions)Enum.Parse(typeof(RegexOptions), option);
                    }
                    else
                    {
                        throw new XmlConfigException(String.Format("Unknown regex option found: '{0}'", option));
                    }
                }
            }

            XmlNode hits = node.Attributes["hits"];
            if (hits != null)
            {
                // Only plain digits are accepted, so signs and spaces are rejected before parsing;
                // "0" then fails the check for positive values below.
                if (Regex.Match(hits.Value, "^[0-9]+$").Length == 0)
                {
                    throw new XmlConfigException(String.Format("Invalid hit count specified: '{0}'", hits.Value));
                }
                this.Hits = Int32.Parse(hits.Value);
                if (this.Hits < 1)
                {
                    throw new XmlConfigException("Hit count is non-positive");
                }
            }
        }

        /// <summary>
        /// Constructs an instance from attached properties
        /// </summary>
        /// <param name="arguments">The attached property arguments to decode from</param>
        /// <param name="context">Associated context</param>
        /// <exception cref="XmlConfigException">If node decodes into invalid configuration</exception>
        public RegexpRule(object[] arguments, ParserContext context) : base(context)
        {
            Hits = -1;
            this.RegexOptions = RegexOptions.Compiled | RegexOptions.Multiline;

            // The first argument is the pattern; its non-string or empty value throws
            // ArgumentException rather than XmlConfigException.
            string expression = arguments[0] as string;
            if (String.IsNullOrEmpty(expression))
            {
                throw new ArgumentException("The first argument must be a valid regex pattern");
            }

            this.Pattern = expression;
        }

        #endregion
        #region Attribute Access

        /// <summary>
        /// Gets <see cref="RegexOptions"/>.
        /// </summary>
        protected RegexOptions RegexOptions
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of hits to find.
        /// </summary>
        protected int Hits
        {
            get;
            private set;
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Restricted empty constructor for copy-ctor
        /// </summary>
        protected RegexpRule()
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the regexp pattern.
        /// </summary>
        protected string Pattern
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the <see cref="Regex"/> associated.
        /// </summary>
        protected Regex Regex
        {
            get
            {
                // Built on first use, so an invalid pattern throws at first use, not at load time.
                if (m_Regex == null)
                {
                    this.m_Regex = new Regex(this.Pattern, RegexOptions);
                }
                return m_Regex;
            }
            set
            {
                this.m_Regex = value;
            }
        }

        #endregion
        #region ICloneable Implementation

        /// <summary>
        /// Creates a copy of this rule.
        /// </summary>
        /// <returns>The copy</returns>
        public override object Clone()
        {
            RegexpRule clone = base.Clone() as RegexpRule;
            clone.Pattern = this.Pattern;
            // The clone shares the Regex instance instead of compiling it again; options come over
            // only through that instance.
            clone.Regex = this.Regex;
            clone.Hits = this.Hits;
            return clone;
        }

        #endregion
        #region Attributes
        private Regex m_Regex;
        #endregion
    }
}
