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
		/// Copies the implementation reference, so clones share one IRule instance.
		/// </summary>
		public override object Clone()
		{
			CustomRule clone = base.Clone() as CustomRule;
			clone.Implementation = this.Implementation;
			return clone;
		}

		public CustomRule(XmlNode node, ParserContext context) : base(node, context)
		{
			XmlNode xmlNode = node.Attributes["implementation"];
			XmlNode xmlNode2 = node.Attributes["assembly"];
			if (xmlNode == null || string.IsNullOrEmpty(xmlNode.Value) || xmlNode2 == null || string.IsNullOrEmpty(xmlNode2.Value))
			{
				throw new XmlConfigException("Either 'implementation' or 'assembly' is not specified or an empty string");
			}
			string text = xmlNode2.Value;
			// A trailing ".dll" is cut off because Assembly.Load expects an assembly name, not a
			// file name.
			if (-1 != text.LastIndexOf(".dll"))
			{
				text = text.Substring(0, text.LastIndexOf(".dll"));
			}
			Assembly assembly = Assembly.Load(text);
			Type type = assembly.GetType(xmlNode.Value);
			// The implementing type must have a constructor taking (XmlNode, context).
			this.Implementation = (Activator.CreateInstance(type, new object[]
			{
				node,
				this.Context
			}) as IRule);
			if (this.Implementation == null)
			{
				throw new Exception(string.Format("The class {0} does not implement IRule", xmlNode.Value));
			}
			XmlNode xmlNode3 = node.Attributes["parameters"];
			if (xmlNode3 != null && !string.IsNullOrEmpty(xmlNode3.Value))
			{
				IParametrizable parametrizable = this.Implementation as IParametrizable;
				if (parametrizable == null)
				{
					throw new InvalidOperationException(string.Format("The rule '{0}' is not parametrizable.", type.FullName));
				}
				// Parameters have the form "name=value;name2=value2"; empty entries between
				// semicolons are skipped.
				string[] array = xmlNode3.Value.Split(new char[]
				{
					';'
				}, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < array.Length; i++)
				{
					string parameter = array[i];
					string[] array2 = parameter.Split(new char[]
					{
						'='
					}, StringSplitOptions.RemoveEmptyEntries);
					// A pair with a missing side, or with more than one '=' in it, is rejected.
					if (2 != array2.Length || string.IsNullOrEmpty(array2[0]) || string.IsNullOrEmpty(array2[1]))
					{
						throw new XmlConfigException(string.Format("Wrong parameter configuration of '{0}'", type.FullName));
					}
					parametrizable = parametrizable.WithParameter(array2[0], array2[1]);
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
