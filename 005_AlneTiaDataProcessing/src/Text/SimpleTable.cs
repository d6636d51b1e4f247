/*
 * Table of rows keyed by column name, plus formatting options for text output. Rows enter through
 * AddRow, which checks every key against the column names and lets AddingRow handlers replace the
 * row. It then drops rows without keys and raises AddedRow. RemoveAt raises RemovingRow before
 * removing. Columns are fixed at construction, and callers see columns, names and rows only
 * through read-only wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    public class SimpleTableFormatterOptions
    {
        private bool includeHeader;
        private string divider;
        private string lineBreaks;

        public SimpleTableFormatterOptions(bool includeHeader, string divider)
        {
            this.divider = divider;
            this.includeHeader = includeHeader;
            // Line breaks default to "\n" and can be changed only through the property.
            this.lineBreaks = "\n";
        }

        public static SimpleTableFormatterOptions Default
        {
            get
            {
                // No header and a two-space divider.
                return new SimpleTableFormatterOptions(false, "  ");
            }
        }

        public bool IncludeHeader
        {
            get
            {
                return this.includeHeader;
            }
            set
            {
                this.includeHeader = value;
            }
        }

        public string Divider
        {
            get
            {
                return this.divider;
            }
            set
            {
                this.divider = value;
            }
        }

        public string LineBreaks
        {
            get
            {
                return this.lineBreaks;
            }
            set
            {
                this.lineBreaks = value;
            }
        }
    }

    public class SimpleTable<T> : ISimpleTable<T>
    {
        private readonly List<SimpleColumn> m_Columns;
        public List<string> m_ColumnNames;

        protected readonly List<SimpleRow<T>> InternalRows = new List<SimpleRow<T>>();

        /// <summary>
        /// At least one column is required. The list is copied, so later changes to the argument do
        /// not affect the table.
        /// </summary>
        public SimpleTable(IList<SimpleColumn> columns)
        {
            if (null == columns)
            {
                throw new ArgumentNullException("columns");
            }

            if (0 == columns.Count)
            {
                throw new ArgumentException("Invalid number of columns", "columns");
            }

            this.m_Columns = new List<SimpleColumn>(columns);

        }

        public IEnumerator<SimpleRow<T>> GetEnumerator()
        {
            return Rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public IList<SimpleColumn> Columns
        {
            get
            {
                return m_Columns.AsReadOnly();
            }
        }

        public IList<string> ColumnNames
        {
            get
            {
                // Built once on first use and then cached. Columns cannot change after
                // construction, so the cache stays in step with them.
                if (null == m_ColumnNames)
                {
                    m_ColumnNames = new List<string>();
                    foreach (SimpleColumn column in this.Columns)
                    {
                        m_ColumnNames.Add(column.Name);
                    }
                }
                return m_ColumnNames.AsReadOnly();
            }
        }

        public IList<SimpleRow<T>> Rows
        {
            get
            {
                return this.InternalRows.AsReadOnly();
            }
        }

        #region AddRow

        protected void InternalAddRow(SimpleRow<T> row)
        {
            row = this.OnAddingRow(row);
            // A row whose key set is empty after the AddingRow handlers is dropped without error,
            // and no AddedRow is raised.
            if (0 != row.Keys.Count)
            {
                this.InternalRows.Add(row);

                if (null != this.AddedRow)
                {
                    this.AddedRow(this, new SimpleEventArgs<SimpleRow<T>>(row));
                }
            }
        }

        protected SimpleRow<T> OnAddingRow(SimpleRow<T> row)
        {
            // Validation runs on the row as passed in, before any AddingRow handler replaces it.
            foreach (string key in row.Keys)
            {
                if (!this.ColumnNames.Contains(key))
                {
                    throw new ArgumentException(string.Format("Invalid column: '{0}'", key), "row");
                }
            }

            if (null == this.AddingRow)
            {
                return row;
            }
            else
            {
                SimpleMutableEventArgs<SimpleRow<T>> args = new SimpleMutableEventArgs<SimpleRow<T>>(row);
                this.AddingRow(this, args);
                // Handlers may replace the row through the args' Value, and that value is what
                // gets added.
                return args.Value;
            }
        }

        public virtual void AddRow(SimpleRow<T> row)
        {
            this.InternalAddRow(row);
        }

        public event EventHandler<SimpleMutableEventArgs<SimpleRow<T>>> AddingRow;

        public event SimpleEventHandler<SimpleRow<T>> AddedRow;

        /// <summary>
        /// Values are mapped to columns by position, e.g. columns Name and Age with AddRow("a",
        /// "b") give Name=a and Age=b. The row goes through the virtual AddRow, so overrides apply.
        /// </summary>
        public void AddRow(params T[] values)
        {
            if (this.Columns.Count != values.Length)
            {
                throw new ArgumentException("Invalid number of values.", "values");
            }

            SimpleRow<T> row = new SimpleRow<T>();
            for (int i = 0; i < this.ColumnNames.Count; ++i)
            {
                row.Add(this.ColumnNames[i], values[i]);
            }

            this.AddRow(row);
        }
        #endregion

        public override string ToString()
        {
            SimpleTableFormatter<T> formatter = new SimpleTableFormatter<T>(this);
            return formatter.Format();
        }

        public event SimpleEventHandler<SimpleRow<T>> RemovingRow;

        public SimpleRow<T> RemoveAt(int index)
        {
            // An out-of-range index throws here, before RemovingRow is raised.
            SimpleRow<T> row = InternalRows[index];

            if (null != RemovingRow)
            {
                RemovingRow(this, new SimpleEventArgs<SimpleRow<T>>(row));
            }

            // Handlers see the row while it is still in the table.
            InternalRows.RemoveAt(index);
            return row;
        }
    }
}
