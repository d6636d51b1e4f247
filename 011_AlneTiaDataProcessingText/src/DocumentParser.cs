/*
 * Runs the context's top-level rules over a document in parsing mode, where rules deliver their
 * results themselves rather than returning them here. An optional scope limits which top rules
 * run: a rule runs only if its Insertables contain at least one scope name. The overloads without
 * a document reuse the one already stored in the context.
 */
using AlneTia.Data.Processing.Interfaces;
using System;
using System.Collections.Generic;

namespace AlneTia.Data.Processing.Text
{
	internal class DocumentParser : DocumentProcessorBase, IDocumentParser, IDocumentProcessor, IDisposable
	{
		/// <summary>
		/// An empty read-only list; an empty scope lets every top rule run.
		/// </summary>
		private static IList<string> MaximumScope = new List<string>().AsReadOnly();

		public DocumentParser(ParserContext context) : base(context)
		{
			this.InternalContext.Strategy = ParserStrategy.Parsing;
		}

		public void Parse()
		{
			this.Parse(this.InternalContext.Document, DocumentParser.MaximumScope);
		}

		public void Parse(IList<string> scope)
		{
			this.Parse(this.InternalContext.Document, scope);
		}

		public void Parse(ITextProvider document)
		{
			this.Parse(document, DocumentParser.MaximumScope);
		}

		public void Parse(ITextProvider document, IList<string> scope)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			if (scope == null)
			{
				throw new ArgumentNullException("scope");
			}
			this.InternalContext.Document = document;
			using (IEnumerator<IRule> enumerator = this.InternalContext.TopRules.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IRule current = enumerator.Current;
					bool inScope = false;
					if (scope.Count > 0)
					{
						foreach (string name in scope)
						{
							if (current.Insertables.Contains(name))
							{
								inScope = true;
								break;
							}
						}
					}
					else
					{
						inScope = true;
					}
					if (inScope)
					{
						// The return value is ignored and every rule gets the original document,
						// unlike the normalizer and transformer, which chain their results.
						current.DoAction(document);
					}
				}
			}
		}
	}
}
