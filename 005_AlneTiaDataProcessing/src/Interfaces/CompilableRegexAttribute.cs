using System;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Attribute to signify, that the properties of a class that are marked with this attribute should be compiled instead of interpreted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CompilableRegexAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public CompilableRegexAttribute()
		{
		}
    }
}
