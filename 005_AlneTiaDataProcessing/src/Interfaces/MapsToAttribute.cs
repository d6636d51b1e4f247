/*
 * Names the key a property is exposed under. Text returns Name, and LateBinder<Tag> uses that Text
 * instead of the property name for any attribute implementing ITextProvider.
 */
using System;

namespace AlneTia.Data.Processing.Interfaces
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MapsToAttribute : Attribute, ITextProvider
    {
        public readonly string Name;

        protected MapsToAttribute()
        {
        }

        public MapsToAttribute(string name)
        {
            Name = name;
        }

        public string Text
        {
            get
            {
                return Name;
            }
        }
    }
}
