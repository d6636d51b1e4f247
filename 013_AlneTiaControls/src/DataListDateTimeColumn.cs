/*
 * Column for date/time values that inherits in-place editing and lazy edit-control creation from
 * DataListEditableTextColumn; its constructors only forward arguments, and Clone rebuilds an
 * equivalent column that is not attached to any DataList.
 */
using System.Windows.Forms;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Datetimespaltenklasse mit generischen Eigenschaften und Methoden.
	/// </summary>
	public class DataListDateTimeColumn : DataListEditableTextColumn
	{
		public DataListDateTimeColumn()
			: base()
		{
		}

		/// <summary>
		/// Forwards to the next overload with readOnly false, so a column built this way is
		/// editable unless the owning DataList or its edit mode makes it read-only.
		/// </summary>
		public DataListDateTimeColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format)
			: this(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, false)
		{
		}

		public DataListDateTimeColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly)
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly)
		{
		}

		public DataListDateTimeColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly, IAOControl editControl)
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly, editControl)
		{
		}

		#region Methods

		public override DataListRecordItem Clone()
		{
			// Passes the readOnly field rather than the ReadOnly property, which reads true for
			// any column without a DataList. Reading EditControl here may first create a default
			// edit control and attach it to this column's list, and the clone then holds that same
			// control instance.
			DataListDateTimeColumn newDataListDateTimeColumn = new DataListDateTimeColumn(Heading, DataField, Width, MinimumWidth, FontBold, Align, Visible, UserCanShowAndHide, IncludeInUserFilter, Format, this.readOnly, EditControl);
			newDataListDateTimeColumn.AutoWidth = AutoWidth;
			foreach (AlneTia.Controls.Conditions.ColorCondition colorCondition in this.ColorConditions)
			{
				newDataListDateTimeColumn.ColorConditions.Add(colorCondition);
			}
			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListDateTimeColumn;
		}
		#endregion
	}
}
