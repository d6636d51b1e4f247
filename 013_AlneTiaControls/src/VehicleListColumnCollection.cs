/*
 * Holds an AOVehicleList's columns and its legend's record states. Every column Add overload ends
 * in Add(VehicleListColumn). That method rejects a column whose data field already exists, records
 * the column's position, links it to the list and reinitializes the list control. Special columns
 * are located by type, and the first match wins. VehicleRecordStateCollection builds states from
 * an icon and text; Add recalculates the legend's dimensions, while Insert leaves them as they
 * are.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Columns of an AOVehicleList, in display order; Add attaches the column to the list.
	/// </summary>
	public class VehicleListColumnCollection : List<VehicleListColumn>
	{
		private AOVehicleList vehicleList;

		public VehicleListColumnCollection(AOVehicleList vehicleList)
		{
			this.vehicleList = vehicleList;
		}

		public VehicleListColumn PrimaryKeyColumn
		{
			// First column of type Id, or null if there is none.
			get { return this.FindColumnOfType(VehicleListColumnType.Id); }
		}

		public VehicleListColumn StatusColumn
		{
			get { return this.FindColumnOfType(VehicleListColumnType.Status); }
		}

		/// <summary>Spalte, deren Wert der Index der Zeilenfarbe in RowColors ist</summary>
		public VehicleListColumn ColorInfoColumn
		{
			get { return this.FindColumnOfType(VehicleListColumnType.ColorInfo); }
		}

		public VehicleListColumn Add(string heading, VehicleListColumnType type, string dataField, int width, bool fontBold, bool visible)
		{
			return this.Add(heading, type, dataField, width, fontBold, visible, null);
		}

		public VehicleListColumn Add(string heading, VehicleListColumnType type, string dataField, int width, bool fontBold, bool visible, string format)
		{
			// Uses minimum width 10, left alignment and userCanShowAndHide true.
			return this.Add(new VehicleListColumn(heading, type, dataField, width, 10, fontBold, HorizontalAlignment.Left, visible, true, false, format));
		}

		public VehicleListColumn Add(string heading, VehicleListColumnType type, string dataField, int width, int minimumWidth, bool fontBold, bool visible, bool userCanShowAndHide)
		{
			// Same defaults, but with caller-given minimum width and show/hide flag, and no
			// format.
			return this.Add(new VehicleListColumn(heading, type, dataField, width, minimumWidth, fontBold, HorizontalAlignment.Left, visible, userCanShowAndHide, false, null));
		}

		public new VehicleListColumn Add(VehicleListColumn column)
		{
			// Compares data fields with ==, which is case-sensitive, so "Id" and "id" count as
			// different columns.
			if (this.Exists(column.DataField))
			{
				throw new Exceptions.DuplicateColumnException(column.DataField);
			}

			base.Add(column);
			// The position at append time; for example, the third column added gets 2.
			column.index = this.Count - 1;
			column.VehicleList = this.vehicleList;

			// Runs after the column is linked, so each Add reinitializes the control once.
			this.vehicleList.InitializeControl(false);
			return column;
		}

		public bool Exists(string dataField)
		{
			return this.FindColumn(dataField) != null;
		}

		public VehicleListColumn FindColumn(string dataField)
		{
			return this.Find(delegate(VehicleListColumn c) { return c.DataField == dataField; });
		}

		private VehicleListColumn FindColumnOfType(VehicleListColumnType type)
		{
			// Searches in list order.
			return this.Find(delegate(VehicleListColumn c) { return c.Type == type; });
		}
	}

	/// <summary>
	/// A record state shown in the legend of an AOVehicleList: rows whose status column holds the
	/// state's value (its position, after the reset entry) are drawn with its icon, and selecting
	/// it filters the list to them.
	/// </summary>
	public class VehicleRecordState
	{
		public string Text;
		public Image Icon;
		public bool IsStatusForAllItems = false;
		public int AbsoluteRecordCount = 0;
		public int FilteredRecordCount = 0;
		internal bool isSelected = false;
		internal System.Drawing.Rectangle Rectangle;

		public VehicleRecordState(Image icon, string text)
		{
			this.Icon = icon;
			this.Text = text;
		}

		public bool IsSelected
		{
			get { return this.isSelected; }
			set { this.isSelected = value; }
		}

		public override string ToString()
		{
			// For example, "Open (3/10)": 3 rows in the filtered view out of 10 in total.
			return this.Text + " (" + this.FilteredRecordCount.ToString() + "/" + this.AbsoluteRecordCount.ToString() + ")";
		}
	}

	/// <summary>
	/// The record states of a VehicleLegend.
	/// </summary>
	public class VehicleRecordStateCollection : List<VehicleRecordState>
	{
		private VehicleLegend legend;

		public VehicleRecordStateCollection(VehicleLegend legend)
		{
			this.legend = legend;
		}

		public VehicleRecordState Add(Image icon, string text)
		{
			VehicleRecordState recordState = new VehicleRecordState(icon, text);
			base.Add(recordState);
			this.legend.CalculateDimensions(true);
			return recordState;
		}

		public VehicleRecordState Insert(int index, Image icon, string text)
		{
			VehicleRecordState recordState = new VehicleRecordState(icon, text);
			// List.Insert accepts index 0 to Count and throws ArgumentOutOfRangeException outside
			// that range.
			base.Insert(index, recordState);
			return recordState;
		}
	}
}
