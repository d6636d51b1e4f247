/*
 * A table that can merge each newly added row into the current last row. Derived classes decide
 * when two rows belong together (DetectOrphan) and how to combine them (Merge). VerticalAlignment
 * decides which of the two rows is treated as the parent when checking.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    public abstract class SimpleMergingTable<T> : SimpleTable<T>
    {
        protected abstract bool DetectOrphan(SimpleRow<T> potentialParent, SimpleRow<T> potentialOrphan);
        protected abstract SimpleRow<T> Merge(SimpleRow<T> existing, SimpleRow<T> orphan);
        public SimpleMergingTable(IList<SimpleColumn> columns)
            : this(columns, CellVerticalAlignment.Top)
        {
        }

        public SimpleMergingTable(IList<SimpleColumn> columns, CellVerticalAlignment alignment)
            : base(columns)
        {
            VerticalAlignment = alignment;
        }

        /// <summary>
        /// Set once in the constructor; it defaults to Top.
        /// </summary>
        public CellVerticalAlignment VerticalAlignment { get; private set; }

        /// <summary>
        /// Throws on an empty table, so AddRow reads it only after checking that rows exist.
        /// </summary>
        protected SimpleRow<T> LastRow
        {
            get
            {
                if (0 == this.Rows.Count)
                {
                    throw new InvalidOperationException("The table has no rows (yet).");
                }
                return this.Rows[this.Rows.Count - 1];
            }
        }

        /// <summary>
        /// Throws if the row is not in this table; otherwise removes it by position and returns
        /// what RemoveAt returns.
        /// </summary>
        public SimpleRow<T> Remove(SimpleRow<T> row)
        {
            int index = Rows.IndexOf(row);
            if (0 > index)
            {
                throw new InvalidOperationException("The row does not belong to this table.");
            }
            return RemoveAt(index);
        }

        /// <summary>
        /// The first row is always added as it is. After that, Top asks whether the new row is an
        /// orphan of the last row, and Bottom asks whether the last row is an orphan of the new
        /// one. In both cases Merge receives the removed last row first and the new row second, and
        /// the result replaces the last row. A merged row is not checked against the row before it,
        /// so each call merges at most once. Any other alignment throws once the table has rows.
        /// </summary>
        public override void AddRow(SimpleRow<T> row)
        {
            if (0 != this.Rows.Count)
            {
                switch (VerticalAlignment)
                {
                    case CellVerticalAlignment.Top:
                        if (DetectOrphan(LastRow, row))
                        {
                            this.InternalAddRow(Merge(Remove(LastRow), row));
                            return;
                        }
                        break;
                    case CellVerticalAlignment.Bottom:
                        if (DetectOrphan(row, LastRow))
                        {
                            this.InternalAddRow(Merge(Remove(LastRow), row));
                            return;
                        }
                        break;
                    default:
                        throw new InvalidOperationException();
                }
            }
            this.InternalAddRow(row);
        }
    }
}
