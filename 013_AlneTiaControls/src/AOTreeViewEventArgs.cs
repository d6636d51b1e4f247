using System;
using System.Windows.Forms;

namespace AlneTia.Controls
{
	/// <summary>
	/// Die EventArgs für die AOTreeViewItem-Events.
	/// </summary>
	public class AOTreeViewItemEventArgs : EventArgs
	{
		private AOTreeViewItem item;

		/// <summary>
		/// Das TreeView-Item, über dem gerade die Maus liegt.
		/// </summary>
		public AOTreeViewItem Item
		{
			get { return item; }
		}
		
		/// <summary>
		/// Instanziiert eine neue AOTreeViewItem-Klasse mit den angegebenen Parametern.
		/// </summary>
		/// <param name="item">Das TreeView-Item, über dem die Maus liegt.</param>
		internal AOTreeViewItemEventArgs(AOTreeViewItem item)
		{
			this.item = item;
		}
	}

	/// <summary>
	/// Die EventArgs für das ExpandedChanging-Event.
	/// </summary>
	public class AOTreeViewItemCancelEventArgs : EventArgs
	{
		/// <summary>
		/// The constructor is internal, so only this assembly creates these arguments.
		/// </summary>
		private AOTreeViewItem item;
		/// <summary>
		/// Bestimmt, ob das Event abgebrochen werden soll.
		/// </summary>
		public bool Cancel = false;

		/// <summary>
		/// Das TreeView-Item, über dem gerade die Maus liegt.
		/// </summary>
		public AOTreeViewItem Item
		{
			get {return item;}
		}

		/// <summary>
		/// Instanziiert eine neue AOTreeViewItemCancelEventArgs-Klasse mit den angegebenen Parametern.
		/// </summary>
		/// <param name="item">Das TreeView-Item.</param>
		internal AOTreeViewItemCancelEventArgs(AOTreeViewItem item)
		{
			this.item = item;
		}
	}
}
