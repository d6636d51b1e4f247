/*
 * Reads a Garvidor document as newline-separated lines and parses each one with AudaLine, whose
 * two-letter prefixes mark page starts, body lines and page ends.
 */
using System.IO;
using static AlneTia.Data.Processing.Common.Utils;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.Garvidor
{
	/// <summary>Represents an Garvidor document structure</summary>
	internal class AudaDocument : AudaDocumentBase
	{
		public AudaDocument(IMoniker moniker)
			: base(moniker)
		{ }

		protected override string ReadLine(StreamReader reader)
		{
			return reader.ReadLine();
		}

		protected override AudaLineBase CreateAudaLine(string s)
		{
			return new AudaLine(s);
		}
	}
}
