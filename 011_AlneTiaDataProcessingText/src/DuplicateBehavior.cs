/*
 * Describes what to do when a value is found more than once. The behavior is read from the
 * 'behavior' attribute of an XML node; an optional 'delimiter' is read only for Append and
 * Prepend. The shared Empty instance means Replace with an empty delimiter.
 */
using System;
using System.Diagnostics;
using System.Xml;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	[DebuggerDisplay("{Behavior}")]
	public class DuplicateBehavior
	{
		public static DuplicateBehavior Empty = new DuplicateBehavior();

		public IfDuplicateFoundBehavior Value
		{
			get;
			private set;
		}

		public string Delimiter
		{
			get;
			private set;
		}

		public DuplicateBehavior(XmlNode xml) : this()
		{
			XmlAttribute behaviorAttr = xml.Attributes["behavior"];
			if (behaviorAttr == null)
			{
				throw new XmlConfigException("The mandatory attribute 'behavior' is missing.");
			}
			// The value must name an enum member exactly; Enum.IsDefined compares names
			// case-sensitively, so a name differing only in case is rejected.
			if (!Enum.IsDefined(typeof(IfDuplicateFoundBehavior), behaviorAttr.Value))
			{
				throw new XmlConfigException(string.Format("The value '{0}' of 'behavior' attribute is invalid.", behaviorAttr.Value));
			}
			this.Value = (IfDuplicateFoundBehavior)Enum.Parse(typeof(IfDuplicateFoundBehavior), behaviorAttr.Value);
			if (this.Value == IfDuplicateFoundBehavior.Append || this.Value == IfDuplicateFoundBehavior.Prepend)
			{
				XmlAttribute delimiterAttr = xml.Attributes["delimiter"];
				// Without a delimiter attribute, the delimiter stays the empty string set by the
				// private constructor; for the other behaviors it is never read from XML.
				if (delimiterAttr != null)
				{
					this.Delimiter = delimiterAttr.Value;
				}
			}
		}

		private DuplicateBehavior()
		{
			this.Value = IfDuplicateFoundBehavior.Replace;
			this.Delimiter = string.Empty;
		}

		internal DuplicateBehavior(IfDuplicateFoundBehavior behavior, string delimiter)
		{
			this.Value = behavior;
			this.Delimiter = delimiter;
		}

		internal DuplicateBehavior(IfDuplicateFoundBehavior behavior) : this(behavior, string.Empty)
		{
		}
	}
}
