/*
 * Rule that parses its input as a value of a configured type and passes that value's
 * invariant-culture string to its children. Parsing uses the type's Parse(string, IFormatProvider)
 * with the configured culture; for DateTime with a format, it uses ParseExact with that format. A
 * failed parse yields empty text instead of an exception.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	public class FormatRule : RuleBase
	{
		private string Format
		{
			get;
			set;
		}

		private Type Type
		{
			get;
			set;
		}

		private CultureInfo Culture
		{
			get;
			set;
		}

		public FormatRule(XmlNode node, ParserContext context) : base(node, context)
		{
			XmlNode xmlNode = node.Attributes["type"];
			if (xmlNode != null)
			{
				// The type is resolved by creating an instance from mscorlib and taking its
				// runtime type, so only mscorlib types that can be created without arguments work
				// here.
				ObjectHandle objectHandle = Activator.CreateInstance("mscorlib.dll", xmlNode.Value);
				this.Type = objectHandle.Unwrap().GetType();
			}
			else
			{
				throw new XmlException("Necessary attribute 'type' is missing");
			}
			xmlNode = node.Attributes["culture"];
			if (xmlNode != null)
			{
				// Without 'culture', parsing uses the invariant culture; 'format' is optional and
				// is read only for DateTime.
				this.Culture = new CultureInfo(xmlNode.Value);
			}
			else
			{
				this.Culture = CultureInfo.InvariantCulture;
			}
			xmlNode = node.Attributes["format"];
			if (xmlNode != null)
			{
				this.Format = xmlNode.Value;
			}
		}

		/// <summary>
		/// Built in code without a format, so DateTime values go through Parse rather than
		/// ParseExact.
		/// </summary>
		public FormatRule(ParserContext context, CultureInfo info, Type type) : base(context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			this.Culture = info;
			this.Type = type;
		}

		protected FormatRule()
		{
		}

		public override ITextProvider DoAction(ITextProvider input)
		{
			// Empty input is handed back as it is, without reaching the children.
			if (string.IsNullOrEmpty(input.Text))
			{
				return input;
			}
			string text = string.Empty;
			if (typeof(DateTime) == this.Type && !string.IsNullOrEmpty(this.Format))
			{
				MethodInfo parseExact = this.Type.GetMethod("ParseExact", new Type[]
				{
					typeof(string),
					typeof(string),
					typeof(IFormatProvider)
				});
				// Errors thrown by the invoked parse method arrive wrapped in
				// TargetInvocationException; catching it leaves text empty, so the rule returns
				// empty text.
				try
				{
					// A new instance is passed as the target of the call; for a static method,
					// Invoke ignores it.
					object parsed = parseExact.Invoke(Activator.CreateInstance(this.Type), new object[]
					{
						input.Text,
						this.Format,
						this.Culture
					});
					text = this.GetCultureInvariantString(parsed);
				}
				catch (TargetInvocationException)
				{
				}
			}
			else
			{
				// Example: Double with culture de-DE reads "1,5" as 1.5, which is then formatted
				// with the invariant culture as "1.5".
				MethodInfo parse = this.Type.GetMethod("Parse", new Type[]
				{
					typeof(string),
					typeof(IFormatProvider)
				});
				try
				{
					object parsed = parse.Invoke(Activator.CreateInstance(this.Type), new object[]
					{
						input.Text,
						this.Culture
					});
					text = this.GetCultureInvariantString(parsed);
				}
				catch (TargetInvocationException)
				{
				}
			}
			// text keeps the string.Empty instance unless a parse succeeded, so this reference
			// comparison detects failure.
			if (string.Empty != text)
			{
				return base.Context.Propagate(this, text);
			}
			return FreeText.Empty;
		}

		public override object Clone()
		{
			FormatRule clone = base.Clone() as FormatRule;
			clone.Culture = this.Culture;
			clone.Type = this.Type;
			clone.Format = this.Format;
			return clone;
		}

		/// <summary>
		/// Describes the rule by its type and, in order of preference, its format, its culture
		/// name, or "invariant culture".
		/// </summary>
		public override string ToString()
		{
			string text;
			if (!string.IsNullOrEmpty(this.Format))
			{
				text = this.Format;
			}
			else
			{
				if (CultureInfo.InvariantCulture != this.Culture)
				{
					text = this.Culture.Name;
				}
				else
				{
					text = "invariant culture";
				}
			}
			return string.Format("Format using {0} and '{1}'", this.Type.FullName, text);
		}

		/// <summary>
		/// Calls the value's ToString overload that accepts a CultureInfo, with the invariant
		/// culture; if that call throws, it falls back to plain ToString.
		/// </summary>
		private string GetCultureInvariantString(object obj)
		{
			string result;
			try
			{
				result = obj.GetType().GetMethod("ToString", new Type[]
				{
					typeof(CultureInfo)
				}).Invoke(obj, new object[]
				{
					CultureInfo.InvariantCulture
				}).ToString();
			}
			catch (TargetInvocationException)
			{
				result = obj.ToString();
			}
			return result;
		}
	}
}
