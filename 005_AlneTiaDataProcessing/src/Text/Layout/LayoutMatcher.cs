/*
 * Finds runs of consecutive layout items whose text satisfies a search pattern, one item per
 * space-separated token except for the single-regex and whole-phrase strategies. Match turns the
 * pattern into a list of string predicates, either regexes or edit-distance checks, and passes
 * them to the predicate overload of InternalMatch. That overload walks the flattened layout in
 * order and yields each completed run. A combined strategy is split into its single flags, each
 * flag is matched in turn, and the results are merged with repeated single-item hits removed. The
 * Matches list is per-instance state shared by every enumeration on the matcher, and the
 * MatchFound handler attached in the constructor clears it after each completed run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using static AlneTia.Data.Processing.Common.Utils;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text.Layout
{
    public class LayoutMatcher<T>
        where T : ITextProvider
    {
        private readonly CultureInfo Culture;
        private readonly ILayout<T> Layout;
        /// <summary>
        /// Items accepted so far for the current run; its Count is the index of the predicate the
        /// next item must pass.
        /// </summary>
        private readonly List<ILayoutItem<T>> Matches;

        public LayoutMatcher(ILayout<T> layout, CultureInfo culture)
        {
            if (null == layout)
            {
                throw new ArgumentNullException("layout");
            }

            if (null == culture)
            {
                throw new ArgumentNullException("culture");
            }

            this.Layout = layout;
            this.Culture = culture;

            this.Matches = new List<ILayoutItem<T>>();
            // Subscribed first, so it runs before any outside handler. It empties the run after
            // each full match, which keeps the next predicate lookup in InternalMatch inside the
            // list.
            this.MatchFound += delegate(object s, SimpleEventArgs<IList<ILayoutItem<T>>> e)
                { 
                    this.Matches.Clear();
                };
        }

        /// <summary>
        /// Uses the invariant culture for lowercasing and regex construction.
        /// </summary>
        public LayoutMatcher(ILayout<T> layout)
            : this(layout, CultureInfo.InvariantCulture)
        {
        }

        public IEnumerable<IList<ILayoutItem<T>>> Match(ISearchPattern pattern)
        {
            // Splits on single spaces and removes empty entries, so "a  b" gives two parts.
            List<string> parts = new List<string>(pattern.Value.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries));

            // Non-zero only when more than one flag bit is set, e.g. 0b0110 & 0b0101 = 0b0100; a
            // single flag gives zero and falls through to the switch.
            if (0 != (pattern.Strategy & (pattern.Strategy - 1)))
            {
                List<IList<ILayoutItem<T>>> matches = new List<IList<ILayoutItem<T>>>();

                foreach (MatchingStrategy strategy in Enum.GetValues(typeof(MatchingStrategy)))
                {
                    // Keeps only enum values whose bits are all present in the requested
                    // combination.
                    if (strategy != (pattern.Strategy & strategy))
                    {
                        continue;
                    }

                    // Skips the token-per-item strategies for one-token patterns, since the
                    // single-item strategies already cover that case.
                    if ((strategy == MatchingStrategy.Words || strategy == MatchingStrategy.Patterns)
                        && parts.Count <= 1)
                    {
                        continue;
                    }

                    ISearchPattern subPattern = new SearchPattern(pattern.Value, strategy, pattern.IgnoreCase);

                    // Results are collected eagerly here, unlike the single-strategy path, which
                    // returns lazy sequences.
                    foreach (IList<ILayoutItem<T>> match in Match(subPattern))
                    {
                        // Multi-item runs are kept as they are. A single-item hit is added only if
                        // no earlier single-item hit has an equal first item, so an item found by
                        // two strategies is reported once.
                        if (1 != match.Count)
                        {
                            matches.Add(match);
                        }
                        else
                        {
                            bool existing = false;
                            foreach (IList<ILayoutItem<T>> other in matches)
                            {
                                if (1 == other.Count
                                    && other[0].Equals(match[0]))
                                {
                                    existing = true;
                                    break;
                                }
                            }
                            if (!existing)
                            {
                                matches.Add(match);
                            }
                        }
                    }
                }

                return matches.AsReadOnly();
            }

            switch (pattern.Strategy)
            {
                // Pattern: the whole value is one raw regex, tested against single items.
                case MatchingStrategy.Pattern:  return this.InternalMatch(pattern.Value, pattern.IgnoreCase);

                // Word: the whole phrase must be one item. Tokens are escaped and joined by " +",
                // e.g. "net  total" becomes ^net +total$, which matches "net   total" but not "net
                // total x".
                case MatchingStrategy.Word:
                    List<string> subParts = new List<string>(pattern.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                    string subPart = string.Join(" +", subParts.ConvertAll<string>( 
                        delegate(string token)
                        {
                            return Regex.Escape(token);
                        }).ToArray());
                    return this.InternalMatch(string.Format("^{0}$", subPart),
                        pattern.IgnoreCase);

                // Patterns: each token is a raw regex tested against its own item in a consecutive
                // run.
                case MatchingStrategy.Patterns: return this.InternalMatch(parts, pattern.IgnoreCase);

                // Words: each token must equal an item's whole text, e.g. "net total" needs two
                // adjacent items "net" and "total".
                case MatchingStrategy.Words: 
                    return this.InternalMatch(
                        parts.ConvertAll<string>(delegate(string part) { return string.Format("^{0}$", Regex.Escape(part)); }),
                        pattern.IgnoreCase);

                // Each token is anchored at the start, and all but the last are also anchored at
                // the end, so the last token acts as a prefix. E.g. "net to" gives ^net$ then ^to,
                // matching "net" followed by "total".
                case MatchingStrategy.TypingFriendly:
                    return this.InternalMatch(
                        parts.ConvertAll<string>(delegate(string part) { return string.Format("^{0}{1}",
                            Regex.Escape(part),
                            ((parts.Count - 1) == parts.IndexOf(part) ? string.Empty : "$")); }),
                        pattern.IgnoreCase);
                
                case MatchingStrategy.Fuzzy1:   return this.MatchLevenshtein(parts, pattern.IgnoreCase, 1);
                case MatchingStrategy.Fuzzy2:   return this.MatchLevenshtein(parts, pattern.IgnoreCase, 2);
                
                default:                        throw new NotImplementedException(string.Format("Not implemented strategy: '{0}'.", pattern.Strategy));
            }
        }

        /// <summary>
        /// Builds one predicate per word that accepts a sample within the given edit distance; with
        /// ignoreCase, both sides are lowercased using the matcher's culture. E.g. distance 1
        /// accepts "totl" for "total".
        /// </summary>
        private IEnumerable<IList<ILayoutItem<T>>> MatchLevenshtein(List<string> words, bool ignoreCase, int distance)
        {
            if (ignoreCase)
            {
                return this.InternalMatch(words.ConvertAll<Predicate<string>>(
                    ( string word ) =>
                    {   
                        return delegate(string sample)
                        {
                            return Common.Utils.Text.LevenshteinDistance(sample.ToLower(this.Culture), word.ToLower(this.Culture)) <= distance; 
                        };
                    }));
            }

            return this.InternalMatch(words.ConvertAll<Predicate<string>>(
                ( string word ) =>
                {   
                    return delegate(string sample)
                    {
                        return Common.Utils.Text.LevenshteinDistance(sample, word) <= distance; 
                    };
                }));
        }

        /// <summary>
        /// Lazy iterator: clearing and scanning start only when the result is enumerated. Each
        /// yielded list is a copy, so later changes to Matches do not affect it. An empty predicate
        /// list yields nothing.
        /// </summary>
        private IEnumerable<IList<ILayoutItem<T>>> InternalMatch(List<Predicate<string>> evaluators)
        {
            this.Matches.Clear();

            if (0 == evaluators.Count)
            {
                yield break;
            }

            foreach (ILayoutItem<T> item in this.Layout.Flatten())
            {
                // Tests the item against the predicate at the run's current position.
                if (evaluators[this.Matches.Count](item.Contents.Text))
                {
                    this.Matches.Add(item);
                    if (evaluators.Count == this.Matches.Count)
                    {
                        List<ILayoutItem<T>> items = new List<ILayoutItem<T>>(this.Matches);

                        if (null != this.MatchFound)
                        {
                            // Raised before the run is yielded; the constructor's handler clears
                            // Matches at this point.
                            this.MatchFound(this, new SimpleEventArgs<IList<ILayoutItem<T>>>(items.AsReadOnly()));
                        }

                        yield return items.AsReadOnly();
                    }
                }
                else
                {
                    // A failing item drops the partial run and is retried as a new first item.
                    bool wasPartial = 0 != this.Matches.Count;
                    this.Matches.Clear();
                    // With no partial run, the item was already tested against the first
                    // predicate, so a retry is only needed after a run was dropped.
                    if (wasPartial && evaluators[0](item.Contents.Text))
                    {
                        this.Matches.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Each pattern becomes a Regex built inside the CultureSwitcher scope. ConvertAll runs
        /// eagerly, so every regex exists before the scope ends, even though the returned sequence
        /// is lazy.
        /// </summary>
        private IEnumerable<IList<ILayoutItem<T>>> InternalMatch(List<string> patterns, bool ignoreCase)
        {
            RegexOptions options = ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;

            using( new CultureSwitcher(this.Culture) )
            {
                return this.InternalMatch(
                    patterns.ConvertAll<Regex>(
                        delegate(string pattern)
                        {
                            return new Regex(pattern, options);
                            }
                        ).ConvertAll<Predicate<string>>(
                        delegate(Regex regex)
                        {
                            return delegate(string sample)
                            {
                                // A zero-length match counts as a failure, so a pattern such as a*
                                // tested against "xyz" does not accept the item.
                                return regex.Match(sample).Length != 0;
                            };
                        }));
            }
        }

        /// <summary>
        /// Wraps a single regex, so it is tested against one item at a time.
        /// </summary>
        private IEnumerable<IList<ILayoutItem<T>>> InternalMatch(string pattern, bool ignoreCase)
        {
            return this.InternalMatch(new List<string>(new string[] { pattern }), ignoreCase);
        }

        public event SimpleEventHandler<IList<ILayoutItem<T>>> MatchFound;
    }
}
