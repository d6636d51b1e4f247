/*
 * Declares formatted text that carries font traits and can create a Font for a given Graphics.
 */
using System;
using System.Drawing;

namespace AlneTia.Data.Processing.Interfaces {
    public interface IRichText : ITextProvider, IFontTraits, ICloneable, IEquatable<IRichText> {
        Font CreateFont(Graphics g);
    }
}
