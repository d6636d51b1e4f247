/*
 * Editable column for numeric values that forwards all settings to DataListEditableTextColumn and
 * adds only a Clone that produces a detached copy.
 */
using System.Windows.Forms;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Zahlenspaltenklasse mit generischen Eigenschaften und Methoden.
	/// </summary>
	public class DataListNumberColumn : DataListEditableTextColumn
	{
		/// <summary>
		/// Zahlenspaltenkonstruktor
		/// </summary>
		public DataListNumberColumn()
			: base()
		{
		}

		/// <summary>
		/// Without an editControl argument, the column relies on the lazily created default
		/// control, which for numeric DataColumn types is an AONumberTextBox.
		/// </summary>
		public DataListNumberColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly)
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly)
		{
		}

		public DataListNumberColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly, IAOControl editControl)
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly, editControl)
		{
		}

		#region Methods

		/// <summary>
		/// Klont die Datalistspalte
		/// </summary>
		public override DataListRecordItem Clone()
		{
			// Uses the readOnly field, not the ReadOnly property. The property would read true on
			// a detached or read-only list and make the clone read-only. Reading EditControl can
			// create and attach a default control first, and the clone receives that same
			// instance.
			DataListNumberColumn newDataListNumberColumn = new DataListNumberColumn(Heading, DataField, Width, MinimumWidth, FontBold, Align, Visible, UserCanShowAndHide, IncludeInUserFilter, Format, this.readOnly, EditControl);
			newDataListNumberColumn.AutoWidth = AutoWidth;
			foreach (AlneTia.Controls.Conditions.ColorCondition colorCondition in this.ColorConditions)
			{
				newDataListNumberColumn.ColorConditions.Add(colorCondition);
			}
			newDataListNumberColumn.IncludeInUserFilter = IncludeInUserFilter;
			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListNumberColumn;
		}

		#endregion
	}
}
