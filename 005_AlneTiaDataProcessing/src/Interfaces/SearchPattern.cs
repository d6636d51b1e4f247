/*
 * Holds a search string with its MatchingStrategy and case flag. The public constructor rejects a
 * null or empty pattern. The protected constructor and setters let derived classes assign values
 * without that check.
 */
using System;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    [DebuggerDisplay("{Value}")]
    public class SearchPattern : ISearchPattern
    {
        protected SearchPattern()
        {
        }

        public SearchPattern(string pattern, MatchingStrategy strategy, bool ignoreCase)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                throw new ArgumentNullException("pattern");
            }

            Value = pattern;
            Strategy = strategy;
            IgnoreCase = ignoreCase;
        }

        public string Value
        {
            get;
            protected set;
        }

        public MatchingStrategy Strategy
        {
            get;
            protected set;
        }

        public bool IgnoreCase
        {
            get;
            protected set;
        }
    }
}
