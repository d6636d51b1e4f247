using System;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text.Layout {
	///<summary>
	/// Specialized layout item container that is a collection of <see cref="ILayoutItem{T}"/> instances.
	///</summary>
	public class LayoutItemRowColumn<T> : LayoutItemList<T> {
		///<summary>
		/// Spatial orientation of this row or column.
		///</summary>
		public readonly SpatialOrientation Orientation;
		///<summary>
		/// Calculates the row or column width.
		///</summary>
		///<remarks>
		/// Contained items must have their spatial information set.
		/// Only the <see cref="SpatialOrientation.Vertical"/> orientations are supported at the moment.
		///</remarks>
		public float Width {
			get {
				// Computed on first read and cached; -1 is the not-yet-computed marker set by the
				// constructor, so items added afterwards do not change the value.
				if (-1 == m_Width) {
					switch (Orientation) {
						case SpatialOrientation.Vertical:
							float width = 0;
							ForEach(delegate(ILayoutItem<T> item) {
								// A vertical column is as wide as its widest item, e.g. items 12,
								// 30 and 18 wide give 30; an empty column gives 0.
								width = Math.Max(width, item.Bounds.Width);
							});
							m_Width = width;
							break;
						case SpatialOrientation.Horizontal:
							throw new NotImplementedException();
					}
				}
				return m_Width;
			}
		}
		///<summary>
		/// Calculates the row or column height.
		///</summary>
		///<remarks>
		/// Contained items must have their spatial information set.
		/// The <see cref="SpatialOrientation.Horizontal"/> orientations is supported.
		/// The <see cref="SpatialOrientation.Vertical"/> orientations is NOT supported.
		///</remarks>
		public float Height {
			get {
				if (-1 == m_Height) {
					switch (Orientation) {
						case SpatialOrientation.Vertical:
							throw new NotImplementedException();
						case SpatialOrientation.Horizontal:
							float height = 0;
							// A horizontal row is as tall as its tallest item; an empty row gives
							// 0.
							ForEach(item => height = Math.Max(height, item.Bounds.Height));
							m_Height = height;
							break;
					}
				}
				return m_Height;
			}
		}
		///<summary>
		///</summary>
		///<param name="orientation">Spatial orientation of the new object.
		/// Only <see cref="SpatialOrientation.Horizontal"/> and <see cref="SpatialOrientation.Vertical"/> is allowed.</param>
		public LayoutItemRowColumn(SpatialOrientation orientation) : this(new ILayoutItem<T>[0], orientation) {
		}

		public LayoutItemRowColumn(System.Collections.Generic.IEnumerable<ILayoutItem<T>> enumerable, SpatialOrientation orientation) : base(enumerable) {
			// Any other orientation is rejected before the fields are set.
			if (SpatialOrientation.Vertical != orientation && SpatialOrientation.Horizontal != orientation) {
				throw new ArgumentOutOfRangeException("orientation");
			}
			Orientation = orientation;
			m_Width = -1;
			m_Height = -1;
		}

		private float m_Width;
		private float m_Height;
	}
}
