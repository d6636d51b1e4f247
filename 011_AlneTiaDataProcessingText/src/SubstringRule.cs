/*
 * Cuts a fixed window out of the input text, given by the non-negative 'start' and 'length'
 * attributes, and passes it on through Context.Propagate. A window running past the end is
 * shortened to the text that remains.
 */
using System.Xml;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    internal class SubstringRule : RuleBase
    {
        public SubstringRule(XmlNode node, ParserContext context)
            : base(node, context)
        {
            var startAttr = node.Attributes["start"];
            if (startAttr == null)
                throw new XmlException("Mandatory attribute 'start' missing.");
            // int.Parse throws FormatException on a non-numeric value.
            Start = int.Parse(startAttr.Value);

            var lenAttr = node.Attributes["length"];
            if (lenAttr == null)
                throw new XmlException("Mandatory attribute 'length' missing.");
            Length = int.Parse(lenAttr.Value);

            if (0 > Start || 0 > Length)
                throw new XmlException("The attribute values of Substring rule must be non-negative.");
        }

        protected SubstringRule()
        {
        }

        private int Start
        {
            get;
            set;
        }

        private int Length
        {
            get;
            set;
        }

        public override object Clone()
        {
            var cloned = base.Clone() as SubstringRule;
            cloned.Start = Start;
            cloned.Length = Length;
            return cloned;
        }

        public override ITextProvider DoAction(ITextProvider input)
        {
            // Example on "abcdef": Start 2, Length 3 gives "cde". Start 4, Length 5 overruns, so
            // the next branch gives "ef".
            if (Length + Start <= input.Text.Length)
            {
                return Context.Propagate(this, input.Text.Substring(Start, Length));
            }
            else if (Start <= input.Text.Length)
            {
                return Context.Propagate(this, input.Text.Substring(Start, input.Text.Length - Start));
            }

            // Reached only when Start lies beyond the end, e.g. 7 on "abcdef"; Start 6 instead
            // propagates an empty string.
            return FreeText.Empty;
        }
    }
}
