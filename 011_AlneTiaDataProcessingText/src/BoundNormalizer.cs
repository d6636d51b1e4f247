/*
 * Supplies normalizers for comparing property values of a given type: one culture-based default,
 * plus per-property normalizers kept in a static map that all instances share. The constructor
 * fills the map the first time a type is seen. For each public property marked with
 * NormalizeAttribute, it creates a normalizer through a ParserContext built from that property.
 * The indexer looks these up by property name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	public class BoundNormalizer : IBoundNormalizer
	{
		/// <summary>
		/// Keyed by type, then by property; only properties carrying NormalizeAttribute get an
		/// entry, so a type with none maps to an empty dictionary.
		/// </summary>
		private static Dictionary<Type, Dictionary<PropertyInfo, IDocumentNormalizer>> NormalizerMap = new Dictionary<Type, Dictionary<PropertyInfo, IDocumentNormalizer>>();

		private readonly Type Type;

		public IDocumentNormalizer Default
		{
			get;
			private set;
		}

		public IDocumentNormalizer this[string name]
		{
			get
			{
				// Searches the type's properties one by one, comparing exact, case-sensitive
				// names; null means no marked property has that name, and DistanceCalculator then
				// applies only the default normalization.
				foreach (PropertyInfo current in NormalizerMap[Type].Keys)
				{
					if (current.Name.Equals(name))
					{
						return NormalizerMap[Type][current];
					}
				}
				return null;
			}
		}

		public BoundNormalizer(Type type, CultureInfo culture)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			if (culture == null)
			{
				throw new ArgumentNullException("culture");
			}
			this.Type = type;
			// The map is filled only on the first construction for a type, so later instances
			// reuse the same normalizer objects whatever culture they are given.
			if (!BoundNormalizer.NormalizerMap.ContainsKey(type))
			{
				BoundNormalizer.NormalizerMap.Add(type, new Dictionary<PropertyInfo, IDocumentNormalizer>());
				PropertyInfo[] properties = type.GetProperties();
				for (int i = 0; i < properties.Length; i++)
				{
					PropertyInfo propertyInfo = properties[i];
					if (propertyInfo.GetCustomAttributes(typeof(NormalizeAttribute), false).Length > 0)
					{
						ParserContext parserContext = new ParserContext(propertyInfo);
						BoundNormalizer.NormalizerMap[type].Add(propertyInfo, parserContext.Factory.CreateNormalizer());
					}
				}
			}
			// Default depends on the culture, so unlike the per-property normalizers it is created
			// anew for every instance.
			this.Default = new DefaultNormalizer(culture);
		}
	}
}
