/*
 * Keeps a list of positioned items and derives from it, on demand, the overall bounding box, rows
 * grouped by Y and ordered by X, columns grouped by X, a row-by-row flat list and formatted text.
 * Bounds, rows, flat list and text are cached in fields. The constructor subscribes handlers to
 * Reset, ItemAdded, ItemRemoved and LayoutTranslated that clear all four, so changes made through
 * Clear, Add, Remove or Translate drop stale results. Each addition passes through OnAddingItem,
 * where AddingItem handlers may replace the item before InternalAdd stores it. Columns are rebuilt
 * on every access.
 */
namespace AlneTia.Data.Processing.Text.Layout {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using AlneTia.Data.Processing.Interfaces;
	
	
	public class Layout<T> : ILayout<T>, ITextProvider
	{
		#region Fields
		/// <summary>
		/// Backing list in insertion order; Items exposes it read-only, and Rows, Columns and
		/// Flatten build separately ordered lists from it without reordering it.
		/// </summary>
		private readonly LayoutItemList<T> InternalItems;
		private string m_Text;
		private List<ILayoutItem<T>> m_FlatList;
		#endregion
		#region Legacy Constructor
		[Obsolete("Please use constructors with arguments. This one is for compatibility only.")]
		public Layout()
			: this (YAxisOrder.Ascending)
		{
		}
		#endregion
		#region Constructors
		/// <summary>
		/// RectangleF.Empty means "not computed yet"; Invalidate puts it back to Empty.
		/// </summary>
		private RectangleF m_Bounds = RectangleF.Empty;
		public Layout(YAxisOrder order) {
			Tolerance = new SizeF(3f, 3f);
			YAxisOrder = order;
			
			InternalItems = new LayoutItemList<T>();
			
			// These handlers are attached before any outside subscriber, so the caches are already
			// cleared when outside handlers of the same event run.
			Reset += delegate (object s, EventArgs e) {
				Invalidate();
			};
			
			ItemAdded += delegate (object s, SimpleEventArgs<ILayoutItem<T>> e) {
				Invalidate();
			};
			
			ItemRemoved += delegate (object s, SimpleEventArgs<ILayoutItem<T>> e) {
				Invalidate();
			};
			
			LayoutTranslated += delegate(object s, SimpleEventArgs<SizeF> e) {
				Invalidate();
			};
		}
		
		public YAxisOrder YAxisOrder { get; private set; }
		
		public Layout(SizeF tolerance, YAxisOrder order)
			: this (order)
		{
			Tolerance = tolerance;
		}
		
		public Layout(float tolerance, YAxisOrder order)
			: this(order)
		{
			Tolerance = new SizeF(tolerance, tolerance);
		}
		
		public Layout(IEnumerable<ILayoutItem<T>> items, YAxisOrder order)
			: this(order)
		{
			if (null == items)
				throw new ArgumentNullException("items");
			
			foreach (ILayoutItem<T> item in items) {
				if (null == item)
					throw new ArgumentException("Null reference found in the collection.", "items");
				
				Add(item);
			}
		}
		
		public Layout(ILayout<T> layout)
			: this(layout.Tolerance, layout.YAxisOrder)
		{
			// Each item is cloned. If Clone returns something that is not an ILayoutItem<T>, the
			// as-cast yields null and the base Add path throws ArgumentNullException.
			layout.ForEach(delegate(ILayoutItem<T> item) { Add(item.Clone() as ILayoutItem<T>); });
		}

		#endregion
		#region Properties and Indexers
		
		public IList<ILayoutItem<T>> Items {
			get {
				return InternalItems.AsReadOnly();
			}
		}
		
