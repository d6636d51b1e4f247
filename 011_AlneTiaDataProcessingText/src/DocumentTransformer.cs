/*
 * Runs the context's top-level rules in transformation mode, passing each rule's output to the
 * next and returning the final text.
 */
using AlneTia.Data.Processing.Interfaces;
using System;

namespace AlneTia.Data.Processing.Text
{
	internal class DocumentTransformer : DocumentProcessorBase, IDocumentTransformer, IDocumentProcessor, IDisposable
	{
		public DocumentTransformer(ParserContext context) : base(context)
		{
			this.InternalContext.Strategy = ParserStrategy.Transformation;
		}

		public ITextProvider Transform(ITextProvider document)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			// The incoming document is stored in the context before any rule runs, so rules such
			// as MatchDocumentRule see it even after earlier rules have changed the text.
			this.InternalContext.Document = document;
			foreach (IRule current in this.InternalContext.TopRules)
			{
				document = current.DoAction(document);
			}
			return document;
		}
	}
}
