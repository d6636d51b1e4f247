/*
 * Exposes the quality of a match as a single double-valued distance.
 */
namespace AlneTia.Data.Processing.Interfaces
{
    public interface IMatchQuality
    {
        double Distance { get; }
    }
}
