/*
 * Declares a disposable parser with four Parse overloads: with or without a document, and with or
 * without a list of scope names.
 */
using System;
using System.Collections.Generic;

using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text {
    public interface IDocumentParser : IDocumentProcessor, IDisposable {
        void Parse();

        void Parse(IList<String> scope);

        void Parse(ITextProvider document);

        void Parse(ITextProvider document, IList<String> scope);
    }
}
