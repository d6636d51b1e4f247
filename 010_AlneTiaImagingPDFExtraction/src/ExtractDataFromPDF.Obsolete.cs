/*
 * Extracts images and text from a PDF file on disk with Aspose.Pdf's PdfExtractor, after the
 * constructor loads a licence from an embedded resource. Each public extraction call checks the
 * licence flag and that the file exists, then binds a read-only FileStream to a new extractor.
 * Images are copied into byte arrays and filtered by encoded byte size and by a width-to-height
 * ratio that System.Drawing decodes. An image is dropped when an identical array was already kept.
 * Text is read back as ISO-8859-1, with line feeds widened to CRLF.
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
    using Aspose.Pdf.Facades;
    using Image = System.Drawing.Image;

    #endregion

    [Obsolete("Use the newer class ExtractDataFromPdf. It fixes a logical error regarding the minimal size of " +
              "images extracted from PDF (with/height instead of the byte size) and allows passing the maximal " +
              "width/height factor")]
    public class ExtractDataFromPDF {
        /// <summary>
        /// Set only in the constructor, and true only when the embedded licence resource was found
        /// and applied without an exception.
        /// </summary>
        private readonly bool licenceOkay;
        private readonly Log logging =
            new Log(MethodBase.GetCurrentMethod().ReflectedType);

        /// <summary>
        /// If the resource is absent, the flag stays false and nothing is logged; only an exception
        /// while applying the licence is logged.
        /// </summary>
        public ExtractDataFromPDF() {
            try {
                Stream licenseStream =
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "AlneTia.Imaging.PDF.Extraction.Aspose.Pdf.lic");
                if (licenseStream != null) {
                    var license = new License();
                    license.SetLicense(licenseStream);
                    licenceOkay = true;
                }
            } catch (Exception exception) {
                this.logging.Fatal("Error while loading license", exception);
                licenceOkay = false;
            }
        }

        #region Properties

        public bool LicenceOK {
            get { return licenceOkay; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the distinct images whose encoded length is at least minimalSize and whose
        /// width/height ratio lies strictly between 0.5 and 2. Any failure inside the try block is
        /// logged and rethrown, including an image that System.Drawing cannot decode, so no partial
        /// list is returned.
        /// </summary>
        public List<byte[]> GetImagesByteArray(string pdfFilenamePath, int minimalSize) {
            // These guard checks run before the try block, so they throw a plain Exception without
            // being logged.
            if (!licenceOkay) {
                throw new Exception("Error while loading licence");
            }

            if (!File.Exists(pdfFilenamePath)) {
                throw new Exception("File '" + pdfFilenamePath + "' does not exist");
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
                            bool byteSizeOk;
                            // Length is never negative, so zero or any negative minimalSize also
                            // lets every image through. Example: with the default of 10000, a
                            // 9,500-byte image is dropped before it is ever decoded.
                            if (-1 == minimalSize) {
                                byteSizeOk = true;
                            } else {
                                byteSizeOk = stream.Length >= minimalSize;
                            }

                            if (byteSizeOk) //Байтовый размер
                            {
                                var bytes1 = new byte[stream.Length];
                                var len = (int)stream.Length;
                                var bytesRead = 0;
                                // Reads until len bytes are copied or Read returns 0. bytes1 was
                                // sized from Length, so a short read would leave trailing zeros.
                                while (len > 0) {
                                    int c = stream.Read(bytes1, bytesRead, len);

                                    if (c == 0) {
                                        break;
                                    }

                                    bytesRead += c;
                                    len -= c;
                                }

                                stream.Position = 0;
                                using (Image image = Image.FromStream(stream)) {
                                    // Example: a 300x200 image gives 1.5 and is kept, while
                                    // 400x200 gives exactly 2 and is rejected, because both bounds
                                    // are exclusive.
                                    var scale = (float)image.Width / image.Height; //Масштаб
                                    // Должно быть больше 0.5 и меньше 2
                                    if (scale > 0.5 && scale < 2 && !this.ByteArrayListContainsArray(ret, bytes1)) {
                                        // The duplicate test runs only after the ratio passes. It
                                        // compares against every array kept so far, so an image
                                        // repeated in the PDF appears once, at its first position.
                                        ret.Add(bytes1);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                this.logging.Fatal("Error in Function GetImages()", exception);
                throw;
            }

            return ret;
        }

        public List<byte[]> GetImagesByteArray(string pdfFilenamePath) {
            return GetImagesByteArray(pdfFilenamePath, 10000);
        }

        /// <summary>
        /// Returns the decoded text, or an empty string when the extractor writes nothing. Failures
        /// during opening or extraction are logged and rethrown.
        /// </summary>
        public string GetText(string pdfFilenamePath) {
            if (!licenceOkay) {
                throw new Exception("Error while laoding licence");
            }

            if (!File.Exists(pdfFilenamePath)) {
                throw new Exception("File [" + pdfFilenamePath + "] not exists");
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
                            // ISO-8859-1 maps each byte to exactly one character, so decoding
                            // never fails on any byte value.
                            Encoding encoding = Encoding.GetEncoding("ISO-8859-1");
                            using (var streamReader = new StreamReader(stream, encoding)) {
                                outputText = streamReader.ReadToEnd();
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                this.logging.Fatal("Error in Function GetImages()", exception);
                throw exception;
            }

            // Every LF becomes CRLF, and a pair that was already CRLF becomes CR CR LF.
            outputText = outputText.Replace("\n", "\r\n");

            return outputText;
        }

        /// <summary>
        /// Strips everything up to the last backslash, then everything from the first dot on.
        /// Example: C:\docs\report.v2.pdf gives report. Null, empty input or any exception yields
        /// an empty string.
        /// </summary>
        [Obsolete("Use Path.GetFileNameWithoutExtension")]
        public string GetFilename(string filenamePath) {
            var filename = string.Empty;

            try {
                if (!string.IsNullOrEmpty(filenamePath)) {
                    filename = filenamePath;
                    var pos = filenamePath.LastIndexOf('\\');

                    if (pos >= 0) {
                        filename = filenamePath.Substring(pos + 1);
                    }

                    if (filename.LastIndexOf('.') >= 0) {
                        filename = filename.Substring(0, filename.IndexOf('.'));
                    }
                } else {
                    filename = string.Empty;
                }
            } catch (Exception exception) {
                this.logging.Fatal("Error in GetFilename()", exception);
                filename = string.Empty;
            }

            return filename;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Linear scan over the kept arrays. The length test rejects most candidates before any
        /// byte comparison runs.
        /// </summary>
        private bool ByteArrayListContainsArray(IEnumerable<byte[]> byteArrayList, byte[] byteArray) {
            foreach (byte[] listByteArray in byteArrayList) {
                if (listByteArray.Length == byteArray.Length && ByteArraysAreEqual(listByteArray, byteArray)) {
                    return true;
                }
            }

            return false;
        }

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
                // Compares eight bytes per step as longs, then the 4-, 2- and 1-byte tails
                // selected by the low bits of the length. Example: length 13 compares one long,
                // then an int (13 & 4), skips the short (13 & 2 is 0) and compares the last byte.
                for (var i = 0; i < l / 8; i++, x1 += 8, x2 += 8) {
                    if (*((long*)x1) != *((long*)x2)) {
                        return false;
                    }
                }

                // The pointers advance only inside each taken tail branch, so every later check
                // reads the bytes right after those already compared.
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
