/*
 * Declares a disposable document processor that validates a text provider and returns true or
 * false.
 */
using System;

using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text {

    public interface IDocumentValidator : IDocumentProcessor, IDisposable {
        bool Validate(ITextProvider document);
    }
}
