/*
 * Editable column for unformatted text that forwards all settings to DataListEditableTextColumn.
 * It adds a short constructor with defaults and a Clone that produces a detached copy.
 */
using System.Windows.Forms;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Klasse für die Spalten mit unformattierten Texten in der DataGrid
	/// </summary>
	public class DataListPlainTextColumn : DataListEditableTextColumn
	{
		private static Log logger = new Log(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType);

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DataListPlainTextColumn()
			: base()
		{
		}

		/// <summary>
		/// Defaults: minimum width 10, not bold, left aligned, visible, user-toggleable, included
		/// in the user filter, no format, and editable.
		/// </summary>
		public DataListPlainTextColumn(string heading, string dataField, int width)
			: this(heading, dataField, width, 10, false, HorizontalAlignment.Left, true, true, true, null, false)
		{
		}

		public DataListPlainTextColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly) 
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly)
		{
		}

		public DataListPlainTextColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format, bool readOnly, IAOControl editControl) 
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, readOnly, editControl)
		{
		}

		#region Methods

		public override DataListRecordItem Clone()
		{
			// Copies the readOnly field rather than the ReadOnly property, which depends on the
			// owning list. Reading EditControl may first create and attach a default control, and
			// the clone shares that instance.
			DataListPlainTextColumn newDataListPlainTextColumn = new DataListPlainTextColumn(Heading, DataField, Width, MinimumWidth, FontBold, Align, Visible, UserCanShowAndHide, IncludeInUserFilter, Format, this.readOnly, EditControl);
			newDataListPlainTextColumn.AutoWidth = AutoWidth;
			foreach (AlneTia.Controls.Conditions.ColorCondition colorCondition in this.ColorConditions)
			{
				newDataListPlainTextColumn.ColorConditions.Add(colorCondition);
			}
			// The clone has no DataList, so its ReadOnly reads true and its EditControl getter
			// creates nothing until it is attached to a list.
			newDataListPlainTextColumn.IncludeInUserFilter = IncludeInUserFilter;
			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListPlainTextColumn;
		}
		#endregion
	}
}
