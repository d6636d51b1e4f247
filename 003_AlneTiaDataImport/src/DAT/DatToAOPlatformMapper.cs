/*
 * Maps a platform text to a short code. The exact, case-sensitive values "Lim", "Ca" and "Pickup"
 * map to their first two letters in upper case, "Kb" maps to "KO", and any other text yields empty
 * text without propagating.
 */
using System;
using AlneTia.Data.Processing.Text;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Data.Import.DAT;
using System.Xml;

namespace AlneTia.Data.Import.DAT
{
  /// <summary>
  /// Maps certain variants in KTVF_PLATZ table to a canonical platform representation.
  /// </summary>
  internal class DatToAOPlatformMapper : AlneTia.Data.Processing.Text.RuleBase
  {
    public DatToAOPlatformMapper(XmlNode node, ParserContext context) : base(node, context) { }

    public override ITextProvider DoAction(ITextProvider input)
    {
      // e.g.: KAKT_KFZ.KTVF_PLATZ = Lim1WHB Lim1
      string canonPlatform;
      switch ( input.Text )
      {
        case "Lim":
        case "Ca":
        case "Pickup":
          // "Lim" gives "LI", "Ca" gives "CA", and "Pickup" gives "PI".
          canonPlatform = input.Text.Substring(0, 2).ToUpperInvariant();
          break;

        case "Kb":
          canonPlatform = "KO";
          break;

        default:
          return Processing.Text.FreeText.Empty;
      }

      return Context.Propagate(this, canonPlatform);
    }
  }
}
