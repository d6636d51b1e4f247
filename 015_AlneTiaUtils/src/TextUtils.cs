/*
 * Turns text marked with simple bracket tags into a complete RTF document string.
 */
using System;

namespace AlneTia.Utils
{
    public static class TextUtils
    {
        /// <summary>
        /// \fs takes half-points, so fontSize 10 gives \fs20; colour table entries 1 to 3 are
        /// selected by \cf1 to \cf3 for normal, [RED] and [LINK] text.
        /// </summary>
        public static string CreateRtfText(string text, int fontSize)
        {
            // Opening tag
            string rtfText = @"{\rtf1\ansi\ansicpg1252\deflang1031{\fonttbl{\f0\fswiss\fprq2\fcharset0 Arial;}}"
                + @"{\colortbl;\red0\green0\blue0;\red226\green0\blue26;\red0\green104\blue174;}"
                + @"\viewkind4\uc1\pard\nowidctlpar\ri72\fs" + (fontSize * 2) + " ";

            if (!String.IsNullOrEmpty(text))
            {
                // Body
                text = ReplaceFormatCodesWithRtf(text, "B", @"\b ", @"\b0 ");
                text = ReplaceFormatCodesWithRtf(text, "U", @"\ul ", @"\ulnone ");
                text = ReplaceFormatCodesWithRtf(text, "I", @"\i ", @"\i0 ");
                text = ReplaceFormatCodesWithRtf(text, "RED", @"\cf2 ", @"\cf1 ");
                text = ReplaceFormatCodesWithRtf(text, "LINK", @"\cf3\ul ", @"\cf1\ulnone ");
                // Each CRLF gets an RTF \par in front of it so the line break shows when rendered;
                // a lone "\n" is left as it is.
                text = text.Replace("\r\n", @"\par" + "\r\n");
                rtfText += text;
            }

            // Closing tag
            rtfText += "}";

            return rtfText;
        }

        /// <summary>
        /// Tags are replaced literally and case-sensitively, so "[B]x[/B]" becomes "\b x\b0 "; an
        /// opening or closing tag without its partner is still replaced.
        /// </summary>
        private static string ReplaceFormatCodesWithRtf(string text, string tagName, string openingRtf, string closingRtf)
        {
            string openingTag = "[" + tagName + "]";
            string closingTag = "[/" + tagName + "]";
            text = text.Replace(openingTag, openingRtf);
            text = text.Replace(closingTag, closingRtf);
            return text;
        }
    }
}
