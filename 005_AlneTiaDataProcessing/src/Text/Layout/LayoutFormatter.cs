using System;
using System.Text;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text.Layout {
	///<summary>
	/// Utility class to produce string version of <see cref="ILayout{T}"/> instances.
	///</summary>
	public class LayoutFormatter<T> {
		///<summary>
		/// If true, the overall bounds of the layout will be considered.
		///</summary>
		public readonly bool ConsiderBounds;
		///<summary>
		/// The layout that is to be transformed into a string.
		///</summary>
		public readonly ILayout<T> Layout;

		///<summary>
		///</summary>
		///<param name="layout">Layout to be transformed into a string. Can not be <value>null</value>.</param>
		///<param name="considerBounds">Tells the formatter to consider the overall bounds of the given <paramref name="layout"/>.</param>
		public LayoutFormatter(ILayout<T> layout, bool considerBounds) {
			if (null == layout) {
				throw new ArgumentNullException("layout");
			}
			// Upper bound for the character-width search; it is lowered each time a tried width
			// overlaps.
			CurrentWidth = 1000f;
			Layout = layout;
			ConsiderBounds = considerBounds;
		}
		///<summary>
		/// Constructor that sets <see cref="ConsiderBounds"/> flag to <value>false</value>.
		///</summary>
		///<param name="layout">Layout to be transformed into a string. Can not be <value>null</value>.</param>
		public LayoutFormatter(ILayout<T> layout) : this(layout,false) {
		}

		///<summary>
		/// Transforms the <see cref="Layout"/> instance into a string.
		///</summary>
		public string Format() {
			if (0 == Layout.Items.Count) {
				return String.Empty;
			}
			// A single cell is returned as is, without padding or line break.
			if (1 == Layout.Rows.Count && 1 == Layout.Columns.Count) {
				return Layout.Rows[0][0].Contents.ToString();
			}
			var builder = new StringBuilder();
			var charWidth = GetMaximalCharWidth(CurrentWidth);
			for (var r = 0; r < Layout.Rows.Count; r++) {
				var row = Layout.Rows[r];
				var line = new StringBuilder();
				for (var c = 0; c < row.Count; c++) {
					var left = row[c].Bounds.Left;
					if (left < 0) {
						continue; // Don't know how to handle negative yet
					}
					if (0 == c) {
						// Indent by the left edge in characters, e.g. left 50 at width 10 gives 5
						// spaces.
						var padding = (int) Math.Round((left/charWidth));
						line.Append(new string(' ', padding));
					} // column init
					else {
						// get the maximal space between this and the previous
						var padRight = (int) Math.Round(left / charWidth) - line.Length;
						var padBetween = (int) Math.Round((left / charWidth) - (row[c - 1].Bounds.Right / charWidth));
						// E.g. width 10, left 100, previous right 80: line length 7 gives 3
						// spaces, length 12 gives the 2-space gap; when both are zero or less
						// nothing is added.
						var checkMin = Math.Min(padRight, padBetween);
						var checkMax = Math.Max(padRight, padBetween);
						if (0 < checkMin) {
							if (padRight > 0) {
								line.Append(new string(' ', padRight));
							}
						}
						else if (0 < checkMax) {
							line.Append(new string(' ', checkMax));
						}
					} // column not init
					var content = row[c].Contents.ToString();
					line.Append(content);
				} // iterating columns
				// decide if the row needs break lines above
				if (0 != r) {
					var current = row.Height;
					var prev = Layout.Rows[r - 1].Height;
					// Geometric mean of both row heights, e.g. 10 and 40 give 20.
					var minHeight = (float) Math.Sqrt((double) prev*current);
					var space = ((int) Layout.YAxisOrder*(Layout.Rows[r - 1][0].Bounds.Top - Layout.Rows[r][0].Bounds.Top));
					space -= minHeight;
					var factor = 1f;
					switch (Layout.YAxisOrder) {
						case YAxisOrder.Descending:
							factor = 1.16f;
							break;
						case YAxisOrder.Ascending:
							factor = .83f;
							break;
					}
					// E.g. space 50, minHeight 20, factor 1.16: 30/23.2 truncates to 1 blank line.
					var rows = (int) ((space)/(factor * minHeight));
					if (0 < rows) {
						while (rows-- != 0) {
							builder.Append("\r\n");
						}
					}
				} // persisting breaklines
				// Adding the row, when done
				builder.AppendFormat("{0}\r\n", line.ToString());
			} // iterating rows
			// after iterating everything
			return builder.ToString();
		}

		private float CurrentWidth{get;set;}
		/// <summary>
		/// A width without overlaps moves halfway up towards CurrentWidth, the last overlapping
		/// width, until the step is under 0.2; an overlapping width becomes CurrentWidth and is
		/// halved, stopping below 1.
		/// </summary>
		private float GetMaximalCharWidth(float attempt) {
			if (!HasOverlaps(attempt)) {
				var next = (attempt + CurrentWidth)/2f;
				if (Math.Abs(attempt - next) < .2f) {
					return attempt;
				}
				return GetMaximalCharWidth(next);
			}
			CurrentWidth = attempt;
			if (attempt < 1) {
				return attempt;
			}
			return GetMaximalCharWidth(attempt/2f);
		}
		/// <summary>
		/// Overlap means the text at charWidth per character plus half the gap passes the next
		/// item's left edge; the last item is checked only with ConsiderBounds.
		/// </summary>
		private bool HasOverlaps(float charWidth) {
			// main check for overlaps
			foreach (var row in Layout.Rows) {
				for (var i = 0; i < row.Count; i++) {
					float right;
					float data = 0f;
					if (i == row.Count - 1) {
						// last item gets its bounds followed
						if (ConsiderBounds) {
							right = Layout.Bounds.Right;
						}
						else {
							right = Single.MaxValue;
						}
					}
					else {
						right = row[i + 1].Bounds.Left;
						data = row[i + 1].Bounds.Left - row[i].Bounds.Right;
					}
					if (row[i].Bounds.Left + (charWidth*row[i].Contents.ToString().Length) + data/2 > right) {
						return true;
					} // overlap found
				} // iterating items in a row
			} // iterating rows
			return false;
		}
	}
}
