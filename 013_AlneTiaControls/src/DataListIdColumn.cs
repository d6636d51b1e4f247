/*
 * Read-only column for identifier values. Its short constructor gives a hidden column the user
 * cannot show, and its ReadOnly cannot be changed.
 */
using System;
using System.Windows.Forms;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Klasse für die Spalten mit unformattierten Texten in der DataGrid
	/// </summary>
	public class DataListIdColumn : DataListTextColumn
	{
		private static Log logger = new Log(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType);

		public DataListIdColumn()
			: base()
		{
		}

		/// <summary>
		/// Defaults: width 50, minimum 10, not bold, left aligned, not visible, not
		/// user-toggleable, not in the user filter, no format.
		/// </summary>
		public DataListIdColumn(string heading, string dataField)
			: this(heading, dataField, 50, 10, false, HorizontalAlignment.Left, false, false, false, null)
		{
		}

		/// <summary>
		/// Passes readOnly true to DataListTextColumn, whose constructor writes the field directly,
		/// so the throwing ReadOnly setter below is never reached during construction.
		/// </summary>
		public DataListIdColumn(string heading, string dataField, int width, int minimumWidth, bool fontBold, HorizontalAlignment align, bool visible, bool userCanShowAndHide, bool includeInUserFilter, string format) 
			: base(heading, dataField, width, minimumWidth, fontBold, align, visible, userCanShowAndHide, includeInUserFilter, format, true)
		{
		}

		#region Properties

		public override DataListRecordItem Clone()
		{
			DataListIdColumn newDataListIdColumn = new DataListIdColumn(Heading, DataField, Width, MinimumWidth, FontBold, Align, Visible, UserCanShowAndHide, IncludeInUserFilter, Format);
			newDataListIdColumn.AutoWidth = AutoWidth;
			foreach (AlneTia.Controls.Conditions.ColorCondition colorCondition in this.ColorConditions)
			{
				newDataListIdColumn.ColorConditions.Add(colorCondition);
			}
			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListIdColumn;
		}

		public override string ToString()
		{
			return Heading;
		}
		#endregion

		#region Properties
		public override bool ReadOnly
		{
			get
			{
				return true;
			}
			set
			{
				// Always throws, so any code that sets ReadOnly across a list's columns must skip
				// this type.
				throw new NotSupportedException("Id columns do not support setting of ReadOnly");
			}
		}
		#endregion
	}
}
