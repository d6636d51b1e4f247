/*
 * Builds a StatisticData whose SalvageValue is a Cost, taken from the "SalvageValue" and
 * "Currency" matches of an IContextMatches value. Only the "StatisticData" property is handled.
 * Other properties throw, and values that are not IContextMatches go to the base TypeConverter.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using AlneTia.Data.Processing.Interfaces;

    using log4net;

    internal class StatisticDataConverter : TypeConverter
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
                    case "StatisticData":
                        StatisticData sd = null;

                        // Both SalvageValue and Currency must be matched to build the cost.
                        // Otherwise null is returned.
                        if(cm.Matches.ContainsKey("SalvageValue") && cm.Matches.ContainsKey("Currency"))
                        {
                            // Only SalvageValue is filled in, and every other StatisticData member
                            // keeps its default.
                            sd = new StatisticData();

                            // Example: "1500.00" with "EUR" gives a Cost of 1500.00 in EUR. The
                            // invariant culture makes the dot the decimal separator.
                            sd.SalvageValue =
                                   new Cost(
                                       decimal.Parse(cm.Matches["SalvageValue"], CultureInfo.InvariantCulture),
                                       cm.Matches["Currency"]);
                        }

                        // Null when no salvage value or currency was matched.
                        return sd;

                    default:
                        // Any other property name throws NotImplementedException.
                        throw new NotImplementedException(
                            String.Format(
                                "The conversion from '{0}' to '{1}' is currently not supported.",
                                typeof(Address),
                                context.PropertyDescriptor.DisplayName));
                }
            }

            return base.ConvertFrom(context, culture, value);
        }


        #endregion
    }
}
