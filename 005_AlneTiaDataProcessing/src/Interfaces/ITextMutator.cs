/*
 * Extends ITextProvider with SetText, so the text it provides can be replaced.
 */
namespace AlneTia.Data.Processing.Interfaces {
    public interface ITextMutator : ITextProvider {
        void SetText(string text);
    }
}
