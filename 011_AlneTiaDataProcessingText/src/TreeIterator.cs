/*
 * Flattens a tree whose nodes enumerate their children as IEnumerable<TItem>, such as a RuleBase
 * and its chained rules.
 */
using System.Collections.Generic;

namespace AlneTia.Data.Processing.Text
{
    public class TreeIterator<TItem>
    {
        public static IEnumerable<TItem> Flatten(TItem item)
        {
            if (item is IEnumerable<TItem>)
            {
                foreach (TItem i in (IEnumerable<TItem>)item)
                {
                    foreach (TItem j in Flatten(i))
                    {
                        yield return j;
                    }
                }
            }
            // Post-order: child subtrees come first, e.g. A with child B holding C yields C, B, A.
            yield return item;
        }
    }
}
