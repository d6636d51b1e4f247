/*
 * Defines value conditions that compare the ToString text of a tested object with the stored
 * CompareValue, optionally ignoring case. Condition and CompareCondition only forward their
 * constructor arguments to ConditionBase. The concrete classes implement Matches as whole-text
 * equality, its negation, and equality or inequality of the first CompareCharCount characters.
 * Each unequals class returns the exact negation of its equals counterpart for every input.
 */
using System;
using System.ComponentModel;

namespace AlneTia.Controls.Conditions
{
	/// <summary>
	/// Repräsentiert die Basis für alle auf Datenobjekten (im Moment nur Strings) arbeitenden Bedingungen
	/// </summary>
	public abstract class Condition : ConditionBase
	{
		public Condition(object value, bool ignoreCase)
			: base(value, ignoreCase)
		{
		}
	}

	/// <summary>
	/// Repräsentiert die Basis für alle Conditions, die direkte Vergleiche darstellen
	/// </summary>
	public abstract class CompareCondition : Condition
	{
		public CompareCondition(object value, bool ignoreCase) : base(value, ignoreCase)
		{
		}

	}

	/// <summary>
	/// Prüft auf einfache Gleichheit
	/// </summary>
	public class EqualsCondition : CompareCondition
	{
		public EqualsCondition(object value, bool ignoreCase) : base(value,ignoreCase)
		{
		}
		/// <summary>
		/// Both sides are compared as ToString text. Two nulls count as equal, and exactly one null
		/// never matches, so here null and an empty string differ.
		/// </summary>
		public override bool Matches(object value)
		{
			if(CompareValue != null && value != null)
			{
				return string.Compare(CompareValue.ToString(), value.ToString(), ignoreCase) == 0;
			}
			else if(compareValue == null && value == null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}

	/// <summary>
	/// Prüft auf "nicht gleich"
	/// </summary>
	public class UnEqualsCondition : CompareCondition
	{
		public UnEqualsCondition(object value, bool ignoreCase) : base(value, ignoreCase)
		{
		}

		public override bool Matches(object value)
		{
			if (CompareValue != null && value != null)
			{
				return string.Compare(CompareValue.ToString(), value.ToString(), ignoreCase) != 0;
			}
			else if (compareValue == null && value == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
	}

	/// <summary>
	/// Matches when the first CompareCharCount characters of both texts agree; a text shorter than
	/// the count is compared in full.
	/// </summary>
	public class LeftEqualsCondition : CompareCondition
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

		public LeftEqualsCondition(object value, int compareCharCount, bool ignoreCase) : base(value, ignoreCase)
		{
			this.compareCharCount = compareCharCount;
			this.ignoreCase = ignoreCase;
		}

		public override bool Matches(object value)
		{
			// Each side is cut to at most compareCharCount characters, and null becomes empty, so
			// unlike EqualsCondition a null value matches an empty CompareValue. A count of zero
			// makes every pair match, and a negative count makes Substring throw.
			string cmpStr = CompareValue != null ? CompareValue.ToString().Substring(0, Math.Min(compareCharCount, CompareValue.ToString().Length)) : string.Empty;
			string valueStr = value != null ? value.ToString().Substring(0, Math.Min(compareCharCount, value.ToString().Length)) : string.Empty;

			// Example: CompareValue "ABCDEF", count 3, value "abcxyz", ignoreCase true gives "ABC"
			// against "abc", which compare equal. The value "AB" would not match, because "AB"
			// differs from "ABC".
			return string.Compare(cmpStr, valueStr, ignoreCase) == 0;
		}

	}

	public class LeftUnequalsCondition : CompareCondition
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

		public LeftUnequalsCondition(object value, int compareCharCount, bool ignoreCase)
			: base(value, ignoreCase)
		{
			this.compareCharCount = compareCharCount;
		}

		/// <summary>
		/// Uses the same truncation as LeftEqualsCondition but inverts the result.
		/// </summary>
		public override bool Matches(object value)
		{
			string cmpStr = CompareValue != null ? CompareValue.ToString().Substring(0, Math.Min(compareCharCount, CompareValue.ToString().Length)) : string.Empty;
			string valueStr = value != null ? value.ToString().Substring(0, Math.Min(compareCharCount, value.ToString().Length)) : string.Empty;

			return string.Compare(cmpStr, valueStr, ignoreCase) != 0;
		}
	}
}
