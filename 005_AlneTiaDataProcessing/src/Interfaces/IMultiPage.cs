/*
 * Exposes a page count and access to a single page by its integer index.
 */
namespace AlneTia.Data.Processing.Interfaces
{
    public interface IMultiPage<T>
    {
        int PageCount { get; }

        T GetPage(int page);
    }
}
