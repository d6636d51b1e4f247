/*
 * Value-type geometry helpers on System.Drawing rectangles, points and sizes: percentage
 * inflation, vector length and point distance, edge normalisation, area, bounding unions and
 * overlap ratios. Most take and return copies; only InflateByPercent changes its argument, through
 * ref. Overlap and union work on Intersect and Union results, with Empty used as the marker for no
 * rectangle yet or no overlap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AlneTia.Data.Processing.Common
{
    public static partial class Utils
    {
        public static class Geometry
        {

            #region public methods


            /// <summary>
            /// Alters the specified rectangle to be larger(!) by defining a percentage.
            /// </summary>
            /// <param name="rectangle">The rectangle to modify.</param>
            /// <param name="percent">The percentage of how much larger it should become.</param>
            public static void InflateByPercent(ref RectangleF rectangle, float percent)
            {
                // Inflate grows each side by the vector, so the total grows by twice the
                // percentage: 100 x 50 at 10% gives vector (10, 5) and a 120 x 60 rectangle.
                SizeF _vector = new SizeF(rectangle.Width * percent / 100.0f, rectangle.Height * percent / 100.0f);
                rectangle.Inflate(_vector);
            }


            /// <summary>
            /// Euclidean length of the size taken as a vector; (3, 4) gives 5.
            /// </summary>
            public static double GetLength(SizeF vector)
            {
                return Math.Sqrt(vector.Width * vector.Width + vector.Height * vector.Height);
            }


            public static double GetDistance(PointF p1, PointF p2)
            {
                double dX = p1.X - p2.X;
                double dY = p1.Y - p2.Y;
                return Math.Sqrt(dX * dX + dY * dY);
            }


            /// <summary>
            /// Returns the longer vector; when both lengths are equal, vector2 is returned.
            /// </summary>
            public static SizeF Max(SizeF vector1, SizeF vector2)
            {
                if (GetLength(vector1) > GetLength(vector2)) return vector1;
                return vector2;
            }


            /// <summary>
            /// Swapping edges makes width and height non-negative: X 10 with Width -4 has Left 10
            /// and Right 6, and comes back as Left 6, Right 10, Width 4.
            /// </summary>
            public static Rectangle Normalize(Rectangle rect)
            {
                int left = Math.Min(rect.Left, rect.Right), right = Math.Max(rect.Left, rect.Right);
                int top = Math.Min(rect.Top, rect.Bottom), bottom = Math.Max(rect.Top, rect.Bottom);
                return Rectangle.FromLTRB(left, top, right, bottom);
            }


            public static RectangleF Normalize(RectangleF rect)
            {
                float left = Math.Min(rect.Left, rect.Right), right = Math.Max(rect.Left, rect.Right);
                float top = Math.Min(rect.Top, rect.Bottom), bottom = Math.Max(rect.Top, rect.Bottom);
                return RectangleF.FromLTRB(left, top, right, bottom);
            }


            /// <summary>
            /// The two points may be given in any order; normalising turns them into a rectangle
            /// with non-negative size.
            /// </summary>
            public static Rectangle RectFromPoints(Point p1, Point p2)
            {
                return Normalize(Rectangle.FromLTRB(p1.X, p1.Y, p2.X, p2.Y));
            }


            /// <summary>
            /// The plain product of width and height, so a rectangle with one negative dimension
            /// gives a negative area unless it is normalised first.
            /// </summary>
            public static int AreaOf(Rectangle rect)
            {
                return rect.Width * rect.Height;
            }


            public static float AreaOf(RectangleF rect)
            {
                return rect.Width * rect.Height;
            }


            /// <summary>
            /// The first rectangle is taken as is, so the result does not grow to include the
            /// origin; empty input returns RectangleF.Empty.
            /// </summary>
            public static RectangleF GetContiguousRectangle(IEnumerable<RectangleF> rectangles)
            {
                RectangleF _output = RectangleF.Empty;

                foreach (RectangleF _rectangle in rectangles)
                {
                    if (RectangleF.Empty != _output) _output = RectangleF.Union(_output, _rectangle);
                    else _output = _rectangle;
                }

                return _output;
            }


            /// <summary>
            /// Integer counterpart of the RectangleF overload, with the same first-element and
            /// empty-input handling.
            /// </summary>
            public static Rectangle GetContiguousRectangle(IEnumerable<Rectangle> rectangles)
            {
                Rectangle _output = Rectangle.Empty;

                foreach (Rectangle _rectangle in rectangles)
                {
                    if (Rectangle.Empty != _output) _output = Rectangle.Union(_output, _rectangle);
                    else _output = _rectangle;
                }

                return _output;
            }


            /// <summary>
            /// Determine how much of <c>test</c> is in <c>master</c>.
            /// </summary>
            /// <param name="master">The master rectangle to search in.</param>
            /// <param name="test">The rectangle to be searched in <c>master</c>.</param>
            /// <returns>A value between 0 (rectangle doesn't belong at all) and 1 (rectangle fully belongs).</returns>
            public static float Belongs(RectangleF master, RectangleF test)
            {
                // RectangleF is a struct, so Intersect changes only this copy and master is left
                // untouched.
                RectangleF _intersect = master;
                _intersect.Intersect(test);

                if (RectangleF.Empty.Equals(_intersect)) return 0.0f;
                // Master (0, 0, 10, 10) and test (5, 0, 10, 10) intersect in a 5 x 10 area of 50
                // against test's 100, giving 0.5.
                return AreaOf(_intersect) / AreaOf(test);
            }


            #endregion

        }
    }
}
