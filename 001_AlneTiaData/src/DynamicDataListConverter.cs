using System;
using System.ComponentModel;
using System.Globalization;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data
{
    /// <summary>
    /// TypeConverter for the DynamicDataList datatype to generate DataRow values on demand.
    /// </summary>
    class DynamicDataListConverter:TypeConverter
    {

        /// <summary>
        /// Determine if its possible to convert from the given type to DynamicDataList.
        /// Currently only supports converting from strings.
        /// </summary>
        /// <param name="context">The context of the conversion</param>
        /// <param name="sourceType">Type to convert from</param>
        /// <returns>False if not source type is supported, true with a valid source type</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Matched by full type name, so only System.String is claimed here; all other types go
            // to the base converter.
            switch (sourceType.FullName)
            {
                case "System.String": // We need a way to identify our source again to generate the matching dynamic data
                    return true;
                default:
                    return base.CanConvertFrom(context, sourceType);
            }
        }

        /// <summary>
        /// Converts an <see cref="IContextMatches"/> object to a <see cref="AlneTia.Data.DynamicDataList"/> object
        /// </summary>
        /// <param name="context">Context of the conversion</param>
        /// <param name="culture">Culture to use, only passed on to the base converter</param>
        /// <param name="value">Source value</param>
        /// <returns>A <see cref=" AlneTia.Data.DynamicDataList"/> built from the "DynamicDataList" match entry</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Despite CanConvertFrom, only IContextMatches values are converted here; a plain
            // string goes to the base converter.
            IContextMatches address = value as IContextMatches;
            if (address != null)
            {
                DynamicDataList retval = null;

                // The target is picked by the property's display name; context must not be null.
                switch (context.PropertyDescriptor.DisplayName)
                {
                    case "DynamicData": // Is our preferable datatype.

                        // No "DynamicDataList" entry returns null, not an empty list.
                        if (address.Matches.ContainsKey("DynamicDataList"))
                        {
                            retval = new DynamicDataList();
                            // Example: "3,Red;7,Diesel" gives two entries, id 3 with "Red" and id
                            // 7 with "Diesel".
                            string[] ids = address.Matches["DynamicDataList"].Split(';');
                            foreach (string idsplit in ids)
                            {
                                int commaPos = idsplit.IndexOf(',');
                                int coreId;
                                // Parts with no comma or with a non-numeric id are skipped without
                                // error; an empty part from a trailing ';' is skipped too.
                                if (commaPos > -1 && int.TryParse(idsplit.Substring(0, commaPos), out coreId))
                                {
                                    DynamicData dyn = new DynamicData();
                                    dyn.Ids.Add(coreId);
                                    // Skips the comma; only the first comma splits, so "5,a,b"
                                    // yields id 5 with "a,b".
                                    commaPos++;
                                    dyn.Value = idsplit.Substring(commaPos, idsplit.Length - commaPos);
                                    retval.Add(dyn);
                                }
                            }
                        }
                        break;
                    default:
                        // Any other property name throws, even when the value is an
                        // IContextMatches.
                        throw new NotImplementedException(string.Format("The conversion from '{0}' to '{1}' is currently not supported.", "AlneTia.Data.Exchange.Address", context.PropertyDescriptor.DisplayName));
                }

                return retval;
            }
            else
                return base.ConvertFrom(context, culture, value);
        }
    }
}
