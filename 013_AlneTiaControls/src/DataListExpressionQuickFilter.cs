/*
 * Holds a quick filter whose filter expression is a fixed string given at construction. The string
 * is returned unchanged as the expression, hashed into the filter's key, and shown as the display
 * text when no caption is set.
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
    public class DataListExpressionQuickFilter : DataListQuickFilter
    {
        public string Expression;

        public DataListExpressionQuickFilter(Image icon, string text, byte groupNumber, string expression) : base(icon, text, groupNumber)
		{
            this.Expression = expression;
        }

        internal override string GetKey()
        {
            return GetFilterKey(this.Expression);
        }

        public override string GetFilterExpression()
        {
            return this.Expression;
        }

        public override String ToString()
        {
            if (!String.IsNullOrEmpty(this.Text))
            {
                return this.Text;
            }
            
            return this.Expression;
        }

        internal static string GetFilterKey(string expression)
        {
            // The key is the base key with the expression's hash code appended, so expression must
            // not be null. Equal expressions always give the same key.
            return ExpressionFilterBaseKey + expression.GetHashCode();
        }
	}
}
