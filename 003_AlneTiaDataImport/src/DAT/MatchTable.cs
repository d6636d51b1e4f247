/*
 * Runs a table query described by a rule node against the parser context's data document, and
 * passes the formatted result down the text pipeline. The constructor reads the table name,
 * optional column and row filter expressions and formatter options from the node's attributes.
 * DoAction builds a DatQuery from them, copies each option onto the SimpleTableFormatter's Options
 * object by reflection, formats the rows and hands non-empty text to Context.Propagate. A missing
 * table, an empty result or empty formatted text yields FreeText.Empty instead.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static AlneTia.Data.Processing.Common.Utils;
using AlneTia.Data.Processing.Interfaces;
using System.Reflection;
using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Import.DAT
{
	/// <summary>Matches the value of a specified table and perpass it along the text processing 
	/// pipeline</summary>
	internal class MatchTable: DatRuleBase
	{
		#region Constructors

		/// <summary>
		/// 'table' is required and the constructor throws XmlException without it; 'select' and
		/// 'where' stay null when absent, which DoAction later treats as no column or row filter.
		/// </summary>
		public MatchTable(XmlNode node, DatParserContext context): base(node, context)
		{
			XmlNode attribute = node.Attributes["select"];
			if (attribute != null) m_Column = attribute.Value;

			attribute = node.Attributes["where"];
			if (attribute != null) m_Row = attribute.Value;

			attribute = node.Attributes["table"];
			if (attribute != null) m_Table = attribute.Value;
			else throw new XmlException("The attribute 'table' must be specified");

            attribute = node.Attributes["options"];
            if (attribute != null)
            {
                // Options are separated by commas, semicolons or spaces, so
                // "Separator=\t;Header=true" gives two items; a value cannot hold a bare space
                // because the space splits it.
                char[] separators = new char[] {',',';',' '};
                string[] split = attribute.Value.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                foreach (string txt in split)
                {
                    // Only items that split into exactly two parts are kept: "a=" (one part once
                    // empty entries are removed) and "a=b=c" (three parts) are skipped without
                    // error.
                    string[] param = txt.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (2 == param.Length)
                    {
                        // Keys are compared case-sensitively; repeating a key throws, and each
                        // value is unescaped before it is stored.
                        if (!FormatterOptions.ContainsKey(param[0]))
                        {
                            FormatterOptions.Add(param[0], Processing.Common.Utils.Text.Unescape(param[1]));
                        }
                        else throw new XmlException(string.Format("Duplicate formatting parameter found: '{0}'", param[0]));
                    }
                }
            }
        }

		protected MatchTable()
		{}

		#endregion

        #region ICloneable members

        public override object Clone()
        {
            MatchTable clone = base.Clone() as MatchTable;
            clone.m_Column = m_Column;
            clone.m_Row = m_Row;
            clone.m_Table = m_Table;
            // The options are copied into a new dictionary so that changing the clone's options
            // leaves this rule's options untouched.
            clone.m_FormatterOptions = new Dictionary<string, string>(this.FormatterOptions);
            return clone;
        }

        #endregion

        #region Implementation

        #region Properties

        /// <summary>
        /// Created on first read, so an instance with no 'options' attribute still exposes an empty
        /// dictionary.
        /// </summary>
        private Dictionary<string, string> FormatterOptions
        {
            get { if (null == m_FormatterOptions) m_FormatterOptions = new Dictionary<string, string>(); return m_FormatterOptions; }
        }

        private string Table
		{
			get { return m_Table; }
		}

		private string Cols
		{
			get { return m_Column; }
		}

		private string Rows
		{
			get { return m_Row; }
		}

		#endregion

		/// <summary>Executes the rule on the given text and returns the 
		/// update document as a result</summary>
		public override ITextProvider DoAction(ITextProvider input)
		{
			// An unknown table name is not an error; the rule just yields empty text.
			if (Context.DatDocument.Tables.Names.Contains(Table))
			{
				DatTable table = Context.DatDocument.Tables[Table];
                // Null filters mean all columns and all rows of the table.
                DatColumnFilter columnFilter = (Cols != null) ? new DatColumnFilter(table, Cols) : null;
                DatRowFilter rowFilter = (Rows != null) ? new DatRowFilter(Rows) : null;

                DatQuery query = new DatQuery(table, columnFilter, rowFilter);
                DatTable result = query.Execute();

				// A result with no rows or no columns skips the formatter entirely.
				if (0 != result.Rows.Count && 0 != result.Columns.Count)
				{
                    Processing.Text.SimpleTableFormatter<string> tableFormatter = new Processing.Text.SimpleTableFormatter<string>(result);

                    Type optsType = tableFormatter.Options.GetType();
                    foreach (string opt in FormatterOptions.Keys)
                    {
                        // Option keys must match a public property name of the formatter's Options
                        // type exactly; keys with no such property are ignored.
                        PropertyInfo keyInfo = optsType.GetProperty(opt);
                        if (null != keyInfo)
                        {
                            string typeName = keyInfo.PropertyType.FullName;
                            if (typeName == "System.String")
                            {
                                keyInfo.SetValue(tableFormatter.Options, FormatterOptions[opt], null);
                            }
                            else
                            {
                                // Non-string properties need a public Parse(string) method, as int
                                // or bool have; properties of a type without one are skipped
                                // silently.
                                MethodInfo parseMethod = keyInfo.PropertyType.GetMethod("Parse", new Type[] { typeof(string) });
                                if (null != parseMethod)
                                {
                                    // Any failure while creating the instance or parsing, such as
                                    // "abc" for an int property, is rethrown with the option's
                                    // name and value and the original exception as inner
                                    // exception.
                                    try
                                    {
                                        object obj = Activator.CreateInstance(keyInfo.PropertyType);
                                        object parsedValue = parseMethod.Invoke(obj, new object[] { FormatterOptions[opt] });
                                        keyInfo.SetValue(tableFormatter.Options, parsedValue, null);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception(string.Format("Invalid value '{0}' of property '{1}' specified.", FormatterOptions[opt], opt), ex);
                                    }
                                }
                            }
                        }
                    }

                    // Formatted text is propagated only when non-empty; otherwise the rule yields
                    // FreeText.Empty like the other no-data cases.
                    string propagated = tableFormatter.Format();
                        
                    if (!string.IsNullOrEmpty(propagated))
                        return Context.Propagate(this, propagated);
                    else return Processing.Text.FreeText.Empty;
				}
				else return Processing.Text.FreeText.Empty;
			}
			else return Processing.Text.FreeText.Empty;
		}

        /// <summary>
        /// Describes the rule in SQL-like form: with no 'select', table "T" and where "x&gt;1" this
        /// gives "SELECT * FROM T WHERE (x&gt;1)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("SELECT {0} FROM {1}{2}", (!string.IsNullOrEmpty(Cols)?Cols:"*"), Table, (!string.IsNullOrEmpty(Rows) ? string.Format(" WHERE ({0})", Rows) : string.Empty));
        }

		/// <summary>
		/// Raw attribute values; the column and row text is passed unchanged to DatColumnFilter and
		/// DatRowFilter.
		/// </summary>
		private string m_Column;
		private string m_Row;
		private string m_Table;
        private Dictionary<string, string> m_FormatterOptions;
		#endregion
	}
}
