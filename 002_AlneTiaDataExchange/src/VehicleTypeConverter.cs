/*
 * VehicleTypeConverter creates a VehicleType from the 'VehicleType' entry of an IContextMatches
 * value, but only when the converted property's display name is also 'VehicleType'.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange
{
    #region Nested Types
    internal class VehicleTypeConverter : TypeConverter
    {

        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            // Matches by full type name, so only System.String itself is accepted as a source
            // here.
            if (sourceType.FullName == "System.String")
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            IContextMatches context2 = value as IContextMatches;
            if (context2 != null)
            {
                switch (context.PropertyDescriptor.DisplayName)
                {
                    case "VehicleType":
                        return this.CreateVehicleType(context2, "VehicleType");

                    default:
                        // Any other display name throws, even if the matches hold a VehicleType
                        // key.
                        throw new NotImplementedException("The conversion from '" + typeof(VehicleType).FullName + "' to '" + context.PropertyDescriptor.DisplayName + "' is currently not supported.");
                }
            }
            // Plain strings are not parsed here; like every value that is not IContextMatches,
            // they reach the base TypeConverter.
            return base.ConvertFrom(context, culture, value);
        }

        private VehicleType CreateVehicleType(IContextMatches Context, string Key)
        {
            // An absent key gives null, leaving the target property unset.
            if (Context.Matches.ContainsKey(Key))
                return new VehicleType(Context.Matches[Key]);
            else
                return null;
        }
    }
    #endregion
}
