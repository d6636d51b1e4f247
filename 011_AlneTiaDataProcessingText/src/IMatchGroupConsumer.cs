/*
 * Exposes the name of the regex match group that an implementer wants.
 */
namespace AlneTia.Data.Processing.Text
{
    internal interface IMatchGroupConsumer
    {
        string DesiredGroup { get; }
    }
}
