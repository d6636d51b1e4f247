using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlneTia.Utils
{
    public class Utils
    {
        /// <summary>
        /// The chain of controls from the outermost parent down to the control itself.
        /// </summary>
        public static List<Control> GetControlParentList(Control control)
        {
            List<Control> parents = new List<Control>();
            for (Control c = control; c != null; c = c.Parent)
            {
                parents.Insert(0, c);
            }
            return parents;
        }
    }
}
