/*
 * Builds a Cost from the named regex-style matches of an IContextMatches value, and picks the
 * match key from the display name of the target property. The amount is always parsed with the
 * invariant culture, and the currency always comes from the "Currency" match. Any value that is
 * not an IContextMatches is passed on to the base TypeConverter.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using AlneTia.Data.Processing.Interfaces;

    using log4net;

    internal class CostConverter : TypeConverter
    {
        #region Overrides of TypeConverter Methods

        /// <summary>
        /// Reports strings as convertible. ConvertFrom itself only handles IContextMatches values
        /// and sends everything else, strings included, to the base class.
        /// </summary>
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
                // The property name chooses the source key. Some keys differ from the property
                // name: CostOfRepairs reads "RepairCosts", CostOfSpareParts reads "SpareParts",
                // CostOfPainting reads "Lack" and AdditionalCost reads "AdditionalCosts".
                switch (context.PropertyDescriptor.DisplayName)
                {
                    case "AdditionalCost":
                        if (cm.Matches.ContainsKey("AdditionalCosts") 
                            && cm.Matches.ContainsKey("Currency"))
                        {
                            // Example: with Matches {"AdditionalCosts":"12.50","Currency":"EUR"}
                            // this returns a Cost of 12.50 in "EUR", whatever the current
                            // culture's decimal separator is. Text that is not a number throws
                            // FormatException from decimal.Parse.
                            return new Cost(
                                decimal.Parse(cm.Matches["AdditionalCosts"], CultureInfo.InvariantCulture), 
                                cm.Matches["Currency"]);
                        }
                        // If either key is missing, control leaves the switch and the method
                        // returns null instead of throwing.
                        break;
                    case "Wage":
                        if (cm.Matches.ContainsKey("Wage") 
                            && cm.Matches.ContainsKey("Currency"))
                        {
                            return new Cost(
                                decimal.Parse(cm.Matches["Wage"], CultureInfo.InvariantCulture), 
                                cm.Matches["Currency"]);
                        }
                        break;
                    case "ReplacementValue":
                        if (cm.Matches.ContainsKey("ReplacementValue") 
                            && cm.Matches.ContainsKey("Currency"))
                        {
                            return new Cost(
                                decimal.Parse(cm.Matches["ReplacementValue"], CultureInfo.InvariantCulture),
                                cm.Matches["Currency"]);
                        }
                        break;
                    case "CostOfRepairs":
                        if (cm.Matches.ContainsKey("RepairCosts")
                            && cm.Matches.ContainsKey("Currency"))
                        {
                            return new Cost(
                                decimal.Parse(cm.Matches["RepairCosts"], CultureInfo.InvariantCulture),
                                cm.Matches["Currency"]);
                        }
                        break;
                    case "CostOfSpareParts":
                        if (cm.Matches.ContainsKey("SpareParts")
                            && cm.Matches.ContainsKey("Currency"))
                        {
                            return new Cost(
                                decimal.Parse(cm.Matches["SpareParts"], CultureInfo.InvariantCulture),
                                cm.Matches["Currency"]);
                        }
                        break;
                    case "CostOfPainting":
                        if (cm.Matches.ContainsKey("Lack")
                            && cm.Matches.ContainsKey("Currency"))
                        {
                            return new Cost(
                                decimal.Parse(cm.Matches["Lack"], CultureInfo.InvariantCulture),
                                cm.Matches["Currency"]);
                        }
                        break;

                    default:
                        // Any property name without a case throws, even if the matches would
                        // contain a usable amount.
                        throw new NotImplementedException(
                            String.Format(
                                "The conversion from '{0}' to '{1}' is currently not supported.", 
                                typeof(Cost), 
                                context.PropertyDescriptor.DisplayName));
                }
                // Reached only through a case whose keys were missing, so a missing amount or
                // currency gives a null Cost.
                return null;
            }

            return base.ConvertFrom(context, culture, value);
        }
        #endregion
    }
}
