/*
 * Prints plain text lines through System.Drawing.Printing, splitting them into pages with an
 * optional bold header and a right-aligned footer that can show the page number. Every Print
 * overload ends in the string[] overload. That overload stores the lines, header and footer in
 * fields, resets the page and line counters, and starts a PrintDocument. The document then raises
 * PrintPage once per page. The handler continues from currentPrintLineIndex and requests further
 * pages until every line has been placed, so these fields carry state across the pages of a single
 * job.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;

namespace AlneTia.Utils
{
    public class TextPrinter
    {
        private string[] linesToPrint = null;
        private string pageHeader = null;
        private string pageFooter = null;
        private int currentPrintLineIndex = 0;
        private int currentPrintPageNumber;

        /// <summary>
        /// Left, right, top and bottom margins in hundredths of an inch; they are copied onto the
        /// document's default page settings at each Print call.
        /// </summary>
        private Margins margins = new Margins(100, 80, 80, 80);
        public Margins Margins
        {
            get { return margins; }
            set { margins = value; }
        }

        private Font font = new Font("Arial", 10);
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        private Font headingFont = new Font("Arial", 10, FontStyle.Bold);
        public Font HeadingFont
        {
            get { return headingFont; }
            set { headingFont = value; }
        }

        /// <summary>
        /// Print multiple rows text.
        /// </summary>
        public void Print(string text, string pageHeader, string pageFooter)
        {
            // Regex.Split on Environment.NewLine splits only on the platform's own line break, so
            // on Windows a text that uses bare "\n" stays one line.
            if (text != null)
                Print(Regex.Split(text, Environment.NewLine), pageHeader, pageFooter);
            else
                Print((string[])null, pageHeader, pageFooter);
        }


        /// <summary>
        /// Print string enumerator
        /// </summary>
        public void Print(IEnumerable<string> text, string pageHeader, string pageFooter)
        {
            // The sequence is enumerated twice, once to count and once to copy, so it must yield
            // the same items both times.
            if (text != null)
            {
                int colCount = 0;
                foreach (string item in text)
                {
                    colCount++;
                }
                string[] linesToPrint = new string[colCount];
                int index = 0;
                foreach (string item in text)
                {
                    linesToPrint[index] = item;
                    index++;
                }
                Print(linesToPrint, pageHeader, pageFooter);
            }
            else
                Print((string[])null, pageHeader, pageFooter);
        }

        /// <summary>
        /// Print multiple rows text.
        /// </summary>
        public void Print(string[] text, string pageHeader, string pageFooter)
        {
            linesToPrint = text ?? new string[0];
            this.pageHeader = pageHeader;
            this.pageFooter = pageFooter;
            // Counters are reset here because the PrintPage handler only continues from their
            // current values.
            currentPrintPageNumber = 1;
            currentPrintLineIndex = 0;

            PrintDocument doc = new PrintDocument();
            doc.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            doc.DocumentName = pageHeader;
            doc.DefaultPageSettings.Margins = Margins;

            // Print raises printDocument_PrintPage for each page before it returns.
            doc.Print();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            float yPos = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            float lineHeight = font.GetHeight(g);
            // Number of line slots on the page, possibly fractional; for example, a 900-unit
            // margin height and a 15-unit line height give 60.
            float linesPerPage = e.MarginBounds.Height / lineHeight;
            int maxLineWidth = e.MarginBounds.Right - e.MarginBounds.Left;
            StringFormat typo = StringFormat.GenericTypographic;

            // Height of one unwrapped line, measured the same way, used to turn a wrapped block's
            // height into a count of line slots.
            SizeF hardUnit = g.MeasureString("X", font, 0, typo);

            int linesPrinted = 0;
            int pageStartIndex = currentPrintLineIndex;
            if (pageHeader != null)
            {
                yPos = topMargin + linesPrinted * lineHeight;
                g.DrawString(pageHeader, headingFont, Brushes.Black
                    , leftMargin, yPos, typo);
                yPos += lineHeight;
                // The header uses two slots: its own line and a blank line below it.
                linesPrinted += 2;
            }
            string printLine;
            SizeF realUnit;

            // One slot is held back for the footer. In the 60-slot example with header and footer,
            // body rows fill slots 2 to 58, so at most 57 single-line rows fit.
            float linesOfPage = pageFooter == null ? linesPerPage : linesPerPage - 1;
            while (linesPrinted < linesOfPage && currentPrintLineIndex < linesToPrint.Length)
            {
                yPos = topMargin + linesPrinted * lineHeight;
                printLine = linesToPrint[currentPrintLineIndex];
                if (!String.IsNullOrEmpty(printLine))
                {
                    realUnit = g.MeasureString(printLine, font, maxLineWidth, typo);
                    int usedWrapLines = (int)(realUnit.Height / hardUnit.Height);
                    // A wrapped line that would run past the available slots moves to the next
                    // page. If it is the first line of this page, it is printed anyway, so a very
                    // tall line cannot hold back the job indefinitely.
                    if (linesPrinted + usedWrapLines > linesOfPage && currentPrintLineIndex > pageStartIndex)
                        break;

                    RectangleF printArea = new RectangleF(leftMargin,
                        yPos, maxLineWidth, Single.MaxValue);

                    g.DrawString(printLine, font, Brushes.Black, printArea, typo);
                    currentPrintLineIndex++;
                    linesPrinted += usedWrapLines;
                }
                else
                {
                    currentPrintLineIndex++;
                    // Empty or null lines draw nothing but still take one slot.
                    linesPrinted++;
                }
            }

            if (pageFooter != null)
            {
                // Every "{page}" in the footer becomes the current page number; the footer is
                // measured unwrapped and placed in the bottom-right corner of the margin bounds.
                printLine = pageFooter.Replace("{page}", currentPrintPageNumber.ToString()); ;
                realUnit = g.MeasureString(printLine, font, 0, typo);
                yPos = e.MarginBounds.Bottom - realUnit.Height;
                float xPos = e.MarginBounds.Right - realUnit.Width;
                g.DrawString(printLine, font, Brushes.Black, xPos, yPos);
                yPos += lineHeight;
            }

            // More pages are requested only while lines remain, and the page number advances for
            // the next footer.
            if (currentPrintLineIndex < linesToPrint.Length)
            {
                e.HasMorePages = true;
                currentPrintPageNumber++;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
    }
}
