/*
 * Holds the pages of one AOTabControl and wires each added page to it: the page gets a
 * back-reference, the collection subscribes to its SelectableChanged event, and the control
 * re-arranges its pages. When the selected page stops being selectable, the selection moves to a
 * neighbouring index.
 */
using System;
using AlneTia.Utils.Collections;

namespace AlneTia.Controls
{
	public class AOTabPageCollection: CollectionWithEvents
	{
		private AOTabControl tabControl = null;

		public AOTabPageCollection (AOTabControl tabControl)
		{
			this.tabControl = tabControl;
		}

		#region Methoden
		public AOTabPage Add (AOTabPage page)
		{
			if (page == null)
			{
				throw new ArgumentNullException ("page");
			}
			List.Add (page);
			page.SelectableChanged += new EventHandler (page_SelectableChanged);
			page.tabControl = tabControl;
			tabControl.ArrangeTabPages ();
			return page;
		}


		public void AddRange (AOTabPage[] pages)
		{
			foreach (AOTabPage page in pages)
			{
				List.Add (page);
				page.SelectableChanged += new EventHandler (page_SelectableChanged);
				page.tabControl = tabControl;
			}
			tabControl.ArrangeTabPages ();
		}


		public void Remove (AOTabPage page)
		{
			// Unsubscribing with a new delegate works because delegates compare equal by target
			// and method.
			page.SelectableChanged -= new EventHandler (page_SelectableChanged);
			List.Remove (page);
		}


		public void Insert (int index, AOTabPage page)
		{
			List.Insert (index, page);
			page.SelectableChanged += new EventHandler (page_SelectableChanged);
			page.tabControl = tabControl;
			tabControl.ArrangeTabPages ();
		}


		public bool Contains (AOTabPage page)
		{
			return List.Contains (page);
		}


		public AOTabPage this [int index]
		{
			get {return (AOTabPage)List[index];}
		}


		/// <summary>
		/// Returns the first page whose Text matches exactly, with case-sensitive comparison, or
		/// null if none does.
		/// </summary>
		public AOTabPage this [string title]
		{
			get 
			{
				foreach (AOTabPage page in List)
				{
					if (page.Text == title)
					{
						return page;
					}
				}
				return null;
			}
		}


		public int IndexOf (AOTabPage page)
		{
			return List.IndexOf (page);
		}

		#endregion

		#region Eventverarbeitung

		private void page_SelectableChanged(object sender, EventArgs e)
		{
			AOTabPage page = (AOTabPage)sender;
			// Only a change to false on the currently selected page moves the selection; any other
			// change just repaints.
			if (!page.Selectable && tabControl.SelectedIndex > -1 && tabControl.TabPages[tabControl.SelectedIndex] == page)
			{
				// Prefers the previous index, then the next, then no selection: with three pages
				// and index 0 becoming unselectable, the selection moves to 1; with a single page
				// it becomes -1.
				if (tabControl.SelectedIndex > 0)
				{
					tabControl.SelectedIndex--;
				}
				else if (tabControl.SelectedIndex < tabControl.TabPages.Count - 1)
				{
					tabControl.SelectedIndex++;
				}
				else
				{
					tabControl.SelectedIndex = -1;
				}
			}
			else
			{
				tabControl.Invalidate();
			}
		}

		#endregion
	}
}
