/*
 * Holds a plain list of colors, adding nothing beyond List<Color> except an explicit parameterless
 * constructor.
 */
using System.Collections.Generic;
using System.Drawing;

namespace AlneTia.Controls
{
    public class DataListRowColorCollection : List < Color >
    {
        #region constructor
        public DataListRowColorCollection() : base() { }
        #endregion
    }
}
