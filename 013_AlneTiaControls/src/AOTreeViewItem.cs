using System;
using System.ComponentModel;
using System.Drawing;

namespace AlneTia.Controls
{
	/// <summary>
	/// Description for AOTreeViewItem.
	/// </summary>
	public class AOTreeViewItem
	{
		/// <summary>
		/// Stays -1 until it is assigned elsewhere.
		/// </summary>
		internal int IndexInExpandedItems = -1;	// Index in die Auflistung der expandierten Items
		/// <summary>
		/// Set in Draw to the indented top-left corner of the row.
		/// </summary>
		internal Point Position;				// Die Position des Elements
		internal Rectangle PlusMinusRectangle;	// Rechteck für's Plus-/Minus-Zeichnen
		
		internal AOTreeView treeView = null;	// Das TreeView, dem das Item angehört
		internal AOTreeViewItem parent = null;	// Das Parent-Item, dem das Item angehört
		private string name;
		private AOTreeViewItemCollection items;	// Die Auflistung der untergeordneten Items
		private AOTreeViewCellCollection cells;	// Die Zellenauflistung dieses Items
		private object tag;						// der Tag-Wert
		/// <summary>
		/// This holds only the item's own flag; the Enabled getter combines it with the parent and
		/// the TreeView.
		/// </summary>
		private bool enabled = true;			// sind die Eigenschaften des Items aktiviert? (wichtig beim Zeichnen der Zellen)
		private bool isExpanded = true;			// auf- oder zugeklappt?
		private bool visible = true;			// sichtbar?

		/// <summary>
		/// Das TreeView-Control, zu dem das TreeView-Element gehört.
		/// </summary>
		public AOTreeView TreeView
		{
			get { return treeView; }
		}

		/// <summary>
		/// Der Item-Eintrag, unter dem das TreeView-Item angeordnet ist.
		/// </summary>
		public AOTreeViewItem Parent
		{
			get { return parent; }
		}
		
