/*
 * Models the entries of an AOCheckList and the list that holds them. Each CheckListItem carries a
 * name, an optional group, the rectangle it is drawn in, a Guid identity and a checked value whose
 * changes are reported to its owning AOCheckList. The collection creates items bound to that same
 * list and stores each item's position in its index field. It finds items by name, Guid or
 * reference, and sorts them by name or by stored index.
 */
using System;
using System.Drawing;
using AlneTia.Utils.Collections;
namespace AlneTia.Controls
{
	/// <summary>
	/// Natural ordering is by Name through CompareTo, which is what a plain Sort on a list of these
	/// items uses.
	/// </summary>
	public class CheckListItem : IComparable
	{
		public string Name;
		public string Group;
		/// <summary>
		/// Area the item is painted in; GetAdjustedName measures the label against its Width.
		/// </summary>
		public Rectangle Rectangle;
		private Guid id;
		private bool value;
		/// <summary>
		/// Position recorded by the collection's Add and Insert methods; the internal comparer
		/// falls back to it for directions other than Ascending and Descending.
		/// </summary>
		internal int index;
		private bool isDefault;
		private AOCheckList checkList;

		public Guid Id
		{ get { return id; } }

		public bool Value
		{
			get
			{
				return value;
			}

			// Only a real change stores the new value and calls OnSelectionChanged on the owning
			// list, so assigning the current value raises nothing.
			set
			{
				if (this.value != value)
				{
					this.value = value;
					checkList.OnSelectionChanged();
				}
			}
		}

		public int Index
		{
			get
			{
				return index;
			}

			internal set
			{
				index = value;
			}
		}

		public bool IsDefault
		{
			get
			{
				return this.isDefault;
			}

			internal set
			{
				isDefault = value;
			}
		}

		/// <summary>
		/// Set by GetAdjustedName to tell whether the last label it produced was shortened.
		/// </summary>
		internal bool IsIncompletePainted = false;

		public CheckListItem(string name, string group, bool value, bool isDefault, AOCheckList checkList)
		{
			this.Name = name;
			this.Group = group;
			this.value = value;
			this.isDefault = isDefault;
			this.id = Guid.NewGuid();
			this.checkList = checkList;
		}

		/// <summary>
		/// Leaves Group null.
		/// </summary>
		public CheckListItem(string name, bool value, bool isDefault, AOCheckList checkList)
		{
			this.Name = name;
			this.value = value;
			this.isDefault = isDefault;
			this.id = Guid.NewGuid();
			this.checkList = checkList;
		}

		/// <summary>
		/// Keeps a caller-supplied Guid instead of generating one, so an item can be recreated with
		/// the same identity.
		/// </summary>
		public CheckListItem(Guid id, string name, string group, bool value, bool isDefault, AOCheckList checkList)
		{
			this.id = id;
			this.Name = name;
			this.Group = group;
			this.value = value;
			this.isDefault = isDefault;
			this.checkList = checkList;
		}

		public CheckListItem(Guid id, string name, bool value, bool isDefault, AOCheckList checkList)
		{
			this.id = id;
			this.Name = name;
			this.value = value;
			this.isDefault = isDefault;
			this.checkList = checkList;
		}

		/// <summary>
		/// Casts obj to CheckListItem, so any other type throws InvalidCastException; names are
		/// compared with culture-sensitive string.CompareTo.
		/// </summary>
		public int CompareTo(object obj)
		{
			return this.Name.CompareTo(((CheckListItem)obj).Name);
		}

		/// <summary>
		/// Returns Name unchanged when it is 5 characters or fewer or when it fits in
		/// Rectangle.Width minus xOffset. Otherwise it shortens the name until it fits. For
		/// example, "Checklist entry" (15 chars) first becomes "Checklist  ..." (14), then
		/// "Checklist ..." (13), losing one character per pass.
		/// </summary>
		public string GetAdjustedName(Graphics g, Font font, int xOffset)
		{
			string name = Name;
			SizeF size = g.MeasureString(name, font);
			this.IsIncompletePainted = false;
			if ((name.Length > 5) && ((size.Width > (Rectangle.Width - xOffset))))
			{
				name = name.Remove(name.Length - 5, 5) + " ...";
				size = g.MeasureString(name, font);
				// Stops once the text fits or is down to 5 characters, so a very narrow rectangle
				// still returns a short, possibly overflowing label.
				while ((name.Length > 5) && (size.Width > (Rectangle.Width - xOffset)))
				{
					name = name.Remove(name.Length - 5, 5) + " ...";
					size = g.MeasureString(name, font);
				}
				this.IsIncompletePainted = true;
			}
			return name;
		}
	}

	public class CheckListItemCollection : CollectionWithEvents
	{
		private AOCheckList checkList;

		internal CheckListItemCollection(AOCheckList checkList)
		{
			this.checkList = checkList;
		}

