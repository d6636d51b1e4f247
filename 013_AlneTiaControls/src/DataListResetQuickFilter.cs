/*
 * Represents the special quick filter entry that clears the other quick filters. It contributes no
 * filter expression and always has the same constant key. Its two record counts are plain stored
 * values set through the internal setters, and its display text shows them as filtered/absolute
 * after the caption.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;

using AlneTia.Controls;
using AlneTia.Common;
using AlneTia.Utils;

namespace AlneTia.Controls
{
    internal class DataListResetQuickFilter : DataListQuickFilter
    {
        private int absoluteRecordCount = 0;
        private int filteredRecordCount = 0;

        /// <summary>
        /// Always created with group number 0.
        /// </summary>
        public DataListResetQuickFilter(Image icon, string text) : base(icon, text, 0)
        {
        }

        public override int AbsoluteRecordCount
        {
            get 
            { 
                return this.absoluteRecordCount;
            }
            internal set 
            { 
                this.absoluteRecordCount = value;
            }
        }

        public override int FilteredRecordCount
        {
            get 
            { 
                return this.filteredRecordCount;
            }
            internal set 
            { 
                this.filteredRecordCount = value;
            }
        }

        internal override string GetKey()
        {
            return GetFilterKey();
        }
        
          #region GetFilterExpression
        public override string GetFilterExpression()
        {
            // Null means this entry adds no condition to the combined filter.
            return null;
        }
        #endregion

        #region ToString
        /// <summary>
        /// Gibt einen Text zurück, mit dem der Filter in Menübäumen etc. versehen wird.
        /// </summary>
        public override String ToString()
        {
            // For example, the caption "All" with 12 filtered and 40 absolute records gives "All
            // (12/40)".
            return this.Text + " (" + this.filteredRecordCount.ToString() + "/" + this.absoluteRecordCount.ToString() + ")";;
        }
        #endregion

        internal static string GetFilterKey()
        {
            // The key carries no parameter, so every reset entry shares one key.
            return ResetFilterBaseKey;
        }
    }
}
