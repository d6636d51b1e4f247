/*
 * Declares the processing of a text provider, which reports its outcome as a boolean.
 */
namespace AlneTia.Data.Processing.Interfaces {
    public interface ITextProcessor {
        bool ProcessText(ITextProvider provider);
    }
}
