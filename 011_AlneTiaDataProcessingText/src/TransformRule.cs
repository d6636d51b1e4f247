/*
 * Changes the case of the input text as named by the 'transform' attribute and passes the result
 * on as a new FreeText through Context.Propagate. The invariant transforms ignore culture. ToUpper
 * and ToLower use the culture named by the first entry of the semicolon-separated 'params'
 * attribute. Clone copies the transform and the parameter list onto the copy made by RuleBase.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.Globalization;

using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    internal enum Transform
    {
        ToUpperInvariant,
        ToLowerInvariant,
        ToUpper,
        ToLower
    }

    [DebuggerDisplay("{Transform}")]
    internal class TransformRule : RuleBase
    {
        /// <summary>
        /// The initializer also runs for instances created by RuleBase.Clone, so the copy starts
        /// with an empty, non-null list.
        /// </summary>
        private readonly List<string> Parameters = new List<string>();
        public TransformRule(XmlNode node, ParserContext context) : base(node, context)
        {
            XmlNode transformAttr = node.Attributes["transform"];

            if (transformAttr == null)
                throw new Exception("The mandatory attribute 'transform' is missing.");

            // A string is checked against member names exactly, so "toupper" is rejected.
            if (!Enum.IsDefined(typeof(Transform), transformAttr.Value))
                throw new Exception(String.Format("The value of transform '{0}' is invalid.", transformAttr.Value));

            this.Transform = (Transform)Enum.Parse(typeof(Transform), transformAttr.Value);

            if (node.Attributes["params"] != null)
            {
                Parameters.AddRange(node.Attributes["params"].Value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        private Transform Transform
        {
            get;
            set;
        }

        protected TransformRule()
        {
        }

        public override object Clone()
        {
            var cloned = base.Clone() as TransformRule;
            cloned.Transform = this.Transform;
            cloned.Parameters.AddRange(Parameters);
            return cloned;
        }

        public override ITextProvider DoAction(ITextProvider input)
        {
            switch (this.Transform)
            {
                case Transform.ToUpperInvariant:
                    return Context.Propagate(this, new FreeText(input.Text.ToUpperInvariant()));
                case Transform.ToLowerInvariant:
                    return Context.Propagate(this, new FreeText(input.Text.ToLowerInvariant()));
                case Transform.ToUpper:
                    // Needs a culture name as the first params entry, e.g. params="tr-TR". With no
                    // entries, Parameters[0] throws ArgumentOutOfRangeException, and an unknown
                    // name throws CultureNotFoundException.
                    return Context.Propagate(this, new FreeText(input.Text.ToUpper(CultureInfo.GetCultureInfo(Parameters[0]))));
                case Transform.ToLower:
                    return Context.Propagate(this, new FreeText(input.Text.ToLower(CultureInfo.GetCultureInfo(Parameters[0]))));
                default:
                    throw new NotImplementedException(String.Format("The transform '{0}' is not implemented.", Enum.GetName(typeof(Transform), this.Transform)));
            }
        }
    }
}
