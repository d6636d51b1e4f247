/*
 * Declares a two-way mapping of points and rectangles between a source and a target coordinate
 * space, plus mapping modes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlneTia.Drawing.Drawing2D {
    public interface ILogicalSpace {
        PointF ToSource(PointF point);

        RectangleF ToSource(RectangleF rect);

        PointF ToTarget(PointF point);

        RectangleF ToTarget(RectangleF rect);
    }

    public enum MappingType {
        FitInside,
        FitWidth,
        Match
    }
}
