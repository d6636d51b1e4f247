using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlneTia.Controls
{
	#region AOTreeViewCell

	/// <summary>
	/// Diese Klasse definiert eine abstrakte Zelle.
	/// </summary>
	public abstract class AOTreeViewCell
	{
		#region Constructor

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">Der Name der Zelle (muß eindeutig innerhalb des Items sein).</param>
		public AOTreeViewCell(string name)
		{
			// An empty name is rejected as well as null, because the collection finds cells by
			// name.
			if (name == null || name.Length == 0)
			{
				throw new ArgumentNullException("AOTreeViewCell: name must not be null or empty");
			}
			this.name = name;
		}

		#endregion

		#region Public member
		/// <summary>
		/// Enthält das zur Zelle zugeordnete Item oder null, wenn die Zelle keiner Auflistung zugeordnet ist.
		/// </summary>
		[Description("Gibt das Item zurück, zu dem diese Zelle gehört")]
		public AOTreeViewItem Item
		{
			get { return item; }
		}

		/// <summary>
		/// Enthält das zur Zelle zugeordnete Item oder null, wenn die Zelle keiner Auflistung zugeordnet ist.
		/// </summary>
		[Description("Gibt das Item zurück, zu dem diese Zelle gehört")]
		public AOTreeViewItem Parent
		{
			get { return item; }
		}

		/// <summary>
		/// Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.
		/// </summary>
		[Description("Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Enthält den Text der Zelle.
		/// </summary>
		[Description("Gibt den Text der Zelle an")]
		public string Text
		{
			get { return text; }
			set
			{
				// Only an actual change triggers Refresh, which redraws at once. That matters
				// because the Text setter is called from the constructors, before the cell has a
				// TreeView.
				if (text != value)
				{
					text = value;
					if (TreeView != null)
					{
						TreeView.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Sonstige Informationen, die dem Programmierer zur Verfügung stehen sollen.
		/// </summary>
		[Description("Beliebiger Wert vom Programmierer ausgewertet werden kann (z. B. zur Identifikation)")]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// Gibt die Höhe einer Zelle zurück.
		/// </summary>
		public abstract int Height
		{
			get;
		}

		/// <summary>
		/// Gibt die Breite der Zelle zurück.
		/// </summary>
		public abstract int GetWidth();

		/// <summary>
		/// Gibt an, ob die Zelle sichtbar ist.
		/// </summary>
		[DefaultValue(true)]
		[Description("Gibt an, ob die Zelle sichtbar ist")]
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					// A refresh happens only once the cell has a TreeView.
					if (TreeView != null)
					{
						TreeView.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Gibt an, ob die Zelle aktiviert ist.
		/// </summary>
		[DefaultValue(true)]
		[Description("Gibt an, ob die Zelle aktiviert ist")]
		public bool Enabled
		{
			// A cell counts as enabled only when its item is enabled too. A cell without an item
			// uses its own flag alone.
			get { return enabled && (item == null || item.Enabled); }
			set
			{
				if (enabled != value)
				{
					enabled = value;
					// Calls Invalidate, which only queues a repaint, while Text and Visible use
					// Refresh, which repaints at once.
					if (TreeView != null)
					{
						TreeView.Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Gibt an, ob die Zelle den Fokus besitzt.
		/// </summary>
		[Description("Gibt an, ob die Zelle den Fokus besitzt")]
		public bool Focused
		{
			get { return this.focused; }
		}

		/// <summary>
		/// Zeichnet die Zelle einschließlich des Textes an der Stelle <paramref name="p" />.
		/// Hierbei handelt es sich stets um die <b>linke obere</b> Ecke der Zelle.
		/// </summary>
		/// <param name="g">Die Grafikinstanz.</param>
		/// <param name="p">Gibt die Position der linken oberen Ecke an, an der gezeichnet werden soll.</param>
		/// <param name="textBrush">Die Textfarbe für die Zeile.</param>
		/// <param name="rowHeight">Die Höhe der Zeile.</param>
		public abstract void Draw(Graphics g, Point p, Brush textBrush, int rowHeight);

		/// <summary>
		/// Muss überschrieben werden, um das MouseDown-Ereignis verarbeiten zu können.
		/// </summary>
		public abstract bool HandleMouseDown();

		/// <summary>
		/// Muss überschrieben werden, um das MouseUp-Ereignis verarbeiten zu können.
		/// </summary>
		/// <param name="mouseIsOverCell">gibt an, ob die Maus über der Zelle ist.</param>
		public abstract void HandleMouseUp(bool mouseIsOverCell);

		/// <summary>
		/// Muss überschrieben werden, um das MouseMove-Ereignis verarbeiten zu können.
		/// </summary>
		/// <param name="e">Mausargumente.</param>
		public abstract void HandleMouseOver(MouseEventArgs e);

		/// <summary>
		/// Muss überschrieben werden, um das MouseLeave-Ereignis verarbeiten zu können.
		/// </summary>
		public abstract void HandleMouseLeave();

		#endregion

		#region Internal member
		internal AOTreeView TreeView;
		internal AOTreeViewItem item;

		#endregion

		#region Private member
		private string name;
		private string text;
		private object tag;
		private bool visible = true;
		private bool enabled = true;
		private bool focused = false;
		#endregion
  	}

	#endregion

	#region TreeViewCellCollection

	/// <summary>
	/// Diese Klasse steht für eine streng typisierte Auflistung von AOTreeViewCell-Instanzen.
	/// Die Klasse kapselt sozusagen die Objektliste der Basisklasse.
	/// </summary>
	public class AOTreeViewCellCollection : System.Collections.Generic.List<AOTreeViewCell>
	{
		#region Constructor

		internal AOTreeViewCellCollection()
		{
		}

		#endregion

		#region Public instance member

		/// <summary>
		/// Fügt einen TreeViewCell der Liste hinzu.
		/// </summary>
		/// <param name="cell">Das zu Liste hinzuzufügende TreeViewCell-Objekt.</param>
		/// <returns>Gibt das hinzuzügefügte TreeViewCell-Objekt zurück. Entspricht dem Parameter <paramref name="cell"/>.</returns>
		public AOTreeViewCell Add(AOTreeViewCell cell)
		{
			// The collection's current TreeView and ParentItem are copied onto the cell, so both
			// must be set before cells are added. Cells added through AddRange or the int indexer
			// of List do not receive them.
			base.Add(cell);
			cell.TreeView = this.TreeView;
			cell.item = this.ParentItem;
			return cell;
		}

		/// <summary>
		/// Fügt ein TreeViewCell-Objekt an der angegeben Position in die Liste ein
		/// </summary>
        /// <param name="index">Gibt die Pisition im Index an, an der das neue Objekt eingefügt werden soll.</param>
		/// <param name="cell">Das zu Liste hinzuzufügende AOTreeViewCell-Objekt.</param>
		/// <returns>Gibt das hinzuzügefügte TreeViewCell-Objekt zurück. Entspricht dem Parameter <paramref name="cell"/>.</returns>
		public AOTreeViewCell Insert(int index, AOTreeViewCell cell)
		{
			base.Insert(index, cell);
			cell.TreeView = this.TreeView;
			cell.item = this.ParentItem;
			return cell;
		}

		/// <summary>
		/// Ermöglich den indizierten Zugriff auf TreeViewCell-Objekte anhand des Namens.
		/// </summary>
		public AOTreeViewCell this[string name]
		{
			get
			{
				for (int i = 0; i < this.Count; i++)
				{
					AOTreeViewCell cell = this[i];
					// Names are compared with ordinal, case-sensitive equality, and the first
					// match wins. The getter and setter both throw IndexOutOfRangeException
					// instead of returning null.
					if (cell.Name == name)
					{
						return cell;
					}
				}
				throw new IndexOutOfRangeException(String.Format("Cell with name '{0}' was not found", name));
			}
			set
			{
				for (int i = 0; i < this.Count; i++)
				{
					AOTreeViewCell cell = this[i];
					if (cell.Name == name)
					{
						// The replacement cell receives TreeView and item, as with Add and Insert.
						this[i] = value;
						value.TreeView = this.TreeView;
						value.item = this.ParentItem;
						return;
					}
				}
				throw new IndexOutOfRangeException(String.Format("Cell with name '{0}' was not found", name));
			}
		}
		#endregion

		#region Internal member

		internal AOTreeView TreeView;
		internal AOTreeViewItem ParentItem;

		#endregion
	}
	#endregion
}
