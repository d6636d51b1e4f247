/*
 * Builds a Measure, which is an amount plus a unit, from the matches of an IContextMatches value.
 * The property's display name decides which pair of value and unit keys is read. The amount is
 * parsed with the invariant culture, and values that are not IContextMatches go to the base
 * TypeConverter.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using AlneTia.Data.Processing.Interfaces;

    using log4net;

    internal class MeasureConverter : TypeConverter
    {
        #region Overrides of TypeConverter Methods

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            switch (sourceType.FullName)
            {
                case "System.String":
                    return true;

                default:
                    return base.CanConvertFrom(context, sourceType);
            }
        }

        public override object ConvertFrom(
            ITypeDescriptorContext context, 
            CultureInfo culture, 
            object value)
        {
            IContextMatches cm;
            cm = value as IContextMatches;

            if (cm != null)
            {
                switch (context.PropertyDescriptor.DisplayName)
                {
                    // Power reads "EnginePower" and "EnginePowerUnit". CylinderCapacity reads the
                    // "EngineCapacity" pair, and Mileage reads "Mileage" with "MileageUnit".
                    case "Power":
                        if (cm.Matches.ContainsKey("EnginePower") 
                            && cm.Matches.ContainsKey("EnginePowerUnit"))
                        {
                            return new Measure(
                                decimal.Parse(cm.Matches["EnginePower"], CultureInfo.InvariantCulture),
                                cm.Matches["EnginePowerUnit"]);
                        }
                        // If either key is missing, control leaves the switch and null is
                        // returned.
                        break;
                    case "CylinderCapacity":
                        if (cm.Matches.ContainsKey("EngineCapacity")
                            && cm.Matches.ContainsKey("EngineCapacityUnit"))
                        {
                            return new Measure(
                                decimal.Parse(cm.Matches["EngineCapacity"], CultureInfo.InvariantCulture),
                                cm.Matches["EngineCapacityUnit"]);
                        }
                        break;
                    case "Mileage":
                        if (cm.Matches.ContainsKey("Mileage")
                            && cm.Matches.ContainsKey("MileageUnit"))
                        {
                            // Example: Mileage "123456.5" with MileageUnit "km" gives a Measure of
                            // 123456.5 in "km". Text that is not a number throws FormatException.
                            return new Measure(
                                decimal.Parse(cm.Matches["Mileage"], CultureInfo.InvariantCulture),
                                cm.Matches["MileageUnit"]);
                        }
                        break;
                    default:
                        // Any property name other than the three handled above throws.
                        throw new NotImplementedException(
                            String.Format(
                                "The conversion from '{0}' to '{1}' is currently not supported.", 
                                typeof(Measure), 
                                context.PropertyDescriptor.DisplayName));
                }
                // Reached only when a handled property lacked its value or unit match.
                return null;
            }

            return base.ConvertFrom(context, culture, value);
        }


        #endregion
    }
}
