/*
 * Extracts distinct images and the text of a PDF file with Aspose.Pdf's PdfExtractor, using a
 * licence that the constructor loads once from an embedded resource. Both public methods throw
 * PdfException when the licence flag is false or the file is missing, then bind a read-only
 * FileStream to a fresh extractor. Each image is copied into a byte array, decoded with
 * System.Drawing to check its pixel size and side ratio, and compared byte by byte with the images
 * already kept. Other failures are logged and rethrown unchanged.
 */
namespace AlneTia.Imaging.PDF.Extraction {
    #region

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using AlneTia.Common;
    using Aspose.Pdf;
    using AlneTia.Imaging.PDF.Extraction.Exceptions;
    using Aspose.Pdf.Facades;
    using Image = System.Drawing.Image;

    #endregion

    public class ExtractDataFromPdf {
        #region Fields

        /// <summary>
        /// Written only by the constructor, and read by both public methods and the LicenceOkay
        /// property.
        /// </summary>
        private readonly bool licenceWasSet;
        private readonly Log logger = new Log(MethodBase.GetCurrentMethod().ReflectedType);

        #endregion

        /// <summary>
        /// A missing resource leaves licenceWasSet false with nothing logged; only exceptions while
        /// applying the licence are logged.
        /// </summary>
        public ExtractDataFromPdf() {
            try {
                Stream licenseStream =
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "AlneTia.Imaging.PDF.Extraction.Aspose.Pdf.lic");
                if (licenseStream != null) {
                    var license = new License();
                    license.SetLicense(licenseStream);
                    licenceWasSet = true;
                }
            } catch (Exception exception) {
                this.logger.Fatal("Error while loading the Aspose.Pdf license", exception);
                licenceWasSet = false;
            }
        }

        #region Properties

