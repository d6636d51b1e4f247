/*
 * Declares a read-only pair of two values of one type, Left and Right.
 */
namespace AlneTia.Data.Processing.Interfaces {
    public interface IPair<T> {
        T Left { get; }

        T Right { get; }
    }
}
