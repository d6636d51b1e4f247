/*
 * Declares how recurring items are compared and joined, and how many there are, through
 * Cardinality.
 */
namespace AlneTia.Data.Processing.Interfaces
{
    public interface IRecurrent<T>
    {
        bool SameAs(T other);

        void Join(T other);

        int Cardinality { get; }


    }
}
