using System;
using System.Collections.Generic;

namespace AlneTia.Controls
{
	/// <summary>
	/// Eine Auflistung von TreeView-Einträgen.
	/// </summary>
	public class AOTreeViewItemCollection : List<AOTreeViewItem>
	{
		/// <summary>
		/// Das TreeView, zu dem die Auflistung gehört.
		/// </summary>
		internal AOTreeView TreeView;
		/// <summary>
		/// Items added through Add take this as their parent; it is null for top-level items.
		/// </summary>
		internal AOTreeViewItem Parent;
		
		/// <summary>
		/// Fügt ein Item hinzu.
		/// </summary>
		/// <param name="item">Das hinzuzufügende Item.</param>
		/// <returns>Das erstellte Item</returns>
		public new AOTreeViewItem Add(AOTreeViewItem item)
		{
			base.Add(item);
			item.treeView = TreeView;
			item.parent = Parent;
			if (TreeView != null)
				TreeView.Refresh();
			return item;
		}

		/// <summary>
		/// Fügt ein Item hinzu und gibt dessen Index zurück.
		/// </summary>
		/// <param name="item">Das einzufügende Item.</param>
		/// <returns>Den Index des Items in dieser Auflistung.</returns>
		internal int AddInternal(AOTreeViewItem item)
		{
			// Unlike Add, this sets neither tree nor parent and does not refresh; it only returns
			// the new index, which is Count - 1.
			base.Add(item);
			return (this.Count - 1);
		}

		/// <summary>
		/// Instanziiert eine neue AOTreeViewItemCollection.
		/// </summary>
		public AOTreeViewItemCollection() : base() { }
	}
}
