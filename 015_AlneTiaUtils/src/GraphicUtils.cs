using System;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlneTia.Utils
{
    /// <summary>
    /// Utility funkcie okolo robenia grafiky
    /// </summary>
    public class GraphicUtils
    {

        # region --------Graphics MODIFIERS--------------

        /// <summary>
        /// Sets Graphics object to high quality setting or low quality/high speed setting.
        /// </summary>
        /// <param name="g">Graphics object to modify.</param>
        /// <param name="highQuality">True sets ultra quality settings, false sets low
        /// quality settings (for an increased speed).</param>
        public static void SetGraphicsQuality(System.Drawing.Graphics g, bool highQuality)
        {
            if (highQuality)
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            }
            else
            {
                g.SmoothingMode = SmoothingMode.HighSpeed;
                g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                g.InterpolationMode = InterpolationMode.Low;
            }
        }
        #endregion

        public static bool PointInTriangle(Point p, Point triangleA, Point triangleB, Point triangleC)
        {
            // d1..d3 are cross products telling which side of each edge p lies on. For A(0,0),
            // B(4,0), C(0,4) and p(1,1) they are -4, -8 and -4. Products are computed in int, so
            // every coordinate difference product must fit in an int.
            int d1 = (triangleA.X - triangleB.X) * (p.Y - triangleB.Y) - (triangleA.Y - triangleB.Y) * (p.X - triangleB.X);
            int d2 = (triangleB.X - triangleC.X) * (p.Y - triangleC.Y) - (triangleB.Y - triangleC.Y) * (p.X - triangleC.X);
            int d3 = (triangleC.X - triangleA.X) * (p.Y - triangleA.Y) - (triangleC.Y - triangleA.Y) * (p.X - triangleA.X);
            // p is inside when no two signs disagree, so either winding works and zeros count as a
            // match. A point on an edge or a vertex is reported as inside.
            return !((d1 < 0 || d2 < 0 || d3 < 0) && (d1 > 0 || d2 > 0 || d3 > 0));
        }

        /// <summary>
        /// Obtain a new polygon that is a resized version of the polygon points
        /// passed by an amount defined by the scaleFactor
        /// </summary>
        /// <param name="points">The polygon points</param>
        /// <param name="scaleFactor">A float value by which the polygon should be scaled</param>
        /// <returns>A PointF[] containing the points of the new polygon</returns>

        public static PointF[] ResizePolygon(PointF[] points, float scaleFactor)
        {
            //copy the passed array
            PointF[] scaledPoints = (PointF[])points.Clone();

            //get the centroid of the polygon
            PointF centroid = GetPolygonCentroid(scaledPoints);

            //resize by resizing the x,y positions of the polygon points
            for (int i = 0; i < scaledPoints.Length; i++)
            {
                // Each vertex moves along the line from the centroid, so the centroid stays put.
                // For centroid (1,1), point (3,1) and factor 2 the result is (5,1). A factor of 1
                // changes nothing and a negative factor mirrors through the centroid.
                scaledPoints[i].X = centroid.X + (scaledPoints[i].X - centroid.X) * scaleFactor;
                scaledPoints[i].Y = centroid.Y + (scaledPoints[i].Y - centroid.Y) * scaleFactor;
            }
            // PointF is a struct, so the cloned array shares nothing with the input and the
            // caller's points stay unchanged.
            return scaledPoints;
        }

        /// <summary>
        /// Get a polygons co-ordinate center coordinates
        /// </summary>
        /// <param name="points">The polygon points</param>
        /// <returns>A Drawing.PointF containing the centroid coordinate</returns>
        public static PointF GetPolygonCentroid(PointF[] points)
        {
            PointF centroid;
            centroid = new PointF();

            int pointsLength = points.Length;

            //create a new array and copy the passed one - close the polygon
            PointF[] ctrdPointsArray = new PointF[points.Length + 1];
            for (int i = 0; i < points.Length; i++)
            {
                ctrdPointsArray[i] = points[i];
            }
            // Repeating the first vertex at the end lets index i + 1 reach the closing edge. An
            // empty array throws here.
            ctrdPointsArray[ctrdPointsArray.Length - 1] = points[0];

            centroid.X = 0f; centroid.Y = 0f;
            float signedArea = 0f;
            for (int i = 0; i < pointsLength; i++)
            {
                // This is a shoelace term, and the terms sum to twice the signed area, whose sign
                // follows the winding.
                float sum = (ctrdPointsArray[i].X * ctrdPointsArray[i + 1].Y) - (ctrdPointsArray[i + 1].X * ctrdPointsArray[i].Y);
                signedArea += sum;
                centroid.X = centroid.X + (ctrdPointsArray[i].X + ctrdPointsArray[i + 1].X) * sum;
                centroid.Y = centroid.Y + (ctrdPointsArray[i].Y + ctrdPointsArray[i + 1].Y) * sum;
            }

            //apply second part of formula
            float area = GetPolygonArea(points);
            // The area is an absolute value. A polygon with zero area (fewer than three distinct
            // points, or all collinear) divides by zero and yields NaN or infinity.
            centroid.X = (centroid.X / 6 / area);
            centroid.Y = (centroid.Y / 6 / area);

            //if the winding gave a negative signed area - check and fix the sign
            if (signedArea < 0)
            {
                // The sums carry the winding sign but the area does not, so the sign is flipped
                // back here. For the square (0,0),(2,0),(2,2),(0,2): signedArea 8, area 4, X sum
                // 24, and 24 / 6 / 4 = 1.
                centroid.X = -(centroid.X);
                centroid.Y = -(centroid.Y);
            }
            return centroid;
        }

        /// <summary>
        /// Obtain the area of this polygon
        /// </summary>
        /// <param name="points">The polygon points</param>
        /// <returns>A float value representing the area of this polygon</returns>
        private static float GetPolygonArea(PointF[] points)
        {
            int length = points.Length;

            //create a new array and copy the passed one - close the polygon
            PointF[] ctrdPointsArray = new PointF[points.Length + 1];
            for (int i = 0; i < points.Length; i++)
            {
                ctrdPointsArray[i] = points[i];
            }
            ctrdPointsArray[ctrdPointsArray.Length - 1] = points[0];

            float result = 0;
            for (int i = 0; i < length; i++)
            {
                // This is the trapezoid form of the shoelace sum, and its sign depends on the
                // winding, hence the Math.Abs.
                result = result + (ctrdPointsArray[i + 1].X - ctrdPointsArray[i].X) * (ctrdPointsArray[i + 1].Y + ctrdPointsArray[i].Y) / 2;
            }

            return Math.Abs(result);
        }
    }
}
