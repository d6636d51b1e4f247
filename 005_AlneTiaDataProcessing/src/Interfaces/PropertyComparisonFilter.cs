/*
 * Builds a predicate that compares one named property of a T against a fixed value using a
 * ComparisonOperator. The property is bound by name when the filter is built. If T itself lacks
 * it, binding waits for the first target and uses that target's runtime type, keeping the result
 * for every later call. Binding checks that the property type implements IComparable of itself and
 * that a non-null value has exactly that type.
 */
using System;
using System.Reflection;

namespace AlneTia.Data.Processing.Interfaces
{
    public class PropertyComparisonFilter<T> : IFilter<T> where T: class
    {
        private string PropertyName;
        private readonly object Value;
        private readonly ComparisonOperator Operator;

        public PropertyComparisonFilter(string property, ComparisonOperator op, object value)
        {
            Value = value;
            Operator = op;

            // The name is trimmed first, so a blank name such as "  " is rejected like an empty
            // one.
            if (string.IsNullOrEmpty(property = property.Trim()))
            {
                throw new ArgumentNullException("property");
            }
            PropertyName = property;
            Property = TryBind(typeof(T));
        }

        private PropertyInfo TryBind(Type t)
        {
            PropertyInfo info = t.GetProperty(PropertyName);
            if (info == null)
            {
                return null;
            }
            // For an int property this tests IComparable<int>; a property type without that
            // interface throws ArgumentException.
            if (!typeof(IComparable<>).MakeGenericType(new Type[] { info.PropertyType }).IsAssignableFrom(info.PropertyType))
            {
                throw new ArgumentException(
                    string.Format("The property '{0}' must be IComparable<{1}>.", PropertyName, info.PropertyType.Name),
                    "property");
            }
            // The types must be equal, not merely convertible: a long 5L against an int property
            // throws, while a null value passes this check.
            if (Value != null && !info.PropertyType.Equals(Value.GetType()))
            {
                throw new ArgumentException(
                    string.Format("The type of '{0}' ({1}) is incompatible with '{2}'({3}).",
                        Value, Value.GetType().Name,
                        PropertyName, info.PropertyType.Name),
                    "value");
            }
            return info;
        }

        PropertyInfo Property
        {
            get;
            set;
        }

        /// <summary>
        /// Each access returns a new delegate, but all of them share the one bound Property.
        /// </summary>
        public Predicate<T> Check
        {
            get
            {
                return new Predicate<T>(target =>
                    {
                        if (Property == null)
                        {
                            // The first target decides the binding; later targets of another type
                            // are read with that same PropertyInfo.
                            Type targetType = target.GetType();
                            Property = TryBind(targetType);
                            if (Property == null)
                            {
                                throw new InvalidOperationException(
                                    string.Format("Could not retrieve property '{0}' of type '{1}'", PropertyName, targetType.FullName));
                            }
                        }

                        // Values are compared through the non-generic IComparable, with the
                        // property value on the left: Age 42 against 30 gives a positive result,
                        // so GreaterThan is true.
                        IComparable comparable = Property.GetValue(target, null) as IComparable;
                        // For a null property value, or one that is not IComparable, Equals holds
                        // only for a null Value and NotEquals only for a non-null Value. Every
                        // ordering operator behaves like Equals.
                        if (comparable == null)
                        {
                            switch (Operator)
                            {
                                case ComparisonOperator.Equals:
                                    return Value == null;
                                case ComparisonOperator.NotEquals:
                                    return Value != null;
                                default:
                                    return Value == null;
                            }
                        }
                        int result = comparable.CompareTo(Value);
                        switch (Operator)
                        {
                            case ComparisonOperator.Equals:
                                return result == 0;
                            case ComparisonOperator.NotEquals:
                                return result != 0;
                            case ComparisonOperator.GreaterOrEqual:
                                return 0 <= result;
                            case ComparisonOperator.GreaterThan:
                                return 0 < result;
                            case ComparisonOperator.LessOrEqual:
                                return 0 >= result;
                            case ComparisonOperator.LessThan:
                                return 0 > result;
                            default:
                                throw new NotSupportedException(
                                    string.Format("The operator '{0}' is not known.", Operator));
                        }
                    });
            }
        }
    }
}
