/*
 * Validates a document in validation mode: every top rule must return a result equal to its input,
 * and the first mismatch returns false.
 */
using AlneTia.Data.Processing.Interfaces;
using System;

namespace AlneTia.Data.Processing.Text
{
	internal class DocumentValidator : DocumentProcessorBase, IDocumentValidator, IDocumentProcessor, IDisposable
	{
		public DocumentValidator(ParserContext context) : base(context)
		{
			this.InternalContext.Strategy = ParserStrategy.Validation;
		}

		public bool Validate(ITextProvider document)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			this.InternalContext.Document = document;
			// An empty document fails at once when there is any rule; with no rules at all, every
			// document is valid.
			if (FreeText.Empty.Equals(document) && this.InternalContext.TopRules.Count > 0)
			{
				return false;
			}
			foreach (IRule current in this.InternalContext.TopRules)
			{
				ITextProvider textProvider = current.DoAction(document);
				if (!textProvider.Equals(document))
				{
					return false;
				}
				document = textProvider;
			}
			return true;
		}
	}
}
