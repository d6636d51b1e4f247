/*
 * Defines conditions evaluated against a DataRow. Each Matches call casts its argument to DataRow,
 * reads the column named by FieldName, and compares that cell's ToString text with CompareValue,
 * optionally ignoring case. RowCondition, RowFieldCondition and RowFieldCompareCondition only
 * carry the constructor arguments and the field name. The four concrete classes test whole-text
 * equality, its inverse, and equality or inequality of the leading CompareCharCount characters.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace AlneTia.Controls.Conditions
{
	/// <summary>
	/// Repräsentiert die Basis für Bedingungen, die auf DataRows (die value-Parameter müssen in dem Fall ein DataRow sein) arbeiten
	/// </summary>
	public abstract class RowCondition : ConditionBase
	{
		public RowCondition(object value, bool ignoreCase) : base(value, ignoreCase)
		{
		}
	}

	/// <summary>
	/// Repräsentiert die Basis für Bedingungen, die spalteninterne Bedingungen bilden
	/// </summary>
	public abstract class RowFieldCondition : RowCondition
	{
		/// <summary>
		/// The column is looked up by name on every Matches call and is not checked at
		/// construction, so a wrong name only fails once a row is tested.
		/// </summary>
		private string fieldName;
		/// <summary>
		/// Der Name des Feldes, das verglichen werden soll
		/// </summary>
		[Description("Der Name des Feldes, das verglichen werden soll")]
		public string FieldName
		{
			set { fieldName = value; }
			get { return fieldName; }
		}

		public RowFieldCondition(string fieldName, object value, bool ignoreCase)
			: base(value, ignoreCase)
		{
			this.fieldName = fieldName;
		}
	}

	/// <summary>
	/// Repräsentiert die Basis für Bedingungen, die auf Rowfields bestehende Vergleiche evaluieren
	/// </summary>
	public abstract class RowFieldCompareCondition : RowFieldCondition
	{
		public RowFieldCompareCondition(string fieldName, object value, bool ignoreCase)
			: base(fieldName, value, ignoreCase)
		{
		}
	}

	/// <summary>
	/// Prüft auf einfache Gleichheit
	/// </summary>
	public class RowFieldEqualsCondition : RowFieldCompareCondition
	{
		public RowFieldEqualsCondition(string fieldName, object value, bool ignoreCase) : base(fieldName, value, ignoreCase)
		{
		}

		/// <summary>
		/// Throws ArgumentException both when the argument is not a DataRow (null included, since
		/// the as cast then yields null) and when the column cannot be read; neither case ever
		/// returns false.
		/// </summary>
		public override bool Matches(object compareRow)
		{
			DataRow row = compareRow as DataRow;
			if(row != null)
			{
				object rowValue = null;
				try
				{
					// Any exception from the lookup, such as a missing column, is rethrown as
					// ArgumentException that names the field and keeps the original as its inner
					// exception.
					rowValue = row[FieldName];
				}
				catch(Exception ex)
				{
					throw new ArgumentException("Cannot read the value of field '" 
						+ FieldName + "': " + ex.Message, ex);
				}
				string test1;
				string test2;
				// A database null arrives as DBNull.Value, whose text is empty, so it matches a
				// null or empty CompareValue. Other cells use ToString, which makes numbers and
				// dates depend on the current culture.
				test1 = compareValue != null ? compareValue.ToString() : string.Empty;
				test2 = rowValue != null ? rowValue.ToString() : string.Empty;
				
				// Example: CompareValue "open", ignoreCase true and cell "OPEN" make
				// string.Compare return 0, so the row matches.
				return string.Compare(test1, test2, ignoreCase) == 0;
			}
			else
			{
				throw new ArgumentException("The argument compareRow is not a DataRow");
			}
		}
	}

	/// <summary>
	/// Returns the exact negation of RowFieldEqualsCondition for every row whose field can be read.
	/// </summary>
	public class RowFieldUnEqualsCondition : RowFieldCompareCondition
	{
		public RowFieldUnEqualsCondition(string fieldName, object value, bool ignoreCase) : base(fieldName, value, ignoreCase)
		{
		}

		public override bool Matches(object compareRow)
		{
			DataRow row = compareRow as DataRow;
			if (row != null)
			{
				object rowValue = null;
				try
				{
					rowValue = row[FieldName];
				}
				catch (Exception ex)
				{
					throw new ArgumentException("Cannot read the value of field '"
						+ FieldName + "': " + ex.Message, ex);
				}
				string test1;
				string test2;
				test1 = compareValue != null ? compareValue.ToString() : string.Empty;
				test2 = rowValue != null ? rowValue.ToString() : string.Empty;

				return string.Compare(test1, test2, ignoreCase) != 0;
			}
			else
			{
				throw new ArgumentException("The argument compareRow is not a DataRow");
			}
		}
	}


	/// <summary>
	/// Compares only the leading CompareCharCount characters of the cell and of CompareValue; a
	/// text shorter than the count is used whole.
	/// </summary>
	public class RowFieldLeftEqualsCondition : RowFieldCompareCondition
	{
		private int compareCharCount;
		/// <summary>
		/// Gibt die Anzahl der Zeichen an, mit denen links verglichen wird
		/// </summary>
		[Description("Gibt die Anzahl der Zeichen an, mit denen links verglichen wird")]
		public int CompareCharCount
		{
			set { compareCharCount = value; }
			get { return compareCharCount; }
		}

		public RowFieldLeftEqualsCondition(string fieldName, object value, int compareCharCount, bool ignoreCase)
			: base(fieldName, value, ignoreCase)
		{
			this.compareCharCount = compareCharCount;
		}

		public override bool Matches(object compareRow)
		{
			DataRow row = compareRow as DataRow;
			if (row != null)
			{
				object rowValue = null;
				try
				{
					rowValue = row[FieldName];
				}
				catch (Exception ex)
				{
					throw new ArgumentException("Cannot read the value of field '"
						+ FieldName + "': " + ex.Message, ex);
				}
				string test1;
				string test2;
				// Example: CompareValue "M-", count 2 and cell "M-AB 123" give "M-" on both sides,
				// so the row matches. A count of zero makes every row match, and a negative count
				// makes Substring throw.
				test1 = compareValue != null ? compareValue.ToString().Substring(0, Math.Min(compareCharCount, compareValue.ToString().Length)) : string.Empty;
				test2 = rowValue != null ? rowValue.ToString().Substring(0, Math.Min(compareCharCount, rowValue.ToString().Length)) : string.Empty;

				return string.Compare(test1, test2, ignoreCase) == 0;
			}
			else
			{
				throw new ArgumentException("The argument compareRow is not a DataRow");
			}
		}

	}

	/// <summary>
	/// Performs the same read and truncation as RowFieldLeftEqualsCondition, with the result
	/// inverted.
	/// </summary>
	public class RowFieldLeftUnequalsCondition : RowFieldCompareCondition
	{
		private int compareCharCount;
		/// <summary>
		/// Gibt die Anzahl der Zeichen an, mit denen links verglichen wird
		/// </summary>
		[Description("Gibt die Anzahl der Zeichen an, mit denen links verglichen wird")]
		public int CompareCharCount
		{
			set { compareCharCount = value; }
			get { return compareCharCount; }
		}

		public RowFieldLeftUnequalsCondition(string fieldName, object value, int compareCharCount, bool ignoreCase)
			: base(fieldName, value, ignoreCase)
		{
			this.compareCharCount = compareCharCount;
		}

		public override bool Matches(object compareRow)
		{
			DataRow row = compareRow as DataRow;
			if (row != null)
			{
				object rowValue = null;
				try
				{
					rowValue = row[FieldName];
				}
				catch (Exception ex)
				{
					throw new ArgumentException("Cannot read the value of field '"
						+ FieldName + "': " + ex.Message, ex);
				}
				string test1;
				string test2;
				test1 = compareValue != null ? compareValue.ToString().Substring(0, Math.Min(compareCharCount, compareValue.ToString().Length)) : string.Empty;
				test2 = rowValue != null ? rowValue.ToString().Substring(0, Math.Min(compareCharCount, rowValue.ToString().Length)) : string.Empty;

				return string.Compare(test1, test2, ignoreCase) != 0;
			}
			else
			{
				throw new ArgumentException("The argument compareRow is not a DataRow");
			}
		}
	}

	
}