		public RectangleF Bounds {
			get {
				// Computed lazily and left Empty when there are no items. Example: items (X 0, Y
				// 0, W 10, H 5) and (X 20, Y 3, W 5, H 5) give minX 0, minY 0, maxX 25, maxY 8, so
				// FromLTRB(0, 0, 25, 8).
				if (RectangleF.Empty == m_Bounds && InternalItems.Count != 0) {
					float minX = Single.MaxValue;
					float minY = Single.MaxValue;
					float maxX = Single.MinValue;
					float maxY = Single.MinValue;
					
					foreach (ILayoutItem<T> item in this) {
						if (item.Bounds.Location.X < minX)
							minX = item.Bounds.Location.X;
						
						if (item.Bounds.Location.Y < minY)
							minY = item.Bounds.Location.Y;
						
						if (item.Bounds.Location.X + item.Bounds.Size.Width > maxX)
							maxX = item.Bounds.Location.X + item.Bounds.Size.Width;
						
						if (item.Bounds.Location.Y + item.Bounds.Size.Height > maxY)
							maxY = item.Bounds.Location.Y + item.Bounds.Size.Height;
					}
					
					m_Bounds = RectangleF.FromLTRB(minX, minY, maxX, maxY);
				}
				
				return m_Bounds;
			}
		}
		
		#endregion
		
		#region IEnumerable implementation

		IEnumerator IEnumerable.GetEnumerator() {
			return InternalItems.GetEnumerator();
		}

		IEnumerator<ILayoutItem<T>> IEnumerable<ILayoutItem<T>>.GetEnumerator() {
			return InternalItems.GetEnumerator();
		}

		#endregion
		
		#region Methods
		public virtual void Add(ILayoutItem<T> item) {
			// AddingItem handlers may swap the item here; if they return null, InternalAdd rejects
			// it.
			InternalAdd(OnAddingItem(item));
		}
		
		/// <summary>
		/// Stores the item and raises ItemAdded, whose constructor handler clears the caches;
		/// AddingItem is not raised on this path.
		/// </summary>
		protected void InternalAdd(ILayoutItem<T> item) {
			if (null == item)
				throw new ArgumentNullException("item");
			
			InternalItems.Add(item);
			
			if (null != ItemAdded)
				ItemAdded(this, new SimpleEventArgs<ILayoutItem<T>>(item));
		}
		
		protected ILayoutItem<T> OnAddingItem(ILayoutItem<T> item) {
			// SimpleMutableEventArgs is immediately instantiated, so that
			// any external AddingItem event handlers may modify the value.
			// Null reference is accepted as a valid reference, and it is not tested.
			SimpleMutableEventArgs<ILayoutItem<T>> e = new SimpleMutableEventArgs<ILayoutItem<T>>(item);
			if (null != AddingItem) {
				AddingItem(this, e);
				
				// Value available for the calling context.
				return e.Value;
			} else {
				return item;
			}		
		}

		public void Add(ILayout<T> layout) {
			if (null == layout)
				throw new ArgumentNullException ("layout");

			// A null item raises ArgumentException, but the items before it have already been
			// added.
			foreach (ILayoutItem<T> item in layout) {
				if (null == item)
					throw new ArgumentException("Null reference found in the collection", "layout");

				Add(item);
			}
		}

		public void AddRange(IEnumerable<ILayoutItem<T>> items) {
			if (null == items)
				throw new ArgumentNullException("items");

			// As in Add(ILayout<T>), the items that precede a null one stay added.
			foreach (ILayoutItem<T> item in items) {
				if (null == item)
					throw new ArgumentException("Null reference found in the collection", "items");

				Add(item);
			}
		}
		#endregion
		
		#region Interface members
		
		#region Text Mapping
		public SizeF Tolerance { get; protected set; }
		
