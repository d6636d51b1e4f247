/*
 * Finds runs of lines in the Garvidor document that start at a line whose control field matches
 * the 'begin' pattern and end at a later line whose control field matches the 'end' pattern, and
 * propagates the text of each run. DoAction walks every line of every page with an active flag and
 * collects lines in Accumulator. On each end match it raises the private BlockFound event, whose
 * handler joins the collected texts and calls Context.Propagate. Several blocks can be propagated
 * in one pass, but DoAction itself returns FreeText.Empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Processing.Text;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Import.Garvidor
{
	/// <summary>Matches everything between two block markers</summary>
	internal class MatchBetweenRule : AudaRuleBase
	{
		/// <summary>Initializes a new instance of the MatchBetweenRule class</summary>
		public MatchBetweenRule(XmlNode node, AudaParserContext context)
			: base(node, context)
        {
            // Both attributes are used as regular expressions; an empty value for either throws
            // XmlException.
            m_Begin = node.Attributes["begin"].Value;
            if (string.IsNullOrEmpty(m_Begin)) throw new XmlException("Empty begin block name");
            m_End = node.Attributes["end"].Value;
            if (string.IsNullOrEmpty(m_End)) throw new XmlException("Empty end block name");

            // Both constructors subscribe this handler, so BlockFound has a listener when DoAction
            // raises it.
            BlockFound += new EventHandler(MatchBetweenRule_BlockFound);
        }

        /// <summary>Initializes a new instance of the MatchBetweenRule class</summary>
        protected MatchBetweenRule()
        {
            BlockFound += new EventHandler(MatchBetweenRule_BlockFound);
        }

        #region ICloneable members

        /// <summary>Clones this object</summary>
        public override object Clone()
        {
            MatchBetweenRule clone = base.Clone() as MatchBetweenRule;
            clone.m_Begin = m_Begin;
            clone.m_End = m_End;
            return clone;
        }
        
        #endregion

        #region Event handling

        /// <summary>
        /// Every collected line, begin and end lines included, contributes its text and "\n"; the
        /// value Propagate returns is not used.
        /// </summary>
        private void MatchBetweenRule_BlockFound(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (AudaLineBase line in Accumulator)
            {
                sb.AppendFormat("{0}\n", line.Text);
            }
            Context.Propagate(this, sb.ToString());
        }

        #endregion

		#region Implementation

        #region Properties

        private string Begin
        {
            get { return m_Begin; }
        }

        private string End
        {
            get { return m_End; }
        }

        private Regex BeginMatcher
        {
            get
            {
                // A new Regex is built on every read, and the pattern is unanchored, so "A1" also
                // matches a control of "XA12".
                return new Regex(Begin);
            }
        }

        private Regex EndMatcher
        {
            get
            {
                return new Regex(End);
            }
        }

        private event EventHandler BlockFound;

        #endregion

		/// <summary>Executes the rule on the given text and returns the 
		/// update document as a result</summary>
		public override ITextProvider DoAction(ITextProvider input)
        {
            // The flag carries over from one page to the next, so a block may start on one page
            // and end on a later one.
            bool active = false;

            foreach (AudaPage page in Context.AudaDocument.Pages)
            {
                foreach (AudaLineBase line in page.Lines)
                {
                    if (!active)
                    {
                        Match match = BeginMatcher.Match(line.Control);

                        // A zero-length match counts as no match, so a pattern that can match
                        // empty text, such as "x*", opens a block only on a control where it
                        // matches at least one character.
                        if (0 != match.Length)
                        {
                            active = true;
                            Accumulator.Clear();
                            Accumulator.Add(line);
                        }
                    }
                    else
                    {
                        Accumulator.Add(line);

                        // The begin line is never tested against End, so controls "AB", "X", "B2"
                        // with begin "A" and end "B" give one block of three lines; a block still
                        // open when the lines run out is not propagated.
                        Match match = EndMatcher.Match(line.Control);

                        // Once a block is found, active is reset, so the next begin marker is
                        // sought again.
                        if (0 != match.Length)
                        {
                            BlockFound(this, new EventArgs());
                            active = false;
                        }
                    }
                }
            }
			return Processing.Text.FreeText.Empty;
		}
		#endregion

        public override string ToString()
        {
            return string.Format("Match between '{0}' and '{1}'", Begin, End);
        }

        private string m_Begin;
        private string m_End;
        private readonly List<AudaLineBase> Accumulator = new List<AudaLineBase>();
    }
}
