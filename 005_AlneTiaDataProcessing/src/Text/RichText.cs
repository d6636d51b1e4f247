/*
 * Text values for layout items: FreeText holds only a string, while RichText pairs the string with
 * font face, size, style and colour. Equality for both rests on the text, and RichText also
 * requires compatible fonts. RichText values can be concatenated with MergeWith and turned into a
 * GDI+ Font scaled to a Graphics resolution.
 */
using System;
using System.Drawing;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
    [System.Diagnostics.DebuggerDisplay("{Text}")]
    public sealed class FreeText
        : ITextProvider, IEquatable<ITextProvider>, IComparable<ITextProvider>
    {
        public FreeText(string text)
        {
            // Null and empty both become string.Empty, so this constructor never leaves Text null.
            if (string.IsNullOrEmpty(text))
            {
                this.Text = string.Empty;
            }
            else
            {
                this.Text = text;
            }
        }

        public FreeText(ITextProvider provider)
        {
            if (null != provider)
            {
                this.Text = provider.Text;
            }
            else
            {
                throw new ArgumentNullException("provider");
            }
        }

        private FreeText()
        {
            this.Text = string.Empty;
        }


        #region IEquatable<T> Membres

        /// <summary>
        /// Compares text only, ordinally; any ITextProvider with the same text is equal, whatever
        /// its type.
        /// </summary>
        public bool Equals(ITextProvider other)
        {
            return this.Text.Equals(other.Text);
        }

        #endregion

        #region IComparable<T> Membres

        /// <summary>
        /// string.CompareTo is culture-sensitive, so ordering follows the current culture while
        /// Equals is ordinal.
        /// </summary>
        public int CompareTo(ITextProvider other)
        {
            return this.Text.CompareTo(other.Text);
        }

        #endregion

        public static bool operator ==(FreeText lhs, FreeText rhs)
        {
            return lhs.Text == rhs.Text;
        }

        public static bool operator !=(FreeText lhs, FreeText rhs)
        {
            return lhs.Text != rhs.Text;
        }


        /// <summary>
        /// Returns a new instance on every access.
        /// </summary>
        public static FreeText Empty
        {
            get
            {
                return new FreeText();
            }
        }

        public override bool Equals(object obj)
        {
            ITextProvider provider = obj as ITextProvider;
            if (null != provider)
            {
                return provider.Text == this.Text;
            }

            // Objects that are not text providers fall back to reference equality.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashes on the text alone, consistent with Equals.
            return this.Text.GetHashCode();
        }

        public string Text
        {
            get;
            private set;
        }

        public override string ToString()
        {
            return this.Text;
        }
    }

    [System.Diagnostics.DebuggerDisplay("{Text}")]
    public class RichText 
        : IRichText, ICloneable, IEquatable<IRichText>, ICompatible<IRichText>, IMergeable<IRichText>, ITextMutator
    {
        protected RichText()
        {
        }

        /// <summary>
        /// An empty string is rejected like null, with ArgumentNullException. The trait values are
        /// copied, so later changes to traits do not affect this text.
        /// </summary>
        public RichText(string text, IFontTraits traits)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException("text");
            }

            if (null == traits)
            {
                throw new ArgumentNullException("traits");
            }

            this.Text = text;
            this.FontFace = traits.FontFace;
            this.FontSize = traits.FontSize;
            this.FontStyle = traits.FontStyle;
            this.Color = traits.Color;
        }

        public override string ToString()
        {
            return this.Text;
        }

        #region IFontTraits Membres

        public Color Color
        {
            get;
            private set;
        }

        private static RichText _dummy;
        /// <summary>
        /// Created on first access and then shared: every caller gets the same instance, so SetText
        /// on it changes it for all callers.
        /// </summary>
        public static IRichText Dummy
        {
            get
            {
                if (null == _dummy)
                {
                    _dummy = new RichText();
                    _dummy.Text = string.Empty;
                    _dummy.FontFace = "Arial";
                    _dummy.FontSize = 8F;
                    _dummy.FontStyle = FontStyle.Regular;
                    _dummy.Color = Color.Empty;
                }
                return _dummy;
            }
        }

        #endregion

        #region IEquatable<T> Membres

        /// <summary>
        /// Colour is ignored; the fonts must be compatible and the texts ordinally equal.
        /// </summary>
        public bool Equals(IRichText text)
        {
            return null != text && (this.CompatibleWith(text) && this.Text.Equals(text.Text));
        }

        #endregion

        #region ITextProvider Membres

        public string Text
        {
            get;
            private set;
        }

        #endregion

        #region ITextMutator Membres

        public void SetText(string text)
        {
            // Unlike the constructor, this accepts null or empty text.
            Text = text;
        }

        #endregion

        #region IFontTraits Membres

        public string FontFace
        {
            get;
            private set;
        }

        public float FontSize
        {
            get;
            private set;
        }

        public FontStyle FontStyle
        {
            get;
            private set;
        }



        #endregion

        #region ICloneable Membres

        public object Clone()
        {
            RichText text = new RichText();
            text.Text = this.Text;
            text.FontFace = this.FontFace;
            text.FontSize = this.FontSize;
            text.FontStyle = this.FontStyle;
            text.Color = this.Color;

            return text;
        }

        #endregion

        #region ICompatible<T> Membres

        public bool CompatibleWith(IRichText other)
        {
            // Sizes within 0.05 count as equal, e.g. 10.0 and 10.04; colour is not compared.
            if (this.FontFace == other.FontFace
                && Math.Abs(this.FontSize - other.FontSize) < 0.05
                && this.FontStyle == other.FontStyle)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region IMergeable<T> Membres

        public IRichText MergeWith(IRichText other)
        {
            // Keeps this instance's traits, e.g. "net" merged with "total" gives "nettotal" in the
            // left text's font. Two empty texts make the constructor throw.
            return new RichText(this.Text + other.Text, this);
        }

        #endregion

        #region Font creation

        public Font CreateFont(Graphics g)
        {
            float size = this.FontSize;
            // Sizes below 0.05 are replaced by 1, so the Font constructor gets a positive size.
            if (0.05 > size)
            {
                size = 1;
            }

            // Above 200 dpi the size is scaled by a fixed 0.72, e.g. 12 gives 8.64 pt. Otherwise
            // it is scaled by 72/DpiY, e.g. 12 at 96 dpi gives 9 pt.
            if (g.DpiX > 200)
            {
                return new Font(this.FontFace, size * 0.72f, this.FontStyle, GraphicsUnit.Point);
            }
            return new Font(this.FontFace, size * 72 / g.DpiY, this.FontStyle, GraphicsUnit.Point);
        }
        #endregion
    }
}