		private List<LayoutItemRowColumn<T>> m_Rows { get; set; }
		public IList<LayoutItemRowColumn<T>> Rows {
			get {
				// Built lazily and cached in m_Rows until Invalidate clears it.
				if (null == m_Rows) {
					Dictionary<float, LayoutItemRowColumn<T>> origins = new Dictionary<float, LayoutItemRowColumn<T>>();
					
					foreach (ILayoutItem<T> item in InternalItems) {
						bool match = false;
						foreach (float y in origins.Keys) {
							// An item joins the first row key found within Tolerance.Height
							// (strictly less) of its own Y. The key is the Y of the item that
							// opened the row and never moves. Example with height 3: Y 10 opens a
							// row and Y 12 joins it. Y 14 is 4 away from key 10, so it opens its
							// own row unless another key lies within 3.
							if (Math.Abs(item.Bounds.Location.Y - y) < Tolerance.Height) {
								origins[y].Add(item);
								match = true;
								break;
							}
						}
						
						if (!match) {
							origins.Add(item.Bounds.Location.Y, new LayoutItemRowColumn<T>(
								       	new [] { item },
								       	SpatialOrientation.Horizontal));
						}
					}
					
					// Dictionary keys are unique, so SortedList.Add cannot meet a duplicate.
					// RowComparer makes YAxisOrder decide whether rows run in increasing or
					// decreasing Y.
					SortedList<float, LayoutItemRowColumn<T>> sorted = new SortedList<float, LayoutItemRowColumn<T>>(new RowComparer(YAxisOrder));
					foreach (float order in origins.Keys) {
						// Within a row, items are ordered by increasing X.
						origins[order].Sort(delegate(ILayoutItem<T> left, ILayoutItem<T> right) { return Math.Sign(left.Bounds.Location.X - right.Bounds.Location.X); });
						sorted.Add(order, origins[order]);
					}
					
					m_Rows = new List<LayoutItemRowColumn<T>>(sorted.Values);
				}
				
				return m_Rows.AsReadOnly();
			}
		}
		
		public IList<LayoutItemRowColumn<T>> Columns {
			get {
				// Not cached: every access regroups all items, so FindColumn and iterator moves
				// pay this cost on each call.
				Dictionary<float, LayoutItemRowColumn<T>> origins = new Dictionary<float, LayoutItemRowColumn<T>>();
				
				foreach (ILayoutItem<T> item in InternalItems) {
					bool match = false;
					foreach (float x in origins.Keys) {
						// Same grouping rule as Rows, applied to X with Tolerance.Width.
						if (Math.Abs(item.Bounds.Location.X - x) < Tolerance.Width) {
							origins[x].Add(item);
							match = true;
							break;
						}
					}
					
					if (!match) {
						origins.Add(item.Bounds.Location.X, new LayoutItemRowColumn<T>(new [] { item },
						                                                              SpatialOrientation.Vertical));
					}
				}
				
				// The default comparer orders columns by increasing key X.
				SortedList<float, LayoutItemRowColumn<T>> sorted = new SortedList<float, LayoutItemRowColumn<T>>();
				
				foreach (float order in origins.Keys) {
					// The sign of the Y difference is multiplied by -(int)YAxisOrder. This matches
					// the RowComparer result for the same pair of Y values, so columns follow the
					// same Y direction as rows.
					origins[order].Sort(delegate(ILayoutItem<T> left, ILayoutItem<T> right) { return -1 * Math.Sign(left.Bounds.Location.Y - right.Bounds.Location.Y) * (int)YAxisOrder; });
					sorted.Add(order, origins[order]);
				}
				
				return sorted.Values;
			}
		}
		#endregion
		
		#region List<T> wrapper
		
		public ILayoutItemIterator<T> CreateIterator(ILayoutItem<T> origin) {
			return new LayoutItemIterator<T>(this, origin);
		}
		
		public List<ILayoutItem<T>> FindAll(Predicate<ILayoutItem<T>> condition) {
			if (null == condition)
				throw new ArgumentNullException("condition");
			
			return InternalItems.FindAll(condition);
		}

		public void ForEach(Action<ILayoutItem<T>> action) {
			InternalItems.ForEach(action);
		}

		/// <summary>
		/// The new layout copies tolerance and axis order but not event handlers. Converted items
		/// go through AddRange, so a null result from the converter throws ArgumentException.
		/// </summary>
		public ILayout<U> ConvertAll<U>(Converter<ILayoutItem<T>, ILayoutItem<U>> converter) {
			Layout<U> ret = new Layout<U>(Tolerance, YAxisOrder);
			ret.AddRange(InternalItems.ConvertAll<ILayoutItem<U>>(converter));
			return ret;
		}

		public bool TrueForAll(Predicate<ILayoutItem<T>> condition) {
			return InternalItems.TrueForAll(condition);
		}
		#endregion
		
		#region Text mapping and manipulating methods
		public string Text {
			get {
				// An empty formatted string counts as "no cache", so it is re-formatted on each
				// access.
				if (String.IsNullOrEmpty(m_Text)) {
					LayoutFormatter<T> formatter = new LayoutFormatter<T>(this, false);
					
					m_Text = formatter.Format();
				}
				
				return m_Text;
			}
		}
		