        public bool LicenceOkay {
            get { return licenceWasSet; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the distinct images that pass both pixel filters, in extraction order.
        /// minimalSize bounds the longer side in pixels, and maxWidthHeightRatio bounds the longer
        /// side divided by the shorter one. Zero or a negative value turns a filter off, so passing
        /// 0 and 0 keeps every decodable, non-duplicate image.
        /// </summary>
        public List<byte[]> GetImagesAsByteArray(string pdfFilenamePath, int minimalSize, double maxWidthHeightRatio) {
            // These guards run before the try block, so their exceptions are not logged.
            if (!this.licenceWasSet) {
                throw new PdfException("The Aspose.pdf licence was not loaded");
            }

            if (!File.Exists(pdfFilenamePath)) {
                throw new PdfException("File '" + pdfFilenamePath + "' does not exist");
            }

            var ret = new List<byte[]>();

            try {
                var extractor = new PdfExtractor();

                using (var fileStream = new FileStream(pdfFilenamePath, FileMode.Open, FileAccess.Read)) {
                    extractor.BindPdf(fileStream);

                    extractor.ExtractImage();

                    while (extractor.HasNextImage()) {
                        using (Stream stream = new MemoryStream()) {
                            extractor.GetNextImage(stream);
                            stream.Position = 0;
                            // Each image is copied in full before any filter runs, because the
                            // same bytes feed the decode, the duplicate check and the result list.
                            var bytes1 = new byte[stream.Length];
                            var len = (int)stream.Length;
                            var bytesRead = 0;
                            while (len > 0) {
                                int c = stream.Read(bytes1, bytesRead, len);

                                if (c == 0) {
                                    break;
                                }

                                bytesRead += c;
                                len -= c;
                            }

                            // The stream is left at its end by the copy loop, so it is rewound
                            // before Image.FromStream reads it.
                            stream.Position = 0;
                            using (Image image = Image.FromStream(stream)) {
                                // Using the longer and shorter side makes both filters independent
                                // of orientation, so 200x800 and 800x200 are judged alike.
                                var longerSide = Math.Max(image.Width, image.Height);
                                var shorterSide = Math.Min(image.Width, image.Height);
                                // Example: with minimalSize 300 and a ratio of 3, a 250x250 image
                                // fails on size and an 800x200 image fails with a ratio of 4. A
                                // 600x200 image, at exactly 3, is kept.
                                if ((minimalSize > 0 && longerSide < minimalSize) ||
                                    (maxWidthHeightRatio > 0.0 && (longerSide / (float)shorterSide > maxWidthHeightRatio) ||
                                     this.ByteArrayListContainsArray(ret, bytes1))) {
                                    continue;
                                }

                                // Only the first copy of identical image bytes is added, because
                                // later copies match it in ByteArrayListContainsArray.
                                ret.Add(bytes1);
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                // Decoding errors from Image.FromStream land here too, so one unreadable image
                // aborts the whole call with no partial result.
                this.logger.Fatal("Error in GetImagesAsByteArray", exception);
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Returns the extracted text, or an empty string when the extractor writes nothing.
        /// </summary>
        public string GetText(string pdfFilenamePath) {
            if (!this.licenceWasSet) {
                throw new PdfException("The Aspose.pdf licence was not loaded");
            }

            if (!File.Exists(pdfFilenamePath)) {
                throw new PdfException("File '" + pdfFilenamePath + "' does not exist");
            }

            string outputText = string.Empty;

            try {
                var extractor = new PdfExtractor();

                using (var fileStream = new FileStream(pdfFilenamePath, FileMode.Open, FileAccess.Read)) {
                    extractor.BindPdf(fileStream);
                    extractor.ExtractTextMode = 1;
                    extractor.ExtractText();

                    using (Stream stream = new MemoryStream()) {
                        extractor.GetText(stream);
                        if (stream.Length > 0) {
                            stream.Position = 0;
                            // Latin-1 turns each output byte into one character, so decoding
                            // cannot fail on any byte value.
                            Encoding encoding = Encoding.GetEncoding("ISO-8859-1");
                            using (var streamReader = new StreamReader(stream, encoding)) {
                                outputText = streamReader.ReadToEnd();
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                this.logger.Fatal("Error in GetText", exception);
                throw;
            }

            // Turns bare line feeds into CRLF, and existing CRLF pairs gain an extra CR.
            outputText = outputText.Replace("\n", "\r\n");

            return outputText;
        }
        #endregion

        #region Methods

        private bool ByteArrayListContainsArray(IEnumerable<byte[]> byteArrayList, byte[] byteArray) {
            foreach (byte[] listByteArray in byteArrayList) {
                if (listByteArray.Length == byteArray.Length && ByteArraysAreEqual(listByteArray, byteArray)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Content equality: the same reference or two nulls gives true, while one null or unequal
        /// lengths gives false.
        /// </summary>
        private static unsafe bool ByteArraysAreEqual(byte[] byteArray1, byte[] byteArray2) {
            if (byteArray1 == byteArray2) {
                return true;
            }

            if (byteArray1 == null || byteArray2 == null || byteArray1.Length != byteArray2.Length) {
                return false;
            }

            fixed (byte* p1 = byteArray1, p2 = byteArray2) {
                byte* x1 = p1, x2 = p2;
                int l = byteArray1.Length;
                // Long-sized blocks come first, then the 4-, 2- and 1-byte remainder chosen from
                // the low bits of the length. For length 7 no long is read, and the int, short and
                // byte checks cover bytes 0-3, 4-5 and 6.
                for (var i = 0; i < l / 8; i++, x1 += 8, x2 += 8) {
                    if (*((long*)x1) != *((long*)x2)) {
                        return false;
                    }
                }

                if ((l & 4) != 0) {
                    if (*((int*)x1) != *((int*)x2)) {
                        return false;
                    }

                    x1 += 4;
                    x2 += 4;
                }

                if ((l & 2) != 0) {
                    if (*((short*)x1) != *((short*)x2)) {
                        return false;
                    }

                    x1 += 2;
                    x2 += 2;
                }

                if ((l & 1) != 0) {
                    if (*x1 != *x2) {
                        return false;
                    }
                }

                return true;
            }
        }
        #endregion
    }
}
