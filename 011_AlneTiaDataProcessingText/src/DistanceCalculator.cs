/*
 * Measures how far apart two property maps are. For each key of the first map, both values are
 * normalized, first with the default normalizer and then with that property's own normalizer if
 * one exists. The Levenshtein distance between the two results is then taken. Distances above the
 * tolerance count as misses, and the result is the Euclidean norm of the remaining distances.
 * double.MaxValue means no match.
 */
using System;
using System.Collections.Generic;
using static AlneTia.Data.Processing.Common.Utils;
using AlneTia.Data.Processing.Interfaces;

namespace AlneTia.Data.Processing.Text
{
	public class DistanceCalculator
	{
		private readonly IBoundNormalizer Normalizer;

		public readonly double Tolerance;

		private readonly int MaximumMissesAllowed;

		/// <summary>
		/// With this constructor the tolerance is double.MaxValue and the allowed misses are zero,
		/// so no distance is ever rejected.
		/// </summary>
		public DistanceCalculator(IBoundNormalizer normalizer)
		{
			this.Tolerance = double.MaxValue;
			this.Normalizer = normalizer;
		}

		/// <summary>
		/// misses is not range-checked; a negative value makes the first miss fail the comparison.
		/// </summary>
		public DistanceCalculator(IBoundNormalizer normalizer, int misses, double tolerance) : this(normalizer)
		{
			if (tolerance <= 0.0)
			{
				throw new ArgumentException("Tolerance must be positive when specifying maximum misses allowed.", "tolerance");
			}
			this.Tolerance = tolerance;
			this.MaximumMissesAllowed = misses;
		}

		public double GetDistance(IPropertyMap bound, IPropertyMap generic)
		{
			int misses = 0;
			List<int> distances = new List<int>();
			foreach (string current in bound.PropertyMap.Keys)
			{
				// A null or empty value on either side, for any key of the bound map, makes the
				// whole comparison fail; keys found only in generic are ignored.
				if (bound.GetValue(current) == null)
				{
					return double.MaxValue;
				}
				if (generic.GetValue(current) == null)
				{
					return double.MaxValue;
				}
				if (string.IsNullOrEmpty(bound.GetValue(current).ToString()))
				{
					return double.MaxValue;
				}
				if (string.IsNullOrEmpty(generic.GetValue(current).ToString()))
				{
					return double.MaxValue;
				}
				ITextProvider boundText = this.Normalizer.Default.Normalize(new FreeText(bound.GetValue(current).ToString()));
				ITextProvider genericText = this.Normalizer.Default.Normalize(new FreeText(generic.GetValue(current).ToString()));
				if (this.Normalizer[current] != null)
				{
					boundText = this.Normalizer[current].Normalize(boundText);
					genericText = this.Normalizer[current].Normalize(genericText);
				}
				int distance = Common.Utils.Text.LevenshteinDistance(boundText.Text, genericText.Text);
				if (distance > this.Tolerance)
				{
					// Example with tolerance 2 and one miss allowed: distances 1, 5, 3 give two
					// misses, so the result is MaxValue. Distances 1, 5, 2 keep 1 and 2 and return
					// sqrt(5), about 2.24.
					if (++misses > this.MaximumMissesAllowed)
					{
						return double.MaxValue;
					}
				}
				else
				{
					distances.Add(distance);
				}
			}
			// If every property was a miss, nothing is left to combine, which also counts as no
			// match.
			if (distances.Count == 0)
			{
				return double.MaxValue;
			}
			double sum = 0.0;
			foreach (int value in distances)
			{
				sum += value * value;
			}
			return Math.Sqrt(sum);
		}
	}
}
