/*
 * Declares a disposable document processor that normalizes a text provider and returns a text
 * provider.
 */
using System;

using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text {
    public interface IDocumentNormalizer : IDocumentProcessor, IDisposable {
        ITextProvider Normalize(ITextProvider document);
    }
}
