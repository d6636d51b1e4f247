/*
 * A string-keyed dictionary representing one row of values, with a debugger view that joins the
 * values with "|".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace AlneTia.Data.Processing.Interfaces
{
    [DebuggerDisplay("{DebugView}")]
    public class SimpleRow<TItem> : Dictionary<string, TItem>
    {

        #region private properties


        [DebuggerHidden]
        private string DebugView
        {
            get
            {
                // Formattable values use an empty format string and the invariant culture, so
                // numbers and dates show the same under any thread culture; other values use
                // ToString().
                return string.Join
                (
                    "|",
                    new List<TItem>(Values).ConvertAll((item) => item as IFormattable != null ? ((IFormattable)item).ToString("", CultureInfo.InvariantCulture) : item.ToString()).ToArray()
                );
            }
        }


        #endregion

    }
}
