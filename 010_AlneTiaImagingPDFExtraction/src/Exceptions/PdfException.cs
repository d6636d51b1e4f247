/*
 * Defines the message-only exception that ExtractDataFromPdf throws for a missing licence or input
 * file.
 */
namespace AlneTia.Imaging.PDF.Extraction.Exceptions {
    using System;

    public class PdfException : Exception {
        #region Constructors and Destructors

        public PdfException(string message) : base(message) {
        }
        #endregion
    }
}
