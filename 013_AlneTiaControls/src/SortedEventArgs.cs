/*
 * Event data holding one sort direction, set once by the constructor and exposed read-only
 * afterwards.
 */
using System;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	public class SortedEventArgs : System.EventArgs
	{
		private SortDirection sortDirection;

		public SortDirection SortDirection
		{
			get{ return this.sortDirection; }
		}

		public SortedEventArgs(SortDirection sortDirection)
		{
			this.sortDirection = sortDirection;
		}
	}
}
