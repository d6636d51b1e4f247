/*
 * Text provider that reads the whole stream of a moniker into Text once, in the constructor. The
 * text is decoded with code page 1252 unless the parameters carry an integer 'Encoding' code page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    public class SimpleTextDocument : ITextProvider
    {
        private Encoding encoding;

        public SimpleTextDocument(IMoniker moniker) : this(moniker, new Dictionary<string, string>())
        {
        }

        public SimpleTextDocument(IMoniker moniker, IDictionary<string, string> parameters)
        {
            int codepage = 1252;

            if (parameters.ContainsKey("Encoding"))
            {
                // A non-numeric value such as "utf-8" throws; a number such as 65001 goes to
                // Encoding.GetEncoding.
                if (!int.TryParse(parameters["Encoding"], out codepage))
                    throw new Exception("Invalid value of 'Encoding' parameter.");

                encoding = Encoding.GetEncoding(codepage);
            }

            // Disposing the reader also closes the stream obtained from moniker.Stream.
            using (StreamReader sr = new StreamReader(moniker.Stream, Encoding))
            {
                this.Text = sr.ReadToEnd();
            }
        }

        private Encoding Encoding
        {
            get {
                // Falls back to 1252 when no 'Encoding' parameter was given.
                if (encoding == null)
                    encoding = Encoding.GetEncoding(1252);
            
                return encoding;
            }
        }

        public string Text
        {
            get;
            private set;
        }
    }
}
