/*
 * Walks a layout from one item to a neighbour in the same row or column. Navigate finds the row
 * (East/West) or column (North/South) that contains the current value and steps one position along
 * it. It then stores the new item as this iterator's value and also returns a new iterator
 * positioned there. At either end of the line it returns null and leaves the value unchanged.
 * Column order follows the layout's YAxisOrder, so North means the previous item in column order.
 * If no matching line holds the value, or the direction is not one of the four handled,
 * NotImplementedException is thrown.
 */
using AlneTia.Data.Processing.Interfaces;
using System;

namespace AlneTia.Data.Processing.Text.Layout
{
	[System.Diagnostics.DebuggerDisplay("{Value.Contents}")]
	sealed class LayoutItemIterator<T> : ILayoutItemIterator<T>
	{
		readonly ILayout<T> Layout;
		
		public LayoutItemIterator(ILayout<T> layout, ILayoutItem<T> item) {
			Layout = layout;
			Value = item;
		}
		
		#region ILayoutItemIterator<T> implementation

		public ILayoutItem<T> Value {
			get;
			private set;
		}
		
		public ILayoutItemIterator<T> Navigate(GeoDirection direction) {
			switch(direction) {
				case GeoDirection.North:
				case GeoDirection.South:
					foreach (LayoutItemList<T> column in Layout.Columns) {
						if (column.Contains(Value)) {
							foreach (ILayoutItem<T> item in column) {
								// Matching uses Equals, so Value may be an equal item rather than
								// the instance stored in the layout.
								if (item.Equals(Value)) {
									int offset = 0;
									
									switch (direction) {
										case GeoDirection.North:
											offset = -1;
											break;
										case GeoDirection.South:
											offset = 1;
											break;
									}
									
									// Example: the first item in a column moving North gives index
									// -1, so null is returned.
									int index = column.IndexOf(item) + offset;
									if (0 <= index && index < column.Count) {
										Value = column[column.IndexOf(item) + offset];
										return new LayoutItemIterator<T>(Layout, Value);
									} else {
										return null;
									}
								}
							}
						}
					}
					break;
				case GeoDirection.East:
				case GeoDirection.West:
					foreach (LayoutItemList<T> row in Layout.Rows) {
						if (row.Contains(Value)) {
							foreach (ILayoutItem<T> item in row) {
								if (item.Equals(Value)) {
									int offset = 0;
									
									switch (direction) {
										case GeoDirection.East:
											offset = 1;
											break;
										case GeoDirection.West:
											offset = -1;
											break;
									}
									
									// Rows are ordered by increasing X, so East steps to the next
									// larger X.
									int index = row.IndexOf(item) + offset;
									if (0 <= index && index < row.Count) {
										Value = row[index];
										return new LayoutItemIterator<T>(Layout, Value);
									} else {
										return null;
									}
								}
							}
						}
					}
					break;
			}
			throw new NotImplementedException();
		}
		
		public ILayoutItem<T> GetNeighbour(GeoDirection direction) {
			throw new Exception("The method or operation is not implemented.");
		}
		#endregion
		
		#region ICloneable implementation
		public object Clone() {
			return new LayoutItemIterator<T>(Layout, Value);
		}
		#endregion
	}
}
