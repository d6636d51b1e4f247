/*
 * Declares the single read-only Text property that text-bearing types share.
 */
namespace AlneTia.Data.Processing.Interfaces {
    public interface ITextProvider {
        string Text { get; }
    }
}
