/*
 * Declares the replacement of a pattern in text, which reports its outcome as a boolean.
 */
namespace AlneTia.Data.Processing.Interfaces {
    public interface ITextReplacer {
        bool Replace(string pattern, string replacement);
    }
}
