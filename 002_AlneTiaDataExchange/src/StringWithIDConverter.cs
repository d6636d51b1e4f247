/*
 * StringWithIDConverter turns an IContextMatches value or a non-empty string into a StringWithID
 * whose first constructor argument is null. For context values, the converted property's display
 * name selects the key.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Exchange
{
	#region Nested Types
	internal class StringWithIDConverter:TypeConverter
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
					case "Manufacturer":
						// Display name and match key are identical for all three cases; a missing
						// key yields null.
						return this.CreateStringWithID(context2, "Manufacturer");
					case "Type":
						return this.CreateStringWithID(context2, "Type");
					case "Platform":
						return this.CreateStringWithID(context2, "Platform");
					default:
						throw new NotImplementedException("The conversion from '" + typeof(StringWithID).FullName + "' to '" + context.PropertyDescriptor.DisplayName + "' is currently not supported.");
				}
			}
			else
			{
				string s = value as string;

				// Null, an empty string or any other type goes to the base TypeConverter.
				if (!string.IsNullOrEmpty(s))
					return new StringWithID(null, s);
				else
					return base.ConvertFrom(context, culture, value);
			}
		}

		/// <summary>
		/// Checks ContainsKey before indexing, so an absent key returns null rather than throwing.
		/// </summary>
		private StringWithID CreateStringWithID(AlneTia.Data.Processing.Interfaces.IContextMatches Context, string Key)
		{
			if (Context.Matches.ContainsKey(Key))
				return new StringWithID(null, Context.Matches[Key]);
			else
				return null;
		}
	}
	#endregion
}
