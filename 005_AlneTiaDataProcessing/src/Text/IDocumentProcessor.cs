/*
 * Base contract that gives each document processor a parser context and disposal.
 */
using System;

using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text {
    
    public interface IDocumentProcessor : IDisposable {
        IParserContext Context { get; }
    }
}
