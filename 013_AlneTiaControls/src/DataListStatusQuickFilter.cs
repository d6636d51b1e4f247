/*
 * Filters rows whose status column equals a fixed integer StatusValue and keeps counts of matching
 * rows. The expression and all counting read the status column named by the list's StatusColumn.
 * Counts are built either by full passes (one UpdateAbsoluteRecordCount or
 * UpdateFilteredRecordCount call per row) or incrementally through UpdateRecordCount for a single
 * added, deleted or changed row, which keeps the absolute count and the in-view count in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Data;

using AlneTia.Controls;
using AlneTia.Common;
using AlneTia.Utils;

namespace AlneTia.Controls
{
    public class DataListStatusQuickFilter : DataListCountableQuickFilter
    {
        public int StatusValue;

        public DataListStatusQuickFilter(Image icon, string text, byte groupNumber, int statusValue) : base(icon, text, groupNumber)
		{
            this.StatusValue = statusValue;
        }
                
        #region GetFilterExpression
        public override string GetFilterExpression()
        {
			// For example, DataField "State" and StatusValue 3 give "State = 3". Without a status
			// column there is no expression, so an exception is thrown.
			if(this.Legend.DataList.Columns.StatusColumn != null)
			{
				return this.Legend.DataList.Columns.StatusColumn.DataField + " = " + this.StatusValue.ToString();
			}
			else
			{
                throw new NullReferenceException("DataList.Columns.StatusColumn is null");
			}
        }
        #endregion

        internal override string GetKey()
        {
            return GetFilterKey(this.StatusValue);
        }
        
        internal override void UpdateAbsoluteRecordCount(DataRow row)
        {
            // The field value must be convertible to int; Convert.ToInt32 throws on values such as
            // DBNull.
            int		rowStatus   = Convert.ToInt32(row[this.Legend.DataList.Columns.StatusColumn.DataField]);
                
            if (rowStatus == this.StatusValue)
            {
                // Only ever increments; the count is not reset here.
                this.AbsoluteRecordCount++;
            }
        }

        internal override void UpdateFilteredRecordCount(DataRowView row)
        {
            int		rowStatus   = Convert.ToInt32(row[this.Legend.DataList.Columns.StatusColumn.DataField]);
                
            if (rowStatus == this.StatusValue)
            {
                this.FilteredRecordCount++;
            }
        }

		internal override void UpdateRecordCount(DataRow row, Dictionary < string, object > oldValues, DataAction action, bool rowIsInDataView, bool rowWasInDataView)
		{
			// The current value decides the match for Add and Delete; for Change, the old value
			// comes from oldValues.
			int		newStatus   = Convert.ToInt32(row[this.Legend.DataList.Columns.StatusColumn.DataField]);
            bool    newMatch    = (newStatus == this.StatusValue);

			switch(action)
			{
				// An added matching row always counts in the absolute total, and in the filtered
				// total only when it is visible in the data view.
				case DataAction.Add:
					if (newMatch)
					{
						this.AbsoluteRecordCount++;
						if (rowIsInDataView)
						{
							this.FilteredRecordCount++;
						}
					}
					break;

				// Mirrors Add, using the row's current view membership.
				case DataAction.Delete:
					if (newMatch)
					{
						this.AbsoluteRecordCount--;
						if (rowIsInDataView)
						{
							this.FilteredRecordCount--;
						}
					}
					break;

				case DataAction.Change:
                    // oldValues must contain the status field under its DataField name. For
                    // example, with StatusValue 3, a visible row changing from 3 to 5 lowers both
                    // counts by one.
                    int  oldStatus   = Convert.ToInt32(oldValues[this.Legend.DataList.Columns.StatusColumn.DataField]);
                    bool oldMatch    = (oldStatus == this.StatusValue);
                    
                    // A change that keeps the match state leaves the absolute count alone; the
                    // filtered count follows the row entering or leaving the data view.
                    if (oldMatch && !newMatch)
                    {
                        this.AbsoluteRecordCount--;
                        if (rowWasInDataView)
						{
							this.FilteredRecordCount--;
						}
					}
                    else if (!oldMatch && newMatch)
                    {
                        this.AbsoluteRecordCount++;
                        if (rowIsInDataView)
						{
							this.FilteredRecordCount++;
						}
                    }
                    else if (oldMatch && newMatch && rowWasInDataView != rowIsInDataView)
                    {
                        if (rowIsInDataView)
						{
							this.FilteredRecordCount++;
						}
						else
						{
							this.FilteredRecordCount--;
						}
                    }
					// Other actions leave both counts unchanged.
					break;
			}
		}

        internal static string GetFilterKey (int statusValue)
        {
            // For example, StatusValue 3 gives the base key followed by "3", so each status value
            // has its own key.
            return StatusFilterBaseKey + statusValue;
        }
    }

}
