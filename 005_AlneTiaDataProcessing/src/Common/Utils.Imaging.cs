using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Encoder = System.Drawing.Imaging.Encoder;

namespace AlneTia.Data.Processing.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// JPEG and BMP encoding helpers built on GDI+ codecs.
        /// </summary>
        public static class Imaging
        {

            #region public properties


            /// <summary>
            /// Named presets that map to fixed JPEG quality numbers in GetJpegStream.
            /// </summary>
            public enum JpegQuality
            {
                VeryLow,
                OptimizeForSmallerSize,
                BestCompressionToQualityRatio,
                OptimizeForQuality,
                BestPossible
            }


            #endregion


            #region public methods


            /// <summary>
            /// Converts an image to jpeg and returns a MemoryStream holding the jpeg data.
            /// </summary>
            /// <param name="image">The image to convert.</param>
            /// <param name="quality">Quality, between 1 and 100.</param>
            /// <returns>A MemoryStream of this image jpeg-encoded with the quality given.</returns>
            public static MemoryStream GetJpegStream(Image image, int quality)
            {
                if (image == null) throw new ArgumentNullException("image");
                // Quality 0 is rejected as well as values above 100.
                if (quality <= 0 || quality > 100) throw new ArgumentOutOfRangeException("quality", "The quality must be between 1 and 100.");

                ImageCodecInfo _jpegCodec = GetCodec(ImageFormat.Jpeg);
                MemoryStream _mstream = new MemoryStream();

                EncoderParameters _eParams = new EncoderParameters(1);
                _eParams.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                // The stream is left positioned at its end after Save, so callers must rewind it
                // before reading.
                image.Save(_mstream, _jpegCodec, _eParams);
                return _mstream;
            }


            /// <summary>
            /// Converts an image to jpeg and returns a MemoryStream holding the jpeg data.
            /// </summary>
            /// <param name="image">The image to convert.</param>
            /// <param name="quality">Quality setting, ranging from very low to best possible.</param>
            /// <returns>A MemoryStream of this image jpeg-encoded with the quality given.</returns>
            public static MemoryStream GetJpegStream(Image image, JpegQuality quality)
            {
                // The presets map to qualities 33, 56, 75, 87 and 100.
                switch (quality)
                {
                    case JpegQuality.VeryLow: return GetJpegStream(image, 33);
                    case JpegQuality.OptimizeForSmallerSize: return GetJpegStream(image, 56);
                    case JpegQuality.BestCompressionToQualityRatio: return GetJpegStream(image, 75);
                    case JpegQuality.OptimizeForQuality: return GetJpegStream(image, 87);
                    case JpegQuality.BestPossible: return GetJpegStream(image, 100);
                    default:
                        // Reached only by casting an undefined number to JpegQuality.
                        throw new NotImplementedException(string.Format("Not supported jpeg quality: '{0}'.", Enum.GetName(typeof(JpegQuality), quality)));
                }
            }


            /// <summary>
            /// Converts an image to 24bpp bmp and returns a MemoryStream holding the data.
            /// </summary>
            /// <param name="image">The image to convert.</param>
            /// <returns>A MemoryStream of this image 24bpp bmp-encoded.</returns>
            public static MemoryStream GetBmp24bppStream(Image image)
            {
                ImageCodecInfo _bmpCodec = GetCodec(ImageFormat.Bmp);
                MemoryStream _mstream = new MemoryStream();

                EncoderParameters _eParams = new EncoderParameters(1);
                // Asks the BMP encoder for 24 bits per pixel, which drops any alpha channel.
                _eParams.Param[0] = new EncoderParameter(Encoder.ColorDepth, 24);
                image.Save(_mstream, _bmpCodec, _eParams);
                return _mstream;
            }


            /// <summary>
            /// Retrieves the codec for the image format given.
            /// </summary>
            /// <param name="format">Requested codec format.</param>
            /// <returns>Codec for the format given.</returns>
            public static ImageCodecInfo GetCodec(ImageFormat format)
            {
                if (format == null) throw new ArgumentNullException("format");
                // Finds the installed encoder whose format id matches the requested format.
                ImageCodecInfo _codec = new List<ImageCodecInfo>(ImageCodecInfo.GetImageEncoders()).Find(delegate(ImageCodecInfo candidate) { return format.Guid.Equals(candidate.FormatID); });
                // Throws when no encoder exists for the format rather than returning null.
                if (_codec == null) throw new ArgumentOutOfRangeException("format", "Codec not found.");
                return _codec;
            }


            #endregion

        }
    }
}
