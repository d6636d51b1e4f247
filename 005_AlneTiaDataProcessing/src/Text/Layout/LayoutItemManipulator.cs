/*
 * Classifies how two items on the same page and line relate horizontally, and merges those that
 * touch or overlap. GetRelationship first filters by page, by Y distance against the layout's
 * Tolerance.Height and by compatibility of the contents. It then tests the horizontal spans in a
 * fixed order: containment, then adjacency at m1's left or right edge, then overlap, using a
 * margin derived from MergingTolerance. Merge accepts only adjacency or overlap and builds a new
 * item from m1's IMergeable contents.
 */
namespace AlneTia.Data.Processing.Text.Layout {
	using System;
	using System.Drawing;
	using AlneTia.Data.Processing.Interfaces;
	
	
	public class LayoutItemManipulator<T>
		where T : class
	{
		readonly IMergingLayout<T> Layout;
		
		public LayoutItemManipulator(IMergingLayout<T> layout) {
			Layout = layout;
		}
		
		public MutualRelationship GetRelationship(ILayoutItem<T> m1, ILayoutItem<T> m2) {
			if (m1.Page != m2.Page)
				return MutualRelationship.None;
			
			if (Math.Abs(m1.Bounds.Location.Y - m2.Bounds.Location.Y) > Layout.Tolerance.Height)
				return MutualRelationship.None;
			
			ICompatible<T> c1 = m1.Contents as ICompatible<T>;
			ICompatible<T> c2 = m2.Contents as ICompatible<T>;
			
			CoDirection direction = CoDirection.None;
			
			// The direction stays None unless both items' contents implement ICompatible<T>, which
			// makes the result None.
			if (null != c1 && null != c2) {
				bool comp12 = c1.CompatibleWith(m2.Contents);
				bool comp21 = c2.CompatibleWith(m1.Contents);
				
				if (comp12 && comp21)
					direction = CoDirection.Bidirectional;
				else if (comp12 || comp21) {
					if (comp12) {
						direction = CoDirection.Direct;
					} else {
						direction = CoDirection.Reversed;
					}
				}
			}
			
			if (CoDirection.None == direction)
				return MutualRelationship.None;
			
			// The geometric mean of the two heights. Example: heights 4 and 9 give sqrt(36) = 6. A
			// MergingTolerance of 0.5 is at most 2, so it acts as a factor and gives margin 3; a
			// MergingTolerance of 5 is used directly as margin 5.
			float height = (float) Math.Sqrt(m1.Bounds.Height * m2.Bounds.Height);
			float margin = Layout.MergingTolerance <= 2 ?
				height * Layout.MergingTolerance : Layout.MergingTolerance;
			
			
			// m2's span must lie inside m1's span widened by the full margin on the left and half
			// the margin on the right. Containment is tested before adjacency, so a contained item
			// is never reported as adjacent.
			if (new ComparablePair<float>(
				m1.Bounds.Left - margin,
				m1.Bounds.Right + .5f * margin).Contains(
					new ComparablePair<float>(m2.Bounds.Left, m2.Bounds.Right)
				)) {
					return MutualRelationship.LeftDominates;
				}
			
			if (new ComparablePair<float>(
				m2.Bounds.Left - .5f * margin,
				m2.Bounds.Right + margin).Contains(
					new ComparablePair<float>(m1.Bounds.Left, m1.Bounds.Right)
				)) {
					return MutualRelationship.RightDominates;
				}

			// m2's right edge near m1's left edge puts m2 just left of m1. This counts only when
			// direction carries the Reversed flag bits, which come from m2's contents accepting
			// m1's.
			if (new ComparablePair<float>(
				m1.Bounds.Left - margin,
				m1.Bounds.Left + margin).Contains(m2.Bounds.Right)
			   ) {
				if ((int)CoDirection.Reversed == ((int)CoDirection.Reversed & (int)direction))
					return MutualRelationship.HorizontalReversed;
				else
					return MutualRelationship.None;
			}
			// m2's left edge near m1's right edge puts m2 just right of m1. This counts only when
			// direction carries the Direct flag bits, which come from m1's contents accepting
			// m2's.
			if (new ComparablePair<float>(
				m1.Bounds.Right - margin,
				m1.Bounds.Right + margin).Contains(m2.Bounds.Left)) {
				if ((int)CoDirection.Direct == ((int)CoDirection.Direct & (int)direction))
					return MutualRelationship.HorizontalDirect;
				else
					return MutualRelationship.None;
			}

			if ( new ComparablePair<float>(m1.Bounds.Left, m1.Bounds.Right).OverlapsWith(
				new ComparablePair<float>(m2.Bounds.Left, m2.Bounds.Right))
			   ) {
				return MutualRelationship.Overlapping;
			}
			
			return MutualRelationship.None;
		}
		
		public ILayoutItem<T> Merge(ILayoutItem<T> m1, ILayoutItem<T> m2) {
			MutualRelationship relationship = GetRelationship(m1, m2);
			switch(relationship) {
				case MutualRelationship.None:
					throw new ArgumentException("Incompatible arguments.");
				case MutualRelationship.HorizontalDirect:
				case MutualRelationship.HorizontalReversed:
				case MutualRelationship.Overlapping:
					// The merged rectangle is the horizontal union of both spans; its vertical
					// extent and its page come from m1 alone.
					RectangleF bounds = RectangleF.FromLTRB(
						Math.Min(m1.Bounds.Left, m2.Bounds.Left),
						m1.Bounds.Top,
						Math.Max(m1.Bounds.Right, m2.Bounds.Right),
						m1.Bounds.Bottom);
					IMergeable<T> mergeable = m1.Contents as IMergeable<T>;
					if (null != mergeable)
						return new LayoutItem<T>(mergeable.MergeWith(m2.Contents), bounds, m1.Page);
					else
						throw new ArgumentException(String.Format("Cannot merge '{0}' and '{1}' ", m1, m2));
				// LeftDominates and RightDominates reach this branch.
				default:
					throw new NotImplementedException();
			}
		}
	}
}
