/*
 * Declares the merging of compatible objects of type T, which returns the merged T.
 */
namespace AlneTia.Data.Processing.Interfaces
{
    public interface IMergeable<T> : ICompatible<T>
    {

        T MergeWith(T t);

    }
}
