/*
 * Builds a Location from the Location* keys of an IContextMatches value, but only for the
 * "Location" property. Missing keys become null, and CreateLocation then picks the largest
 * Location constructor whose arguments are all present.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using AlneTia.Data.Processing.Interfaces;

    using log4net;

    internal class LocationConverter : TypeConverter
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
                string Country;
                string PostCode;
                string Region;
                string State;
                
                switch (context.PropertyDescriptor.DisplayName)
                {
                    case "Location":
                        // Keys are case-sensitive and spelled as written here, for example
                        // "LocationPostCode" with a capital C.
                        Country = (cm.Matches.ContainsKey("LocationCountry")) ? cm.Matches["LocationCountry"] : null;
                        PostCode = (cm.Matches.ContainsKey("LocationPostCode")) ? cm.Matches["LocationPostCode"] : null;
                        Region = (cm.Matches.ContainsKey("LocationRegion")) ? cm.Matches["LocationRegion"] : null;
                        State = (cm.Matches.ContainsKey("LocationState")) ? cm.Matches["LocationState"] : null;
                        return CreateLocation(Country, PostCode, Region, State);

                    default:
                        // Any other property name throws. Values that are not IContextMatches go
                        // to the base class below.
                        throw new NotImplementedException(
                            String.Format(
                                "The conversion from '{0}' to '{1}' is currently not supported.", 
                                typeof(Location), 
                                context.PropertyDescriptor.DisplayName));
                }
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// The checks run from most to fewest fields. Example: Country "ES", PostCode "28001",
        /// State set but no Region gives the two-argument Location, and State is dropped. If
        /// Country or PostCode is missing, the result is null.
        /// </summary>
        private Location CreateLocation(string Country, string PostCode, string Region, string State)
        {
            if (Country != null && PostCode != null && Region != null && State != null)
                return new Location(Country, PostCode, Region, State);
            else if (Country != null && PostCode != null && Region != null)
                return new Location(Country, PostCode, Region);
            else if (Country != null && PostCode != null)
                return new Location(Country, PostCode);
            else
                return null;
        }


        #endregion
    }
}
