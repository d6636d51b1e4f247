/*
 * StringWithUrlConverter builds a StringWithUrl either directly from a non-empty string or from an
 * IContextMatches value. For a context value, the property's display name picks the key among four
 * supported names, and any other name throws NotImplementedException.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange
{
	#region Nested Types
	internal class StringWithUrlConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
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
					case "DamageDescription":
						return this.CreateStringWithUrl(context2, "DamageDescription");
					case "Equipment":
						return this.CreateStringWithUrl(context2, "Equipment");
					case "Calculation":
						return this.CreateStringWithUrl(context2, "Calculation");
					case "VehicleRemarks":
						// This is the only case whose key differs from the display name:
						// VehicleRemarks reads the 'Remarks' match.
						return this.CreateStringWithUrl(context2, "Remarks");
					default:
						throw new NotImplementedException("The conversion from '" + typeof(AlneTia.Data.Exchange.StringWithUrl).FullName + "' to '" + context.PropertyDescriptor.DisplayName + "' is currently not supported.");
				}
			}
			else
			{
				string s = value as string;

				// Only a non-empty string is wrapped; null, empty strings and other types go to
				// the base converter.
				if (!string.IsNullOrEmpty(s))
					return new AlneTia.Data.Exchange.StringWithUrl(s);
				else
					return base.ConvertFrom(context, culture, value);
			}
		}

		private AlneTia.Data.Exchange.StringWithUrl CreateStringWithUrl(AlneTia.Data.Processing.Interfaces.IContextMatches Context, string Key)
		{
			// Returns null when the key is absent, so the property stays unset instead of holding
			// an empty StringWithUrl.
			if (Context.Matches.ContainsKey(Key))
				return new AlneTia.Data.Exchange.StringWithUrl(Context.Matches[Key]);
			else
				return null;
		}
	}
	#endregion
}
