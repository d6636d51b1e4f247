/*
 * Maps points and rectangles between two 2D coordinate spaces using a GDI+ Matrix and a cached
 * inverse of it. ToSource applies the matrix itself and ToTarget applies the inverse. CreateFrom
 * builds a matrix that maps a rectangle placed inside a target area onto the corners of a source
 * rectangle. The inverse is held in an Observable and is rebuilt through the Translated event
 * after each Translate call; the Observable's ValueChanging handler disposes the matrix passed in
 * its event arguments.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Drawing.Drawing2D
{
    public class SpaceTransformer : IDisposable, ICloneable, ILogicalSpace
    {
        /// <summary>
        /// Cached inverse of Matrix that ToTarget and InversionMatrix read. It is rebuilt only
        /// through the Translated handler, so changes made directly to the public Matrix object
        /// leave it as it was.
        /// </summary>
        private readonly Observable<Matrix> _inversion;
        public readonly Matrix Matrix;

        /// <summary>
        /// A single instance shared by every caller, so calling Translate or Dispose on it affects
        /// all users.
        /// </summary>
        public static SpaceTransformer Identity { get; private set; }

        static SpaceTransformer()
        {
            Identity = new SpaceTransformer(new Matrix());
        }

        public SpaceTransformer(Matrix matrix)
        {
            if (null == matrix)
            {
                throw new ArgumentNullException("matrix");
            }
            Matrix = matrix;
            _inversion = new Observable<Matrix>(CreateInversionMatrix(matrix));
            // Each time the cached inverse is replaced, this handler disposes the matrix carried
            // in the event arguments.
            _inversion.ValueChanging += delegate(object s, SimpleEventArgs<Matrix> e)
            {
                e.Value.Dispose();
            };

            // Subscribing here keeps Translated non-null, so Translate can raise it without a null
            // check, and the inverse follows every translation.
            Translated += delegate(object s, EventArgs e)
            {
                _inversion.Value = CreateInversionMatrix(Matrix);
            };
        }

        private Matrix CreateInversionMatrix(Matrix matrix)
        {
            Matrix inverted = matrix.Clone();
            inverted.Invert();
            return inverted;
        }

        /// <summary>
        /// Clones only the matrix: the new instance computes its own inverse and does not receive
        /// this instance's Translated subscribers.
        /// </summary>
        public object Clone()
        {
            return new SpaceTransformer(Matrix.Clone());
        }

        public void Translate(float dx, float dy)
        {
            Translate(new SizeF(dx, dy));
        }

        public void Translate(SizeF vector)
        {
            // The Matrix.Translate(float, float) overload prepends the translation, so the offset
            // is applied to points before the existing transform.
            Matrix.Translate(vector.Width, vector.Height);
            Translated(this, new EventArgs());
        }

        public event EventHandler Translated;

        public Matrix InversionMatrix
        {
            get
            {
                return _inversion.Value;
            }
        }

        /// <summary>
        /// Disposes the forward matrix and then clears the cached inverse through the Observable,
        /// so neither matrix may be used afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Matrix.Dispose();
            _inversion.Value = null;
        }

        public RectangleF ToSource(RectangleF rect)
        {
            PointF[] points = new PointF[]{
                new PointF(rect.Left, rect.Top),
                new PointF(rect.Right, rect.Bottom),
            };
            // Only the top-left and bottom-right corners are transformed. If the matrix flips an
            // axis, the transformed top can end up below the bottom, and FromLTRB then yields a
            // negative Height.
            Matrix.TransformPoints(points);
            return RectangleF.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
        }

        public PointF ToSource(PointF point)
        {
            PointF[] points = new PointF[] { point };
            Matrix.TransformPoints(points);
            return points[0];
        }

        public RectangleF ToTarget(RectangleF rect)
        {
            PointF[] points = new PointF[]{
                new PointF(rect.Left, rect.Top),
                new PointF(rect.Right, rect.Bottom),
            };
            // Same two-corner approach as ToSource, but using the inverse, so it maps points from
            // source space back into target space.
            InversionMatrix.TransformPoints(points);
            return RectangleF.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
        }

        public PointF ToTarget(PointF point)
        {
            PointF[] points = new PointF[] { point };
            InversionMatrix.TransformPoints(points);
            return points[0];
        }

        /// <summary>
        /// Works out a rectangle r inside target according to mapping, then builds a matrix that
        /// sends r onto the three corner points taken from source. Either rectangle equal to
        /// RectangleF.Empty throws ArgumentNullException.
        /// </summary>
        public static SpaceTransformer CreateFrom(RectangleF target, RectangleF source, MappingType mapping)
        {
            if (RectangleF.Empty == target)
            {
                throw new ArgumentNullException("target");
            }
            if (RectangleF.Empty == source)
            {
                throw new ArgumentNullException("source");
            }
            PointF[] rect;
            // Zero or negative heights take the else branch. Example: Top=10, Height=-4 gives
            // Bottom=6, so the points are (L,6), (L+W,6), (L,10), and the third point lands back
            // on Top.
            if (0 < source.Height)
            {
                rect = new PointF[]{
                    new PointF(source.Left, source.Top),
                    new PointF(source.Left + source.Width, source.Top),
                    new PointF(source.Left, source.Top + source.Height),
                };
            }
            else
            {
                rect = new PointF[]{
                    new PointF(source.Left, source.Bottom),
                    new PointF(source.Left + source.Width, source.Bottom),
                    new PointF(source.Left, source.Bottom - source.Height),
                };
            }

            RectangleF r = RectangleF.Empty;
            switch (mapping)
            {
                case MappingType.FitInside:
                    {
                        // Compares aspect ratios, width over height. Example: target 200x100 (arp
                        // 2) with source 50x50 (ats 1) takes this branch: w = 100*50/50 = 100,
                        // centred at Left+100, so r spans Left+50 to Left+150 at full height.
                        double arp = target.Width / (double)target.Height;
                        double ats = source.Width / (double)source.Height;
                        if (arp > ats)
                        {
                            // make r smaller according to the y axis
                            float w = (float)Math.Abs(target.Height * source.Width / (float)source.Height);
                            float x = target.Left + (float)target.Width / 2.0f;
                            r = RectangleF.FromLTRB
                            (
                                x - (w / 2.0f), target.Top,
                                x + (w / 2.0f), target.Bottom
                            );
                        }
                        else
                        {
                            // The target is relatively narrower than the source, so the whole
                            // width is used instead. Example: target 100x200 with source 50x50
                            // falls through to FitWidth.
                            return CreateFrom(target, source, MappingType.FitWidth);
                        }
                    }
                    break;
                case MappingType.FitWidth:
                    {
                        // Height follows the source ratio at full target width. Example: target
                        // 100x200 with source 50x50 gives height 100, centred at Top+100, so r
                        // spans Top+50 to Top+150.
                        float height = (float)target.Width * (float)source.Height / (float)source.Width;
                        float y = target.Top + (float)target.Height / 2.0f;
                        r = RectangleF.FromLTRB
                        (
                            target.Left, y - (height / 2.0f),
                            target.Right, y + (height / 2.0f)
                        );
                    }
                    break;
                case MappingType.Match:
                    // Uses the whole target, so the source is stretched without keeping its aspect
                    // ratio.
                    r = target;
                    break;
                default:
                    throw new NotImplementedException();
            }
            // This Matrix constructor maps rectangle r onto the parallelogram given by the three
            // points in rect: upper-left, upper-right and lower-left.
            return new SpaceTransformer(new Matrix(r, rect));
        }

        /// <summary>
        /// Returns the transformer's own Matrix rather than a copy, so changing or disposing the
        /// result affects this transformer.
        /// </summary>
        public static implicit operator Matrix(SpaceTransformer transformer)
        {
            return transformer.Matrix;
        }
    }
}
