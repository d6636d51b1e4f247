/*
 * Declares a disposable document processor that transforms one text provider into another.
 */
using System;

using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text {
    public interface IDocumentTransformer: IDocumentProcessor, IDisposable {
        ITextProvider Transform(ITextProvider document);
    }
}