		/// <summary>
		/// Der Name des Items. Dient der Identifikation über den Indexer der Auflistung.
		/// </summary>
		[Description("Der Name des Items. Dient der Identifikation über den Indexer der Auflistung.")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		
		/// <summary>
		/// Auflistung der unter diesem Item angeordneten Items.
		/// </summary>
		[Description("Verwaltet untergeordnete Einträge")]
		public AOTreeViewItemCollection Items
		{
			get { return items; }
		}

		/// <summary>
		/// Die Auflistung der Zellen für diesen Eintrag.
		/// </summary>
		[Description("Verwaltet die Zellen dieses Eintrags")]
		public AOTreeViewCellCollection Cells
		{
			get { return cells; }
		}

		/// <summary>
		/// Der Tag-Wert für diesen Eintrag.
		/// </summary>
		[Description("Beliebiger Wert, der vom Programmierer ausgewertet werden kann (z. B. zur Identifikation)")]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// Bestimmt, ob das TreeView-Element aktiviert ist.
		/// </summary>
		[Description("Gibt an, ob die Zeile aktiviert ist")]
		public bool Enabled
		{
			get
			{
				// The effective state is the AND of this item, all its ancestors and the TreeView,
				// so setting true does not enable an item whose parent is disabled, and the getter
				// can return something other than what was set.
				if (parent != null)
					return (enabled && this.parent.Enabled);
				else
					return (this.enabled && this.TreeView.Enabled);
			}
			set
			{
				this.enabled = value;
			}
		}

		/// <summary>
		/// Gibt an, ob die Untereinträge dieses Eintrags angezeigt werden.
		/// </summary>
		[Description("Gibt an, ob die Untereinträge dieses Eintrags angezeigt werden")]
		public bool IsExpanded
		{
			set
			{
				// Only an actual change triggers a full Refresh, because the set of shown rows
				// changes.
				if (this.isExpanded != value)
				{
					isExpanded = value;
					TreeView.Refresh();
				}
			}
			get { return this.isExpanded; }
		}

		/// <summary>
		/// Bestimmt, ob der Eintrag sichtbar ist. Ist er unsichtbar, so werden auch sämtliche
		/// Untereinträge nicht angezeigt.
		/// </summary>
		[Description("Gibt an, ob der Eintrag sichtbar ist")]
		public bool Visible
		{
			set
			{
				// Only an actual change triggers a Refresh; hiding an item also hides all its
				// child items.
				if (this.visible != value)
				{
					visible = value;
					TreeView.Refresh();
				}
			}
			get { return this.visible; }
		}
		
		/// <summary>
		/// Die Position des Eintrags in der Hierarchie.
		/// </summary>
		[Description("Gibt die (0-basierte) Ebene des Eintrags zurück")]
		public int Level
		{
			get
			{
				return this.GetLevel(this);
			}
		}

		/// <summary>
		/// Die Höhe des Eintrags.
		/// </summary>
		[Description("Gibt die Höhe des Eintrags zurück")]
		public int Height
		{
			get
			{
				// The font height is the lower bound, so cells of height 0 (for example an image
				// cell without an image) cannot make the row smaller.
				int height = (int)this.TreeView.fontHeight;	// mindestens die Höhe des Schriftzugs...
				// Hidden cells are counted too, because Visible is not checked here.
				foreach (AOTreeViewCell cell in this.cells)
					height = Math.Max(height, cell.Height);
				return height;
			}
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewItem.
		/// </summary>
		/// <param name="name">Der Name des Eintrags.</param>
		/// <param name="treeView">Das TreeView-Element, dem der Eintrag angehört</param>
		/// <param name="parent">Das darrüber notierte Element (oder null, wenn das Item auf oberster Ebene angeordnet werden soll)</param>
		public AOTreeViewItem(string name, AOTreeView treeView, AOTreeViewItem parent)
		{
			// An empty name is rejected in the same way as null, with an ArgumentNullException.
			if (name == null || name.Length == 0)
				throw new ArgumentNullException("AOTreeViewItem: name must not be null or empty");
			if (treeView == null)
				throw new ArgumentNullException("AOTreeViewItem: treeView must not be null");

			this.name = name;
			this.cells = new AOTreeViewCellCollection();
			this.items = new AOTreeViewItemCollection();

			this.treeView = treeView;
			// The collections get the tree and owner now, so items and cells added later inherit
			// them.
			this.Cells.TreeView = treeView;
			this.Cells.ParentItem = this;
			
			this.Items.TreeView = treeView;
			this.Items.Parent = this;

			// The constructor only records the parent; it does not add this item to parent.Items,
			// so the caller has to do that.
			this.parent = parent;
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewItem mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name des Eintrags.</param>
		/// <param name="treeView">Das TreeView-Element, dem der Eintrag angehört</param>
		public AOTreeViewItem(string name, AOTreeView treeView) : this(name, treeView, (AOTreeViewItem)null)
		{
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewItem mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name des Eintrags.</param>
		/// <param name="treeView">Das TreeView-Element, dem der Eintrag angehört</param>
		/// <param name="parent">Das darrüber notierte Element (oder null, wenn das Item auf oberster Ebene angeordnet werden soll)</param>
		/// <param name="tag">Der Tag-Wert des Eintrags</param>
		public AOTreeViewItem(string name, AOTreeView treeView, AOTreeViewItem parent, object tag) : this(name, treeView, parent)
		{
			this.tag = tag;
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewItem mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name des Eintrags.</param>
		/// <param name="treeView">Das TreeView-Element, dem der Eintrag angehört</param>
		/// <param name="parent">Das darrüber notierte Element (oder null, wenn das Item auf oberster Ebene angeordnet werden soll)</param>
		/// <param name="tag">Der Tag-Wert des Eintrags</param>
		/// <param name="isExpanded">Gibt an, ob das Item erweitert dargestellt wird</param>
		public AOTreeViewItem(string name, AOTreeView treeView, AOTreeViewItem parent, object tag, bool isExpanded) : this(name, treeView, parent, tag)
		{
			this.isExpanded = isExpanded;
		}
		
		/// <summary>
		/// Instanziiert ein neues AOTreeViewItem mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name des Eintrags.</param>
		/// <param name="treeView">Das TreeView-Element, dem der Eintrag angehört</param>
		/// <param name="parent">Das darrüber notierte Element (oder null, wenn das Item auf oberster Ebene angeordnet werden soll)</param>
		/// <param name="cellList">Die Liste der anzuzeigenden Zellen</param>
		public AOTreeViewItem(string name, AOTreeView treeView, AOTreeViewItem parent, params AOTreeViewCell[] cellList) : this(name, treeView, parent)
		{
			foreach (AOTreeViewCell cell in cellList)
			{
				// Each cell is bound to this tree and this item before it is added.
				cell.TreeView = treeView;
				cell.item = this;
				cells.Add(cell);
			}
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewItem mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name des Eintrags.</param>
		/// <param name="treeView">Das TreeView-Element, dem der Eintrag angehört</param>
		/// <param name="parent">Das darrüber notierte Element (oder null, wenn das Item auf oberster Ebene angeordnet werden soll)</param>
		/// <param name="tag">Der Tag-Wert des Eintrags</param>
		/// <param name="cellList">Die Liste der anzuzeigenden Zellen</param>
		public AOTreeViewItem(string name, AOTreeView treeView, AOTreeViewItem parent, object tag, params AOTreeViewCell[] cellList) : this (name, treeView, parent, tag)
		{
			foreach (AOTreeViewCell cell in cellList)
			{
				cell.item = this;
				cells.Add(cell);
			}
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewItem mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name des Eintrags.</param>
		/// <param name="treeView">Das TreeView-Element, dem der Eintrag angehört</param>
		/// <param name="parent">Das darrüber notierte Element (oder null, wenn das Item auf oberster Ebene angeordnet werden soll)</param>
		/// <param name="tag">Der Tag-Wert des Eintrags</param>
		/// <param name="isExpanded">Gibt an, ob das Item erweitert dargestellt wird</param>
		/// <param name="cellList">Die Liste der anzuzeigenden Zellen</param>
		public AOTreeViewItem(string name, AOTreeView treeView, AOTreeViewItem parent, object tag, bool isExpanded, params AOTreeViewCell[] cellList) : this (name, treeView, parent, tag)
		{
			this.isExpanded = isExpanded;
			foreach (AOTreeViewCell cell in cellList)
			{
				cell.item = this;
				cell.TreeView = treeView;
				cells.Add(cell);
			}
		}

		/// <summary>
		/// Zeichnet die Einträge ins angegebene Graphics-Objekt am angegebenen Punkt.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt zum Zeichnen.</param>
		/// <param name="p">Die Position innerhalb des Graphics-Objekts, an der das Zeichnen beginnen soll.</param>
		/// <param name="maxItemWidth">Die maximale Länge der Zeile</param>
		/// <param name="textBrush">Der Pinsel zum Zeichnen der Zeichenketten</param>
		/// <param name="borderPen">Der Stift zum Zeichnen von Rahmen</param>
		/// <param name="backgroundBrush">Der Pinsel zum Zeichnen von Hintergründen</param>
		/// <param name="rowHeight">Die Höhe der Zeile</param>
		public void Draw(Graphics g, Point p, int maxItemWidth, Brush textBrush, Pen borderPen, Brush backgroundBrush, int rowHeight)
		{
			int level = GetLevel(this);
			// Indentation is level times LevelMargin; for example, level 2 with LevelMargin 16
			// gives 32 pixels.
			int margin = level * TreeView.LevelMargin;
			p.X += margin;

			// Position is recorded after indentation, so it matches the drawn left edge of the
			// row.
			Position = p;
			// The margin is subtracted so every row ends at the same right edge, and the pen width
			// is subtracted so the border stays inside the area.
			g.FillRectangle(backgroundBrush, p.X, p.Y, maxItemWidth - margin - borderPen.Width, rowHeight - borderPen.Width);
			g.DrawRectangle(borderPen, p.X, p.Y, maxItemWidth - margin - borderPen.Width, rowHeight - borderPen.Width);

			foreach (AOTreeViewCell cell in this.cells)
			{
				// Hidden cells take up no horizontal space.
				if (cell.Visible == true)
				{
					cell.Draw(g, p, textBrush, rowHeight);
					p.X += cell.GetWidth() + TreeView.CellMargin;
				}
			}
		}

		/// <summary>
		/// Gibt die gesamte Breite der Zellen dieses Eintrags zurück.
		/// </summary>
		/// <returns>Die gesamte Breite aller Zellen dieses Eintrags</returns>
		public int GetWidth()
		{
			int width = 0;
			foreach (AOTreeViewCell cell in this.Cells)
			{
				if (cell.Visible == true)
				{
					width += cell.GetWidth() + TreeView.CellMargin;
				}
			}
			// Each cell adds a margin after itself, so one margin is removed at the end; for
			// example, widths 50, 20 and 30 with margin 5 give 115 - 5 = 110. The indentation is
			// not included.
			if (width > 0)
				width -= TreeView.CellMargin;	// 1 x zu viel
			return width;
		}

		/// <summary>
		/// Gibt die Ebene des Items zurück. Oberste Ebene ist 0.
		/// </summary>
		/// <param name="item">Das Item, dessen Ebene ermittelt werden soll</param>
		/// <returns>Die Ebene des Items</returns>
		private int GetLevel(AOTreeViewItem item)
		{
			int count = 0;
			CountParents(item, ref count);
			return count;
		}

		/// <summary>
		/// Zählt rekursiv den Ebenenindex für das angegebene Item.
		/// </summary>
		/// <param name="item">Das aktuell zu bearbeitende Item</param>
		/// <param name="count">Der aktuelle Wert des Zählers</param>
		private void CountParents(AOTreeViewItem item, ref int count)
		{
			// Counts the steps up to the root; a root item returns 0.
			if (item.Parent != null)
			{
				count++;
				CountParents(item.Parent, ref count);
			}
		}
	}
}
