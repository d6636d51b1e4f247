/*
 * Runs the context's top-level rules over a document in normalization mode, feeding each rule the
 * output of the one before.
 */
using System;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	internal class DocumentNormalizer : DocumentProcessorBase, IDocumentNormalizer, IDocumentProcessor, IDisposable
	{
		public DocumentNormalizer(ParserContext context) : base(context)
		{
			this.InternalContext.Strategy = ParserStrategy.Normalization;
		}

		public ITextProvider Normalize(ITextProvider document)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			this.InternalContext.Document = document;
			foreach (IRule current in this.InternalContext.TopRules)
			{
				ITextProvider textProvider = current.DoAction(document);
				// A rule that yields empty text leaves the document as it was, so it cannot blank
				// out the text that later rules receive.
				if (!string.IsNullOrEmpty(textProvider.Text))
				{
					document = textProvider;
				}
			}
			return document;
		}
	}
}
