// Stands in for the two Aspose.Pdf classes that AlneTia.Imaging.PDF.Extraction calls: Aspose.Pdf.License
// and Aspose.Pdf.Facades.PdfExtractor. Aspose needs a paid licence and is not used here. License never
// accepts a licence, so the callers' licence check stays closed; PdfExtractor does its work by handing
// on to PdfPig.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Aspose.Pdf
{
    /// <summary>
    /// Licence loader; this stand-in accepts no licence at all.
    /// </summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The Aspose.Pdf stand-in accepts no licence");
        }
    }
}

namespace Aspose.Pdf.Facades
{
    /// <summary>
    /// Extracts the images and the text of a bound PDF.
    /// </summary>
    public class PdfExtractor
    {
        private byte[] pdf;
        private readonly Queue<byte[]> images = new Queue<byte[]>();
        private string text = string.Empty;

        /// <summary>
        /// 0 gives the words of each page separated by spaces, 1 the text in content order with its line breaks.
        /// </summary>
        public int ExtractTextMode { get; set; }

        public void BindPdf(Stream inputStream)
        {
            using (var memoryStream = new MemoryStream())
            {
                inputStream.CopyTo(memoryStream);
                this.pdf = memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Collects the page images as PNG, or as their JPEG data where PdfPig cannot convert them.
        /// </summary>
        public void ExtractImage()
        {
            this.images.Clear();
            using (PdfDocument document = PdfDocument.Open(this.pdf))
            {
                foreach (Page page in document.GetPages())
                {
                    foreach (IPdfImage image in page.GetImages())
                    {
                        byte[] bytes;
                        if (!image.TryGetPng(out bytes))
                        {
                            bytes = image.RawBytes.ToArray();
                            if (bytes.Length < 2 || bytes[0] != 0xFF || bytes[1] != 0xD8)
                            {
                                continue;
                            }
                        }
                        this.images.Enqueue(bytes);
                    }
                }
            }
        }

        public bool HasNextImage()
        {
            return this.images.Count > 0;
        }

        public bool GetNextImage(Stream outputStream)
        {
            if (this.images.Count == 0)
            {
                return false;
            }
            byte[] bytes = this.images.Dequeue();
            outputStream.Write(bytes, 0, bytes.Length);
            return true;
        }

        public void ExtractText()
        {
            var builder = new StringBuilder();
            using (PdfDocument document = PdfDocument.Open(this.pdf))
            {
                foreach (Page page in document.GetPages())
                {
                    if (this.ExtractTextMode == 1)
                    {
                        builder.Append(ContentOrderTextExtractor.GetText(page));
                    }
                    else
                    {
                        builder.Append(string.Join(" ", page.GetWords().Select(w => w.Text)));
                    }
                    builder.Append('\n');
                }
            }
            this.text = builder.ToString();
        }

        /// <summary>
        /// Writes the extracted text as ISO-8859-1, the encoding its callers read it with.
        /// </summary>
        public void GetText(Stream outputStream)
        {
            byte[] bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(this.text);
            outputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
