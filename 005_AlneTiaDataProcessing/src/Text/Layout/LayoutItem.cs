/*
 * Defines positioned items. LayoutItem holds a rectangle and a page number and counts two items
 * equal when both match. LayoutItem<T> adds typed contents that take part in equality and hashing.
 * Copying through the protected constructor or Clone clones contents that implement ICloneable and
 * shares them otherwise. LayoutItemList<T> is a plain List of items that layouts use as storage.
 */
namespace AlneTia.Data.Processing.Text.Layout {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using AlneTia.Data.Processing.Interfaces;
	
	public class LayoutItem : ILayoutItem, IEquatable<ILayoutItem>
	{
		public LayoutItem(RectangleF bounds, int page) {
			Bounds = bounds;
			Page = page;
		}
		
		public LayoutItem(ILayoutItem sample)
			: this(sample.Bounds, sample.Page)
		{
		}
		
		public RectangleF Bounds { get; private set; }
		public int Page { get; private set; }
		
		/// <summary>
		/// Replaces Bounds with a shifted rectangle of the same size. A layout holding the item
		/// refreshes its caches only when the move goes through its Translate.
		/// </summary>
		public void Offset(SizeF vector) {
			PointF ofs = new PointF(Bounds.Location.X + vector.Width, Bounds.Location.Y + vector.Height);
			Bounds = new RectangleF(ofs, Bounds.Size);
		}
		
		public bool Equals(ILayoutItem other) {
			if (Page == other.Page && Bounds == other.Bounds)
				return true;
			return false;
		}
		
		public override int GetHashCode() {
			// unchecked(13 * 7) is the constant 91, so hash = (91 + bounds hash) * 7 + page hash.
			return (unchecked(13 * 7) + Bounds.GetHashCode()) * 7 + Page.GetHashCode();
		}
	}

	
	[System.Diagnostics.DebuggerDisplay("{Contents.ToString()} at {Bounds} on page {Page}")]
	public class LayoutItem<T> : LayoutItem, ILayoutItem<T>, IEquatable<ILayoutItem<T>>
	{
		public LayoutItem(T contents, RectangleF bounds, int page)
			: base(bounds, page)
		{
			Contents = contents;
		}
		
		protected LayoutItem(ILayoutItem<T> sample)
			: base(sample)
		{
			// ICloneable contents are deep-copied so the clone can change independently; other
			// contents are shared by reference.
			ICloneable cs = sample.Contents as ICloneable;
			if (null != cs) {
				Contents = (T)cs.Clone();
			} else {
				Contents = sample.Contents;
			}
		}
		
		#region ILayoutItem<T> implementation
		public T Contents { get; private set; }
		#endregion
		
		#region Object functions
		public override int GetHashCode() {
			return base.GetHashCode() * 7 + Contents.GetHashCode();
		}
		
		/// <summary>
		/// Page and bounds are compared first. Contents are then compared using the other item's
		/// IEquatable&lt;T&gt; when it has one. Objects that are not ILayoutItem&lt;T&gt; fall to
		/// base.Equals(object); LayoutItem does not override that, so only the same reference
		/// matches.
		/// </summary>
		public override bool Equals(object obj) {
			ILayoutItem<T> asItem = obj as ILayoutItem<T>;
			if (null != asItem) {
				if (!base.Equals(asItem))
					return false;
				
				IEquatable<T> equatable = asItem.Contents as IEquatable<T>;
				if (null != equatable) {
					return equatable.Equals(Contents);
				}
				return Contents.Equals(asItem.Contents);
			}
			return base.Equals(obj);
		}
		#endregion
		
		#region IEquatable implementation
		public bool Equals(ILayoutItem<T> other) {
			return this.Equals((object)other);
		}
		#endregion
		
		#region ICloneable implementation
		public object Clone() {
			return new LayoutItem<T>(this);
		}
		#endregion
	}

	public class LayoutItemList<T> : List<ILayoutItem<T>>
	{
		public LayoutItemList()
			: base()
		{
		}
		
		public LayoutItemList(IEnumerable<ILayoutItem<T>> values)
			: base(values)
		{
		}
	}
}
