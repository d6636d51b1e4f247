/*
 * Rule whose action is source code embedded as an XML comment in a <Source> child node and
 * compiled on first use by ExpressionCompiler, with the listed imports and references. The
 * compiled evaluator receives a Variant wrapping the input, followed by the context. A non-empty
 * string result goes to the child rules; anything else gives empty text. Subclasses can add
 * imports, references and parameters, and can reinterpret the result through EvaluateResult.
 */
using static AlneTia.Data.Processing.Common.Utils;
using AlneTia.Data.Processing.Interfaces;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlneTia.Data.Processing.Text
{
	public class EvaluateRule : RuleBase
	{
		private IExpressionEvaluator m_Evaluator;

		protected string Expression
		{
			get;
			private set;
		}

		/// <summary>
		/// A new list is returned on each call, so an override can add to base.References without
		/// changing what other rules see.
		/// </summary>
		protected virtual List<string> References
		{
			get
			{
				return new List<string>
				{
					"System.dll",
					"System.Drawing.dll",
					"AlneTia.Data.Processing.Text.dll",
					"AlneTia.Data.Processing.Interfaces.dll"
				};
			}
		}

		protected virtual List<string> Imports
		{
			get
			{
				return new List<string>
				{
					"System",
					"System.Text",
					"System.Globalization",
					"System.Text.RegularExpressions",
					"AlneTia.Data.Processing.Interfaces",
					"AlneTia.Data.Processing.Text"
				};
			}
		}

		private List<KeyValuePair<Type, string>> BasicParams
		{
			get
			{
				List<KeyValuePair<Type, string>> parameters = new List<KeyValuePair<Type, string>>();
				parameters.Add(new KeyValuePair<Type, string>(typeof(Variant), "input"));
				return parameters;
			}
		}

		/// <summary>
		/// Extra parameters follow "input" in the compiled signature; their order must match the
		/// values from ParameterInstances, which supplies the context for "context".
		/// </summary>
		protected virtual List<KeyValuePair<Type, string>> ExtraParams
		{
			get
			{
				List<KeyValuePair<Type, string>> parameters = new List<KeyValuePair<Type, string>>();
				parameters.Add(new KeyValuePair<Type, string>(typeof(IParserContext), "context"));
				return parameters;
			}
		}

		private IExpressionEvaluator Evaluator
		{
			get
			{
				// Compilation happens on the first DoAction, so a broken expression surfaces then,
				// wrapped in an exception, and not while the configuration is loaded.
				if (this.m_Evaluator == null)
				{
					List<KeyValuePair<Type, string>> list = new List<KeyValuePair<Type, string>>();
					list.AddRange(this.BasicParams);
					list.AddRange(this.ExtraParams);
					try
					{
						ExpressionCompiler compiler = new ExpressionCompiler(this.Imports, this.References);
						Guid key = compiler.AddExpression(this.Expression, list, typeof(object));
						compiler.Compile();
						this.m_Evaluator = compiler.CreateEvaluator(key);
					}
					catch (Exception ex)
					{
						throw new Exception("Failed to compile evaluate rule", ex);
					}
				}
				return this.m_Evaluator;
			}
		}

		public EvaluateRule(XmlNode node, ParserContext context) : base(node, context)
		{
			this.Expression = this.GetSource(node);
		}

		private string GetSource(XmlNode node)
		{
			XmlNode xmlNode = node.SelectSingleNode("./Source");
			if (xmlNode == null)
			{
				throw new XmlException("The mandatory node <Source> is missing.");
			}
			// Only the first comment node inside <Source> is used; keeping the code in a comment
			// means characters such as < and & need no escaping.
			xmlNode = xmlNode.SelectSingleNode("./comment()");
			if (xmlNode == null || string.IsNullOrEmpty(xmlNode.Value))
			{
				throw new Exception("Please put the source code inside of xml comment.");
			}
			return xmlNode.Value;
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			List<object> list = new List<object>();
			list.Add(new Variant(input));
			list.AddRange(this.ParameterInstances);
			object result = this.Evaluator.Evaluate(list.ToArray());
			// The base EvaluateResult accepts only strings; any other result type, like an empty
			// string, produces empty text.
			string text = this.EvaluateResult(result, list.AsReadOnly());
			if (!string.IsNullOrEmpty(text))
			{
				return base.Context.Propagate(this, text);
			}
			return FreeText.Empty;
		}

		protected virtual string EvaluateResult(object result, IList<object> parameters)
		{
			return result as string;
		}

		protected virtual object[] ParameterInstances
		{
			get
			{
				List<object> instances = new List<object>();
				instances.Add(base.Context);
				return instances.ToArray();
			}
		}

		protected EvaluateRule()
		{
		}

		public override object Clone()
		{
			EvaluateRule clone = base.Clone() as EvaluateRule;
			// Sharing the compiled evaluator spares clones the compilation; if the original was
			// never run, each clone compiles its own.
			clone.m_Evaluator = this.m_Evaluator;
			clone.Expression = this.Expression;
			return clone;
		}

		public override string ToString()
		{
			return this.Expression;
		}
	}
}
