/*
 * A rule that ignores its input and passes one fixed text to the parser context through Propagate,
 * returning whatever the context gives back.
 */
using System.Xml;
using AlneTia.Data.Processing.Text;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import
{
  internal class CustomRule1 : RuleBase
  {
    public CustomRule1(XmlNode node, ParserContext context) : base(node, context) { }

    public override object Clone()
    {
      return base.Clone() as CustomRule1;
    }

    protected CustomRule1()
      : base() { }

    public override ITextProvider DoAction(ITextProvider input)
    {
      return Context.Propagate(this, "Your result here.");
    }
  }
}
