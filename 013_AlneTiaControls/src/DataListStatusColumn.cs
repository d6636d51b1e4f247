/*
 * Read-only column that keeps the DataListColumn layout settings, fixes ReadOnly at true and
 * clones into a detached copy.
 */
using System;
using System.Windows.Forms;

using AlneTia.Common;
using AlneTia.Data;

namespace AlneTia.Controls
{
	/// <summary>
	/// Klasse für die Datenspalten mit Statusbalken 
	/// </summary>
	public class DataListStatusColumn : DataListColumn
	{
		private static Log logger = new Log(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType);

		public DataListStatusColumn()
			: base()
		{
		}

		/// <summary>
		/// Assigns through the property setters, and Width is set before MinimumWidth, so clamping
		/// uses the default minimum of 10. For example, width 5 with minimum 20 stores 10, and
		/// width -1 turns AutoWidth on and keeps the width at 100.
		/// </summary>
		public DataListStatusColumn(string heading, string dataField, int width, int minimumWidth, HorizontalAlignment align, bool visible, bool userCanShowAndHide)
		{
			this.Heading = heading;
			this.DataField = dataField;
			this.Width = width;
			this.MinimumWidth = minimumWidth;
			this.Align = align;
			this.Visible = visible;
			this.UserCanShowAndHide = userCanShowAndHide;
		}

		#region Properties

		public override bool ReadOnly
		{
			get
			{
				return true;
			}
			set
			{
				// Always throws, so callers must check the column type before setting ReadOnly.
				throw new NotSupportedException("Status columns do not support setting of ReadOnly");
			}
		}
		#endregion

		#region Methods

		public override DataListRecordItem Clone()
		{
			DataListStatusColumn newDataListStatusColumn = new DataListStatusColumn(Heading, DataField, Width, MinimumWidth, Align, Visible, UserCanShowAndHide);
			newDataListStatusColumn.AutoWidth = AutoWidth;
			foreach (AlneTia.Controls.Conditions.ColorCondition colorCondition in this.ColorConditions)
			{
				newDataListStatusColumn.ColorConditions.Add(colorCondition);
			}
			// Kind-Controls werden im Clone nicht gesetzt ...
			
			return newDataListStatusColumn;
		}

		public override string ToString()
		{
			return Heading;
		}
		#endregion
	}
}
