/*
 * Baseline normalizer: lower-cases the text with the given culture, then spells out the German
 * umlauts and sharp s, so "Größe" becomes "groesse". Reading Context throws NotSupportedException.
 */
using AlneTia.Data.Processing.Interfaces;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Processing.Text
{
	internal class DefaultNormalizer : IDocumentNormalizer, IDocumentProcessor, IDisposable
	{
		private readonly CultureInfo Culture;

		public IParserContext Context
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public DefaultNormalizer(CultureInfo culture)
		{
			this.Culture = culture;
		}

		public ITextProvider Normalize(ITextProvider document)
		{
			FreeText lowered = new FreeText(document.Text.ToLower(this.Culture));
			// Only lower-case forms need mapping because the text was lowered first; the character
			// class lists exactly the four handled letters, so no match reaches the final throw.
			return new FreeText(Regex.Replace(lowered.Text, "[äöüß]", delegate(Match match)
			{
				string text;
				if ((text = match.Value) != null)
				{
					if (text == "ä")
					{
						return "ae";
					}
					if (text == "ö")
					{
						return "oe";
					}
					if (text == "ü")
					{
						return "ue";
					}
					if (text == "ß")
					{
						return "ss";
					}
				}
				throw new InvalidOperationException(string.Format("Wrong match: '{0}'.", match.Value));
			}));
		}

		public void Dispose()
		{
		}
	}
}
