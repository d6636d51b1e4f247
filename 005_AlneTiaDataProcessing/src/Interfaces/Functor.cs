/*
 * Wraps a host object and one of its properties so the property is read again on every Value
 * access. Functor<T> puts a typed view over any IFunctor by casting that value to T.
 */
using System;
using System.Reflection;

namespace AlneTia.Data.Processing.Interfaces
{
    public class Functor : IFunctor, IFunctor<object>
    {
        private readonly object Host;
        private readonly PropertyInfo Property;

        public Functor(object host, PropertyInfo property)
        {
            Host = host;
            Property = property;
        }

        public object Value
        {
            get
            {
                return Property.GetValue(Host, null);
            }
        }

        public Type Type
        {
            get
            {
                return Property.PropertyType;
            }
        }
    }

    public class Functor<T> : IFunctor<T>
    {
        private readonly IFunctor Prototype;

        public Functor(IFunctor prototype)
        {
            Prototype = prototype;
        }

        public T Value
        {
            get
            {
                // The cast throws InvalidCastException when the current value is not a T.
                return (T)Prototype.Value;
            }
        }
    }
}
