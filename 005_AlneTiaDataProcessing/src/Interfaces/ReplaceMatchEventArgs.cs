/*
 * Event data for a regex match tied to a rule. Rule and match are both required, and Replacement
 * starts null and can be set by a handler.
 */
using System;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Processing.Interfaces
{
    public class ReplaceMatchEventArgs: EventArgs
    {
        public readonly IRule Rule;
        public readonly Match Match;

        public ReplaceMatchEventArgs(IRule rule, Match match)
        {
            if (rule == null)
            {
                throw new ArgumentNullException("rule");
            }
            if (match == null)
            {
                throw new ArgumentNullException("match");
            }
            Rule = rule;
            Match = match;
        }

        public string Replacement
        {
            get;
            set;
        }
    }
}
