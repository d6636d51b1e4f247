/*
 * Reads a Quavavo-flavoured Garvidor document as fixed records of 84 characters rather than
 * newline-ended lines, and parses each record with AudaLineQuavavo's numeric prefixes.
 */
using System.IO;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Import.Garvidor
{
    internal class AudaDocumentQuavavo : AudaDocumentBase
    {
        public AudaDocumentQuavavo(IMoniker moniker)
            : base(moniker)
        { }

        #region Mappings

        protected override string ReadLine(StreamReader reader)
        {
            // Record boundaries come only from this count, so any newline characters in the stream
            // stay inside the record.
            char[] seq = new char[84];
            reader.Read(seq, 0, 84);

            return new string(seq);
        }

        protected override AudaLineBase CreateAudaLine(string s)
        {
            return new AudaLineQuavavo(s);
        }

        #endregion
    }
}
