using System;
using System.Collections;

namespace AlneTia.Utils.Collections
{
    /// <summary>
    /// Called after an item was inserted into or removed from a CollectionWithEvents.
    /// </summary>
    public delegate void CollectionChange(int index, object value);

    /// <summary>
    /// Called after a CollectionWithEvents was cleared.
    /// </summary>
    public delegate void CollectionClear();

    /// <summary>
    /// Base of typed collections that tell their owner about changes made through List.
    /// Changes made through InnerList raise no event.
    /// </summary>
    public class CollectionWithEvents : CollectionBase
    {
        public event CollectionClear Cleared;
        public event CollectionChange Inserted;
        public event CollectionChange Removed;

        public int IndexOf(object value)
        {
            return this.List.IndexOf(value);
        }

        protected override void OnClearComplete()
        {
            if (this.Cleared != null)
            {
                this.Cleared();
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (this.Inserted != null)
            {
                this.Inserted(index, value);
            }
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (this.Removed != null)
            {
                this.Removed(index, value);
            }
        }
    }
}
