/*
 * A marker attribute with no data that can be applied only to classes.
 */
using System;

namespace AlneTia.Controls
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SkipChildControlsAttribute : Attribute
    {
        public SkipChildControlsAttribute()
            : base()
        {
        }
    }
}
