using System.Drawing;

namespace AlneTia.Controls.Conditions
{
	/// <summary>
	/// Repräsentiert die Farben für eine Farbauszeichnugn anhand von DataRow-Objekten
	/// und den auf diesen arbeitenden Bedingungen
	/// </summary>
	public class RowColorCondition : ColorConditionBase
	{
		/// <summary>
		/// Die Bedingung, die erfüllt sein muss, damit die Farben der
		/// Regel genutzt werden
		/// </summary>
		public RowCondition Condition;
				
		/// <summary>
		/// Same colour handling as ColorCondition, but the condition receives whole DataRows and
		/// throws for anything else.
		/// </summary>
		public RowColorCondition(RowCondition condition, Color foreColor, Color backColor, Color alternatingForeColor, Color alternatingBackColor)
			: base(foreColor, backColor, alternatingForeColor, alternatingBackColor)
		{
			this.Condition = condition;
		}
	}
}
