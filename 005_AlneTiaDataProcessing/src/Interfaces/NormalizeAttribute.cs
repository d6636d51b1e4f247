/*
 * Marks a property with a normalization rule, an order and extra arguments. Several may sit on one
 * property, and the attribute is not inherited.
 */
using System;

namespace AlneTia.Data.Processing.Interfaces
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class NormalizeAttribute : Attribute
    {
        public readonly int Order;
        public readonly UsingRule Rule;

        public readonly object[] Arguments;

        public NormalizeAttribute(UsingRule rule, int order, params object[] args)
        {
            Rule = rule;
            Order = order;
            Arguments = args;
        }
    }
}
