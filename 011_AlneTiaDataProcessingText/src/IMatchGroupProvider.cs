/*
 * A text provider that also exposes a regular-expression Match.
 */
using System.Text.RegularExpressions;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    public interface IMatchGroupProvider : ITextProvider
    {
        Match Match { get; }
    }
}