		public CheckListItem Add(string name, bool value, bool isDefaultOption)
		{
			CheckListItem checkListItem = new CheckListItem(name, value, isDefaultOption, this.checkList);
			// IList.Add returns the position the item landed at, which becomes its index.
			checkListItem.index = base.List.Add(checkListItem);
			return checkListItem;
		}

		public CheckListItem Add(Guid id, string name, bool value, bool isDefaultOption)
		{
			CheckListItem checkListItem = new CheckListItem(id, name, value, isDefaultOption, this.checkList);
			checkListItem.index = base.List.Add(checkListItem);
			return checkListItem;
		}

		/// <summary>
		/// Overloads without a value parameter create the item unchecked.
		/// </summary>
		public CheckListItem Add(string name, bool isDefaultOption)
		{
			CheckListItem checkListItem = new CheckListItem(name, false, isDefaultOption, this.checkList);
			checkListItem.index = base.List.Add(checkListItem);
			return checkListItem;
		}

		public CheckListItem Add(Guid id, string name, bool isDefaultOption)
		{
			CheckListItem checkListItem = new CheckListItem(id, name, false, isDefaultOption, this.checkList);
			checkListItem.index = base.List.Add(checkListItem);
			return checkListItem;
		}

		public CheckListItem Add(CheckListItem checkListItem)
		{
			checkListItem.index = base.List.Add(checkListItem);
			return checkListItem;
		}

		/// <summary>
		/// Unlike Add, leaves the item's index as it was.
		/// </summary>
		internal CheckListItem AddInternal(CheckListItem checkListItem)
		{
			base.List.Add(checkListItem);
			return checkListItem;
		}

		public CheckListItem Insert(int index, CheckListItem checkListItem)
		{
			// Writes to InnerList directly and stores the requested position as the item's index.
			base.InnerList.Insert(index, checkListItem);
			checkListItem.index = index;
			return checkListItem;
		}

		public CheckListItem Insert(int index, string name, bool isDefaultOption)
		{
			CheckListItem checkListItem = new CheckListItem(name, false, isDefaultOption, this.checkList);
			base.InnerList.Insert(index, checkListItem);
			checkListItem.index = index;
			return checkListItem;
		}

		public CheckListItem Insert(int index, Guid id, string name, bool isDefaultOption)
		{
			CheckListItem checkListItem = new CheckListItem(id, name, false, isDefaultOption, this.checkList);
			base.InnerList.Insert(index, checkListItem);
			checkListItem.index = index;
			return checkListItem;
		}

		public void Remove(CheckListItem checkListItem)
		{
			base.List.Remove(checkListItem);
		}

		public CheckListItem this[int index]
		{
			get
			{
				return (CheckListItem)base.List[index];
			}

			set
			{
				base.List[index] = value;
			}
		}

		/// <summary>
		/// Uses an exact, case-sensitive == match on Name and returns at the first hit.
		/// </summary>
		public Boolean Contains(string name)
		{
			for (int i = 0; i < base.List.Count; i++)
			{
				if (this[i].Name == name)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the position of the first Name matching under String.Compare, with optional case
		/// folding, or -1 when none does.
		/// </summary>
		public int IndexOf(string name, bool ignoreCase)
		{
			for (int i = 0; i < base.List.Count; i++)
				if (String.Compare(this[i].Name, name, ignoreCase) == 0)
					return i;
			return -1;
		}

		public int IndexOf(Guid id)
		{
			for (int i = 0; i < base.List.Count; i++)
				if (this[i].Id == id)
					return i;
			return -1;
		}

		public int IndexOf(CheckListItem item)
		{
			return base.IndexOf(item);
		}

		/// <summary>
		/// Sorts InnerList in place without renumbering the stored index fields, so the default
		/// branch of ItemComparer can restore the order those fields record.
		/// </summary>
		public void Sort(System.Collections.IComparer comparer)
		{
			base.InnerList.Sort(comparer);
		}

		public void Sort(SortDirection sortDirection)
		{
			ItemComparer itemComparer = new ItemComparer(sortDirection);
			base.InnerList.Sort(itemComparer);
		}

		public void Clear()
		{
			base.Clear();
		}

		private class ItemComparer : System.Collections.IComparer
		{
			private SortDirection sortDirection;

			public ItemComparer(SortDirection sortDirection)
			{
				this.sortDirection = sortDirection;
			}

			/// <summary>
			/// Descending swaps the operands of the name comparison, and any other direction value
			/// orders by Index.
			/// </summary>
			public int Compare(object x, object y)
			{
				CheckListItem leftItem = (CheckListItem)x;
				CheckListItem rightItem = (CheckListItem)y;

				switch ( sortDirection )
				{
					case SortDirection.Ascending:
						return leftItem.Name.CompareTo(rightItem.Name);
					case SortDirection.Descending:
						return rightItem.Name.CompareTo(leftItem.Name);
					default:
						return leftItem.Index.CompareTo(rightItem.Index);
				}
			}
		}
	}
}
