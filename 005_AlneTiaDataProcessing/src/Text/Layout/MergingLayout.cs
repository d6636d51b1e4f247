/*
 * Layout that tries to fold each newly added item into an existing one instead of storing it
 * separately. Add skips duplicates, then asks the manipulator how the new item relates to each
 * stored item. Depending on the answer it merges the two, keeps one of them, or moves on to the
 * next item. A merged item is re-added through the ItemMerged handler, so it can merge with
 * further neighbours, and removed items have their contents disposed when they are IDisposable.
 */
using System;
using System.Drawing;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text.Layout
{
    public class MergingLayout<T> : Layout<T>, IMergingLayout<T> 
        where T : class
    {
        public MergingLayout(SizeF tolerance, YAxisOrder order, float mergingTolerance)
            : base(tolerance, order)
        {
            this.MergingTolerance = mergingTolerance;
            this.Manipulator = new LayoutItemManipulator<T>(this);

            // Re-adding runs the merged result through the duplicate check and another merge pass.
            this.ItemMerged += delegate(object s, SimpleEventArgs<ILayoutItem<T>> e) { this.Add(e.Value); };
            this.ItemRemoved += delegate(object s, SimpleEventArgs<ILayoutItem<T>> e)
                {
                    IDisposable disposable = e.Value.Contents as IDisposable;
                    if (null != disposable)
                    {
                        disposable.Dispose();
                    }
                };
        }

        public MergingLayout(float tolerance, YAxisOrder order, float mergingTolerance)
            : this(new SizeF(tolerance, tolerance), order, mergingTolerance)
        {
        }

        public float MergingTolerance
        {
            get;
            private set;
        }

        private readonly LayoutItemManipulator<T> Manipulator;

        public event SimpleEventHandler<ILayoutItem<T>> ItemMerged;

        /// <summary>
        /// Returns true when the item has been handled (merged, replaced or dropped) and false when
        /// the pair is unrelated, which lets Add try the next element.
        /// </summary>
        private bool TryMerge(ILayoutItem<T> existing, ILayoutItem<T> item)
        {
            MutualRelationship relationship = this.Manipulator.GetRelationship(existing, item);

            try
            {
                switch(relationship)
                {
                    // Fall-through
                    case MutualRelationship.HorizontalDirect:
                    case MutualRelationship.Overlapping:
                    {
                        Remove(existing);
                        // The existing item goes first in the merge; HorizontalReversed swaps the
                        // order.
                        this.ItemMerged(this, new SimpleEventArgs<ILayoutItem<T>>(this.Manipulator.Merge(existing, item)));
                        return true;
                    }

                    case MutualRelationship.HorizontalReversed:
                    {
                        Remove(existing);
                        this.ItemMerged(this, new SimpleEventArgs<ILayoutItem<T>>(this.Manipulator.Merge(item, existing)));
                        return true;
                    }

                    // The existing item wins and the new one is discarded.
                    case MutualRelationship.LeftDominates:
                    {
                        return true;
                    }

                    case MutualRelationship.RightDominates:
                    {
                        Remove(existing);
                        InternalAdd(item);
                        return true;
                    }
                }
            }
            catch
            {
                // Ignore merging problems.
                InternalAdd(item);
                // Returning true stops Add from adding the item a second time.
                return true;
            }
            return false;
        }

        public override void Add(ILayoutItem<T> item)
        {
            foreach (ILayoutItem<T> element in this)
            {
                if (item.Equals(element))
                {
                    // Ignore duplicated items.
                    return;
                }
            }

            // The duplicate check above compares the item as passed in, before OnAddingItem can
            // replace it.
            item = OnAddingItem(item);

            if (0 != Items.Count)
            {
                bool merged = false;

                foreach(ILayoutItem<T> element in this)
                {
                    // Breaks at once, because a successful TryMerge has changed the collection
                    // being enumerated.
                    if ((merged = TryMerge(element, item)))
                    {
                        break;
                    }
                }

                if (!merged)
                {
                    InternalAdd(item);
                }
            }
            else
            {
                InternalAdd(item);
            }
        }
    }
}
