using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace AlneTia.Controls
{
	/// <summary>
	/// A filter entry of the legend: icon and text; selected entries restrict the list to the rows
	/// matching GetFilterExpression (entries of the same group are joined by OR, groups by AND).
	/// </summary>
	public abstract class DataListQuickFilter
	{
		internal const string ResetFilterBaseKey = "Reset";
		internal const string StatusFilterBaseKey = "Status_";
		internal const string ExpressionFilterBaseKey = "Expression_";

		public string Text;
		public Image Icon;
		public byte GroupNumber;
		internal bool isSelected = false;
		internal Rectangle Rectangle;
		internal DataListLegend Legend;

		protected DataListQuickFilter(Image icon, string text, byte groupNumber)
		{
			this.Icon = icon;
			this.Text = text;
			this.GroupNumber = groupNumber;
		}

		public bool IsSelected
		{
			get { return this.isSelected; }
			set { this.isSelected = value; }
		}

		public virtual int AbsoluteRecordCount { get { return 0; } internal set { } }

		public virtual int FilteredRecordCount { get { return 0; } internal set { } }

		internal abstract string GetKey();

		public abstract string GetFilterExpression();

		public override string ToString()
		{
			return this.Text;
		}
	}

	/// <summary>
	/// A quick filter that counts the rows it matches in the table and in the filtered view.
	/// </summary>
	public abstract class DataListCountableQuickFilter : DataListQuickFilter
	{
		private int absoluteRecordCount = 0;
		private int filteredRecordCount = 0;

		protected DataListCountableQuickFilter(Image icon, string text, byte groupNumber) : base(icon, text, groupNumber)
		{
		}

		public override int AbsoluteRecordCount
		{
			get { return this.absoluteRecordCount; }
			internal set { this.absoluteRecordCount = value; }
		}

		public override int FilteredRecordCount
		{
			get { return this.filteredRecordCount; }
			internal set { this.filteredRecordCount = value; }
		}

		internal abstract void UpdateAbsoluteRecordCount(DataRow row);

		internal abstract void UpdateFilteredRecordCount(DataRowView row);

		internal abstract void UpdateRecordCount(DataRow row, Dictionary<string, object> oldValues, DataAction action, bool rowIsInDataView, bool rowWasInDataView);

		public override string ToString()
		{
			return this.Text + " (" + this.filteredRecordCount.ToString() + "/" + this.absoluteRecordCount.ToString() + ")";
		}
	}

	/// <summary>
	/// The legend's quick filters; adding one attaches it to the legend.
	/// </summary>
	public class DataListQuickFilterList : List<DataListQuickFilter>
	{
		private DataListLegend legend;

		public DataListQuickFilterList(DataListLegend legend)
		{
			this.legend = legend;
		}

		public new void Add(DataListQuickFilter quickFilter)
		{
			quickFilter.Legend = this.legend;
			base.Add(quickFilter);
		}

		public new void Insert(int index, DataListQuickFilter quickFilter)
		{
			quickFilter.Legend = this.legend;
			base.Insert(index, quickFilter);
		}
	}
}
