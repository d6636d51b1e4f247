using System.ComponentModel;

namespace AlneTia.Controls.Conditions
{
	/// <summary>
	/// Basistyp für aktuell alle Arten von Bedingungen. 
	/// Wird normalerweise mehr als Interface genutzt, da in der Implementierung 
	/// hier nicht viel passiert. 
	/// </summary>
	public abstract class ConditionBase
	{

		/// <summary>
		/// The subclasses shown compare this through ToString, so 5 and "5" count as equal.
		/// </summary>
		protected object compareValue;
		/// <summary>
		/// Der Vergleichswert der Bedingung
		/// </summary>
		[Description("Der Vergleichswert der Bedingung")]
		public object CompareValue
		{
			set { compareValue = value; }
			get { return compareValue; }
		}

		/// <summary>
		/// Passed on as the ignoreCase argument of string.Compare; true makes the comparisons
		/// case-insensitive.
		/// </summary>
		protected bool ignoreCase = false;
		/// <summary>
		/// Gibt an, ob der Vergleich sase-sensitiv erfolgen soll
		/// </summary>
		[Description("Gibt an, ob der Vergleich sase-sensitiv erfolgen soll")]
		public bool IgnoreCase
		{
			set { ignoreCase = value; }
			get { return ignoreCase; }
		}

		public ConditionBase(object value, bool ignoreCase)
		{
			compareValue = value;
			this.ignoreCase = ignoreCase;
		}

		/// <summary>
		/// Prüft, ob der Übergebene Wert auf die Bedingungen matcht
		/// </summary>
		/// <param name="value">Der zu prüfende Wert</param>
		/// <returns>true, wenn der Wert matcht, ansonsten false</returns>
		public abstract bool Matches(object value);
	}
}
