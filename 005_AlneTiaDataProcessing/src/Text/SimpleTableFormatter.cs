/*
 * Renders an ISimpleTable as fixed-width text lines, optionally with a header line followed by a
 * dashed rule. Each column's width is the longest text of its cells, and of its name when headers
 * are shown. Widths are computed on first use and then cached for the life of the formatter.
 * GetFormat turns each width and alignment into a composite format string, with the options'
 * divider placed before every column except the first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    public class SimpleTableFormatter<T>
    {
        public readonly SimpleTableFormatterOptions Options;
        public readonly ISimpleTable<T> Table;

        /// <summary>
        /// Chains to the single-argument constructor, which sets Default; that value is then
        /// replaced by the given options.
        /// </summary>
        public SimpleTableFormatter(ISimpleTable<T> table, SimpleTableFormatterOptions options)
            : this(table)
        {
            Options = options;
        }

        public SimpleTableFormatter(ISimpleTable<T> table)
        {
            Table = table;
            Options = SimpleTableFormatterOptions.Default;
        }

        /// <summary>
        /// Computes every column's width once, on first access to ColumnWidth, so rows added to the
        /// table after the first Format call do not widen the columns.
        /// </summary>
        internal class SimpleTableColWidthCache
        {
            private readonly ISimpleTable<T> Table;
            private readonly Boolean IncludeHeader;
            
            public SimpleTableColWidthCache(ISimpleTable<T> table, Boolean includeHeader)
            {
                this.Table = table;
                this.IncludeHeader = includeHeader;
            }

            Dictionary<string, int> m_ColumnWidth;
            public Dictionary<string, int> ColumnWidth
            {
                get
                {
                    if (null == m_ColumnWidth)
                    {
                        m_ColumnWidth = new Dictionary<string, int>();
                        foreach (string cName in Table.ColumnNames)
                        {
                            m_ColumnWidth.Add(cName, GetColumnWidth(cName));
                        }
                    }
                    return m_ColumnWidth;
                }
            }

            private int GetColumnWidth(string name)
            {
                int width = 0;
                foreach (Dictionary<string, T> row in Table.Rows)
                {
                    if (row.ContainsKey(name))
                    {
                        // Width counts the ToString text of each cell that exists in the row; rows
                        // without the column add nothing.
                        width = Math.Max(width, row[name].ToString().Length);
                    }
                }
                // A header name widens a column only when the column has some content. A column
                // whose cells are all missing or empty stays at 0 and is left out of the output.
                if (IncludeHeader && 0 < width)
                {
                    width = Math.Max(width, name.Length);
                }
                return width;
            }
        }

        SimpleTableColWidthCache m_Cache;
        private SimpleTableColWidthCache Cache
        {
            get
            {
                if (null == m_Cache)
                {
                    // Options.IncludeHeader is read when the cache is first built.
                    m_Cache = new SimpleTableColWidthCache(Table, Options.IncludeHeader);
                }
                return m_Cache;
            }
        }

        public string Format()
        {
            StringBuilder all = new StringBuilder();
            if (Options.IncludeHeader)
            {
                StringBuilder line = new StringBuilder();
                foreach (SimpleColumn col in Table.Columns)
                {
                    int w = Cache.ColumnWidth[col.Name];
                    // Columns with width 0 are skipped in both the header and the rows. If the
                    // first column is skipped, the next one still gets the divider prefix, because
                    // GetFormat identifies the first column by name.
                    if (0 < w)
                    {
                        line.AppendFormat(GetFormat(col), col.Name);
                    }
                }
                all.AppendFormat("{0}{1}", line, Options.LineBreaks);
                // The rule is as long as the header line built above, dividers included.
                all.AppendFormat("{0}{1}", new string('-', line.Length), Options.LineBreaks);
            }
            foreach (Dictionary<string, T> row in this.Table.Rows)
            {
                // Line breaks go between rows rather than after each one, so the text has no
                // trailing break unless there is a header and no rows.
                if (0 != all.Length)
                {
                    all.Append(Options.LineBreaks);
                }
                StringBuilder line = new StringBuilder();
                foreach (SimpleColumn col in this.Table.Columns)
                {
                    int w = Cache.ColumnWidth[col.Name];
                    if (0 < w)
                    {
                        String format = this.GetFormat(col);
                        // A row missing a column gets an empty cell padded to the column's width,
                        // so later columns stay aligned.
                        line.AppendFormat(format, row.ContainsKey(col.Name) ? row[col.Name].ToString() : String.Empty);
                    }
                }
                all.Append(line.ToString());
            }
            return all.ToString();
        }

        private string GetFormat(SimpleColumn column)
        {
            bool first = column.Name.Equals(Table.ColumnNames[0]);

            // A table with one column gets no padding and no divider at all.
            if (1 == Table.Columns.Count)
            {
                return "{0}";
            }

            string prefix = !first ? Options.Divider : String.Empty;
            switch (column.Alignment)
            {
                case SimpleColumnAlignment.Left:
                    // In composite formatting, {0,w} pads on the left and {0,-w} pads on the
                    // right. With width 5 and "ab", Left gives "ab   " and Right gives "   ab".
                    return String.Format("{0}{{0, -{1}}}", prefix, Cache.ColumnWidth[column.Name]);
                case SimpleColumnAlignment.Right:
                    // Example: with divider " | " and width 4, a right-aligned column gets " | {0,
                    // 4}", which renders "ab" as " |   ab".
                    return String.Format("{0}{{0, {1}}}", prefix, Cache.ColumnWidth[column.Name]);
                default:
                    throw new NotImplementedException(String.Format("The alignment '{0}' is not supported yet.", Enum.GetName(typeof(SimpleColumnAlignment), column.Alignment)));
            }
        }
    }
}
