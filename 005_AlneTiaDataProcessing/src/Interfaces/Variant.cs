using AlneTia.Data.Processing.Text;
using System;
using System.Globalization;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Text value with typed readers: the source text parsed on demand as decimal, DateTime, float,
    /// int or long. A string plus culture wraps the text in FreeText; an ITextProvider is used as
    /// it is. An implicit conversion to string returns the source's current text.
    /// </summary>
    public class Variant
    {

        #region public constructors


        /// <summary>
        /// An empty string is rejected with ArgumentNullException as well as a null one.
        /// </summary>
        public Variant(string s, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(s)) throw new ArgumentNullException("s");
            if (culture == null) throw new ArgumentNullException("culture");

            Source = new FreeText(s);
            Culture = culture;
        }


        /// <summary>
        /// Uses the invariant culture for parsing.
        /// </summary>
        public Variant(string s) : this(s, CultureInfo.InvariantCulture) { }


        /// <summary>
        /// Leaves Culture null, so Decimal and Float parse with the invariant culture.
        /// </summary>
        public Variant(ITextProvider source)
        {
            Source = source;
        }


        #endregion


        #region public properties


        public ITextProvider Source { get; private set; }


        #endregion


        #region public operators


        public static implicit operator string(Variant variant)
        {
            // Reads Source.Text on each conversion, so the value follows any change in the
            // provider's text.
            return variant.Source.Text;
        }


        #endregion


        #region public properties


        public string Value
        {
            // Goes through the implicit string operator.
            get { return this; }
        }


        public decimal Decimal
        {
            // Decimal and Float parse with the stored Culture (invariant when none is set), the
            // other typed getters with the invariant culture; all throw if the text does not parse.
            get { return decimal.Parse(Source.Text, Culture ?? CultureInfo.InvariantCulture); }
        }


        public DateTime DateTime
        {
            // Parsed with the invariant culture on every read.
            get { return DateTime.Parse(Source.Text, CultureInfo.InvariantCulture, DateTimeStyles.None); }
        }


        public float Float
        {
            get { return float.Parse(Source.Text, Culture ?? CultureInfo.InvariantCulture); }
        }


        public int Int32
        {
            get { return int.Parse(Source.Text, CultureInfo.InvariantCulture); }
        }


        public long Int64
        {
            get { return long.Parse(Source.Text, CultureInfo.InvariantCulture); }
        }


        #endregion


        #region private fields


        /// <summary>
        /// Set only by the string constructors.
        /// </summary>
        private readonly CultureInfo Culture;


        #endregion

    }
}
