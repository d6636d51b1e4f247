/*
 * Exposes a default normalizer and further normalizers looked up by name.
 */
using System;


namespace AlneTia.Data.Processing.Text {
    public interface IBoundNormalizer {
        IDocumentNormalizer Default { get; }

        IDocumentNormalizer this[String name] { get; }
    }
}