		/// <summary>
		/// Clears every cached view; Columns has no cache to clear.
		/// </summary>
		private void Invalidate() {
			m_Text = null;
			m_FlatList = null;
			m_Bounds = RectangleF.Empty;
			m_Rows = null;
		}
		#endregion
		#endregion
		
		#region ILayout<T> implementation
		public void Clear() {
			// Contents implementing IDisposable are disposed before the list is emptied, so
			// removed items must not be used afterward. A single Reset event is raised rather than
			// ItemRemoved for each item.
			foreach (ILayoutItem<T> item in this) {
				IDisposable disposable = item.Contents as IDisposable;
				if (null != disposable)
					disposable.Dispose();
			}
			InternalItems.Clear();
			if (null != Reset)
				Reset(this, new EventArgs());
		}

		public object Clone() {
			return new Layout<T>(this);
		}

		public void Translate(SizeF vector) {
			InternalItems.ForEach(delegate(ILayoutItem<T> item) { item.Offset(vector); });
			// Items are moved in place. The constructor always subscribes a handler, so this event
			// is never null here.
			LayoutTranslated(this, new SimpleEventArgs<SizeF>(vector));
		}
		
		public event SimpleEventHandler<SizeF> LayoutTranslated;

		public void Translate(float x, float y) {
			Translate(new SizeF(x, y));
		}

		public void Remove(ILayoutItem<T> item) {
			// List.Remove drops the first item equal to the argument. It returns false when none
			// is found, and that becomes an ArgumentException.
			if (!InternalItems.Remove(item))
				throw new ArgumentException(String.Format("The item '{0}' could not be removed.", item.ToString()), "item");

			if (null != ItemRemoved)
				ItemRemoved(this, new SimpleEventArgs<ILayoutItem<T>>(item));
		}
		
		public IList<ILayoutItem<T>> Flatten() {
			// Concatenating Rows gives reading order: row by row, by increasing X inside each row.
			// The result is cached until the next invalidation.
			if (null == m_FlatList) {
				m_FlatList = new List<ILayoutItem<T>>();
				foreach (LayoutItemRowColumn<T> row in Rows) {
					m_FlatList.AddRange(row);
				}
			}
			return m_FlatList.AsReadOnly();
		}

		public event EventHandler<SimpleMutableEventArgs<ILayoutItem<T>>> AddingItem;
		public event SimpleEventHandler<ILayoutItem<T>> ItemAdded;
		public event SimpleEventHandler<ILayoutItem<T>> ItemRemoved;
		public event EventHandler Reset;
		
		#region Row & Column methods
		/// <summary>
		/// Get the line in which the specified item stands.
		/// </summary>
		/// <param name="item">The item whose line should be queried.</param>
		/// <returns>
		/// If an element with the exactly same Bounds and Page can be found then a sequential layout containing
		/// that elements in the line is returned. Otherwise, null is returned.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">Thrown if item is null.</exception>
		public LayoutItemRowColumn<T> FindRow (ILayoutItem<T> item) {
			if (null == item)
				throw new ArgumentNullException ("item");
			
			foreach (LayoutItemRowColumn<T> row in Rows) {
				if (row.Contains(item)) {
					return row;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Unlike FindRow, each call rebuilds Columns because columns are not cached.
		/// </summary>
		public LayoutItemRowColumn<T> FindColumn (ILayoutItem<T> item) {
			if (null == item)
				throw new ArgumentNullException ("item");
			
			foreach (LayoutItemRowColumn<T> column in Columns) {
				if (column.Contains(item)) {
					return column;
				}
			}
			
			return null;
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Compare returns plus or minus (int)Order. If that value is 1, a larger key sorts first;
		/// if it is -1, a smaller key sorts first.
		/// </summary>
		internal class RowComparer : IComparer<float> {
			readonly YAxisOrder Order;
			
			public RowComparer(YAxisOrder order) {
				Order = order;
			}
			
			public int Compare(float x, float y) {
				if (x > y) {
					// Reverse ordering
					return -1 * (int)Order;
				} else if (x < y) {
					return (int)Order;
				} else {
					return 0;
				}
			}
		}
	}
}
