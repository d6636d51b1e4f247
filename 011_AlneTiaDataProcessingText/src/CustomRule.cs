/*
 * Rule that delegates its work to a class loaded by reflection, named by the 'implementation' and
 * 'assembly' attributes of its XML node. The class is instantiated with the node and the context
 * as constructor arguments and must implement IRule. An optional 'parameters' attribute of the
 * form "name=value;name=value" is handed over pair by pair when the class is IParametrizable.
 * DoAction forwards its input to that instance.
 */
using System;
using System.Reflection;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	internal class CustomRule : RuleBase
	{
		private IRule Implementation
		{
			get;
			set;
		}

		/// <summary>
		/// The clone shares the original's implementation instance rather than creating a new one.
		/// </summary>
		public override object Clone()
		{
			CustomRule clone = base.Clone() as CustomRule;
			clone.Implementation = this.Implementation;
			return clone;
		}

		public CustomRule(XmlNode node, ParserContext context) : base(node, context)
		{
			XmlNode implementationAttr = node.Attributes["implementation"];
			XmlNode assemblyAttr = node.Attributes["assembly"];
			if (implementationAttr == null || string.IsNullOrEmpty(implementationAttr.Value) || assemblyAttr == null || string.IsNullOrEmpty(assemblyAttr.Value))
			{
				throw new XmlConfigException("Either 'implementation' or 'assembly' is not specified or an empty string");
			}
			string assemblyName = assemblyAttr.Value;
			// Everything from the last ".dll" on is cut, because Assembly.Load takes an assembly
			// name, not a file name; "Rules.dll" becomes "Rules".
			if (-1 != assemblyName.LastIndexOf(".dll"))
			{
				assemblyName = assemblyName.Substring(0, assemblyName.LastIndexOf(".dll"));
			}
			Assembly assembly = Assembly.Load(assemblyName);
			Type type = assembly.GetType(implementationAttr.Value);
			// The implementing type needs a public constructor taking (XmlNode, ParserContext);
			// the 'as IRule' cast yields null for other types, which the check below turns into an
			// exception.
			this.Implementation = (Activator.CreateInstance(type, new object[]
			{
				node,
				this.Context
			}) as IRule);
			if (this.Implementation == null)
			{
				throw new Exception(string.Format("The class {0} does not implement IRule", implementationAttr.Value));
			}
			XmlNode parametersAttr = node.Attributes["parameters"];
			if (parametersAttr != null && !string.IsNullOrEmpty(parametersAttr.Value))
			{
				IParametrizable parametrizable = this.Implementation as IParametrizable;
				if (parametrizable == null)
				{
					throw new InvalidOperationException(string.Format("The rule '{0}' is not parametrizable.", type.FullName));
				}
				// Empty segments from repeated or trailing semicolons are dropped; each remaining
				// segment must split into exactly two non-empty parts, so "a=1;b=" or "a=1=2"
				// throws.
				string[] pairs = parametersAttr.Value.Split(new char[]
				{
					';'
				}, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < pairs.Length; i++)
				{
					string parameter = pairs[i];
					string[] nameAndValue = parameter.Split(new char[]
					{
						'='
					}, StringSplitOptions.RemoveEmptyEntries);
					if (2 != nameAndValue.Length || string.IsNullOrEmpty(nameAndValue[0]) || string.IsNullOrEmpty(nameAndValue[1]))
					{
						throw new XmlConfigException(string.Format("Wrong parameter configuration of '{0}'", type.FullName));
					}
					// Each call's return value receives the next pair, so pairs are applied in the
					// order written.
					parametrizable = parametrizable.WithParameter(nameAndValue[0], nameAndValue[1]);
				}
			}
		}

		protected CustomRule()
		{
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			return this.Implementation.DoAction(input);
		}
	}
}
