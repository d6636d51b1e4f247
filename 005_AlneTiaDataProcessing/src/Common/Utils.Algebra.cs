/*
 * Static helpers for 2D affine matrices: a determinant of the linear part, and a distance that
 * combines how far two matrices differ in determinant and in translation.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlneTia.Data.Processing.Common
{
    public static partial class Utils
    {
        public static class Algebra
        {

            #region public methods


            /// <summary>
            /// Elements is laid out as m11, m12, m21, m22, dx, dy, so this is the determinant of
            /// the 2x2 linear part; translation is ignored.
            /// </summary>
            public static float GetDeterminant(Matrix m)
            {
                var _ele = m.Elements;
                return _ele[0] * _ele[3] - _ele[1] * _ele[2];
            }


            public static double GetDistance(Matrix left, Matrix right)
            {
                // The result is Euclidean in two terms, the difference in determinant and the
                // distance between offsets; identity against identity translated by (3, 4) gives
                // dDet 0, dOrigin 5, result 5.
                double dDet = GetDeterminant(left) - GetDeterminant(right);
                double dOrigin = AlneTia.Data.Processing.Common.Utils.Geometry.GetDistance(new PointF(left.Elements[4], left.Elements[5]), new PointF(right.Elements[4], right.Elements[5]));
                return System.Math.Sqrt(dDet * dDet + dOrigin * dOrigin);
            }


            #endregion

        }
    }
}
