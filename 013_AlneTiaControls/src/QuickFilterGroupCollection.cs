/*
 * Stores quick filter groups looked up by their group number.
 */
using System.Collections.ObjectModel;

namespace AlneTia.Controls
{
    internal class QuickFilterGroupCollection : KeyedCollection<byte,QuickFilterGroup>
    {

        /// <summary>
        /// A group number already present makes Add throw ArgumentException.
        /// </summary>
        protected override byte GetKeyForItem(QuickFilterGroup item)
        {
            return item.GroupNumber;
        }
    }
}
