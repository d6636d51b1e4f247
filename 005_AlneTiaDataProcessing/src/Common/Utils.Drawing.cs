/*
 * GDI+ image helpers: drawing an image with reduced opacity, producing a greyscale copy, and
 * rewriting every pixel of a bitmap through a caller-supplied callback. The first two build a
 * ColorMatrix and apply it through ImageAttributes while drawing. The callback path locks the
 * bitmap's bits, reads and writes each pixel in place, and then unlocks them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AlneTia.Data.Processing.Common
{
    public static partial class Utils
    {
        public static class Drawing
        {

            #region public delegates


            /// <summary>
            /// The callback receives one pixel as a packed 32-bit ARGB value with its coordinates
            /// and the caller's param, and returns the value to store in that pixel.
            /// </summary>
            public delegate uint ProcessBitmapCallback(uint color, int x, int y, object param);


            #endregion


            #region public methods


            public static void DrawTransparent(Graphics g, Rectangle target, Image source, float transparency)
            {
                // Valid values run from 0 inclusive to 1 exclusive; 0 draws the image opaque and
                // 0.25 keeps 75% of each pixel's alpha.
                if (transparency < 0 || transparency >= 1)
                {
                    throw new ArgumentException("transparency must be between 0 and 1", "transparency");
                }


                if (g == null) throw new ArgumentNullException("g");
                if (source == null) throw new ArgumentNullException("source");


                ImageAttributes _attributes = new ImageAttributes();

                // Identity except the alpha diagonal entry, so colour channels pass through
                // unchanged and alpha is scaled by 1 - transparency.
                ColorMatrix _matrix = new ColorMatrix(new float[][]
                {
                    new float[] { 1.0f, 0.0f, 0.0f, 0.0f, 0.0f },
                    new float[] { 0.0f, 1.0f, 0.0f, 0.0f, 0.0f },
                    new float[] { 0.0f, 0.0f, 1.0f, 0.0f, 0.0f },
                    new float[] { 0.0f, 0.0f, 0.0f, 1.0f - transparency, 0.0f },
                    new float[] { 0.0f, 0.0f, 0.0f, 0.0f, 1.0f }
                });

                _attributes.SetColorMatrix(_matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                // The whole source, measured in pixels, is scaled into target.
                g.DrawImage(source, target, 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, _attributes);
            }


            public static Image CreateBW(Image image)
            {
                ImageAttributes _attributes = new ImageAttributes();

                // Each column weights red 0.299, green 0.587 and blue 0.114, so all three output
                // channels get the same luma sum; pure red 255 becomes about 76 grey, and alpha is
                // kept.
                ColorMatrix _matrix = new System.Drawing.Imaging.ColorMatrix(new float[][]
                {
                    new float[] { 0.299f, 0.299f, 0.299f, 0.0f, 0.0f },
                    new float[] { 0.587f, 0.587f, 0.587f, 0.0f, 0.0f },
                    new float[] { 0.114f, 0.114f, 0.114f, 0.0f, 0.0f },
                    new float[] { 0.0f, 0.0f, 0.0f, 1.0f, 0.0f },
                    new float[] { 0.0f, 0.0f, 0.0f, 0.0f, 1.0f }
                });

                _attributes.SetColorMatrix(_matrix);

                // The input image is left unchanged; the caller gets a new bitmap of the same size
                // and owns it.
                Bitmap _bmp = new Bitmap(image.Width, image.Height);
                using (Graphics _g = Graphics.FromImage(_bmp))
                {
                    _g.DrawImage(image, new Rectangle(0, 0, _bmp.Width, _bmp.Height), 0, 0, _bmp.Width, _bmp.Height, GraphicsUnit.Pixel, _attributes);
                }

                return _bmp;
            }

            
            public static void ProcessBitmap(Bitmap bitmap, Utils.Drawing.ProcessBitmapCallback callback, object param)
            {
                // Locking as Format32bppArgb presents every pixel as 4 bytes whatever the bitmap's
                // own format, which is what the offset arithmetic and the ReadInt32/WriteInt32
                // calls rely on.
                BitmapData _data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                if (_data != null)
                {
                    for (int y = 0; y < _data.Height; y++)
                    {
                        for (int x = 0; x < _data.Width; x++)
                        {
                            // Rows are taken as Width pixels of 4 bytes each; with Width 10, pixel
                            // (2, 1) sits at 4 * (10 + 2) = 48.
                            int _offset = 4 * (y * _data.Width + x);

                            uint _color = (uint)Marshal.ReadInt32(_data.Scan0, _offset);
                            // The unchecked cast keeps the callback's bit pattern, so colours with
                            // alpha above 0x7F are stored as negative ints without an overflow
                            // error.
                            Marshal.WriteInt32(_data.Scan0, _offset, unchecked((int)callback.Invoke(_color, x, y, param)));
                        }
                    }

                    // Unlocking writes the modified pixels back into the bitmap.
                    bitmap.UnlockBits(_data);
                }
                else throw new InvalidOperationException("Could not lock bitmap data");
            }


            /// <summary>
            /// Same as the three-argument overload, with the callback's param always null.
            /// </summary>
            public static void ProcessBitmap(Bitmap bitmap, Utils.Drawing.ProcessBitmapCallback callback)
            {
                ProcessBitmap(bitmap, callback, null);
            }


            #endregion

        }
    }
}
