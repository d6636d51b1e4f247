/*
 * Shared base for document processors. It holds the parser context they run rules against and
 * exposes it as IParserContext. Dispose disposes that context when it implements IDisposable.
 */
using AlneTia.Data.Processing.Interfaces;
using System;

namespace AlneTia.Data.Processing.Text
{
	internal class DocumentProcessorBase : IDocumentProcessor, IDisposable
	{
		protected readonly ParserContext InternalContext;

		public IParserContext Context
		{
			get
			{
				return this.InternalContext;
			}
		}

		protected DocumentProcessorBase(ParserContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException("context");
			}
			this.InternalContext = context;
		}

		public void Dispose()
		{
			IDisposable disposable = this.Context as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
}
