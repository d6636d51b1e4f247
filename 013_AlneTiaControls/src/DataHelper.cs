using System;
using System.Data;
using System.Data.SqlClient;

namespace AlneTia.Controls
{
	/// <summary>
	/// Every reader returns null both for DBNull and for any failure, such as an unknown column or
	/// an unconvertible value. Failures are logged as Fatal, not thrown, so callers cannot tell a
	/// failure from a NULL field.
	/// </summary>
	static class DataHelper
	{
		#region Öffentliche Methoden
		/// <summary>
		/// Gibt anhand des DataRows den Wert als String zurück, oder null wenn DBNull.
		/// </summary>
		public static string GetDataRowFieldAsString(DataRow row, string fieldName)
		{
			try
			{

				// Both overloads read the field twice, once for the DBNull check and once for the
				// value.
				if (row[fieldName] != DBNull.Value)
					return row[fieldName].ToString();
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}

		/// <summary>
		/// Gibt anhand des DataRows den Wert als String zurück, oder null wenn DBNull.
		/// </summary>
		public static string GetDataRowFieldAsString(IDataReader reader, string fieldName)
		{
			try
			{

				if (reader[fieldName] != DBNull.Value)
					return reader[fieldName].ToString();
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}

		/// <summary>
		/// Gibt anhand des DataRows den Wert als Nullable(int) zurück, oder undefined wenn DBNull.
		/// </summary>
		public static Nullable<int> GetDataRowFieldAsNulableInt(DataRow row, string fieldName)
		{

			// Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4. Values beyond
			// Int32 throw OverflowException and end up as null.
			try
			{
				if (row[fieldName] != DBNull.Value)
					return Convert.ToInt32(row[fieldName]);
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}

		/// <summary>
		/// Gibt anhand des DataRows den Wert als Nullable(int) zurück, oder undefined wenn DBNull.
		/// </summary>
		public static Nullable<int> GetDataRowFieldAsNulableInt(IDataReader reader, string fieldName)
		{

			try
			{
				if (reader[fieldName] != DBNull.Value)
					return Convert.ToInt32(reader[fieldName]);
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}

		/// <summary>
		/// Gibt anhand des DataRows den Wert als Nullable(Decimal) zurück, oder undefined wenn DBNull.
		/// </summary>
		public static Nullable<decimal> GetDataRowFieldAsNulableDecimal(DataRow row, string fieldName)
		{

			// String values are parsed with the current culture, so "1,5" becomes 1.5 under a
			// German culture.
			try
			{
				if (row[fieldName] != DBNull.Value)
					return Convert.ToDecimal(row[fieldName]);
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}

		/// <summary>
		/// Gibt anhand des DataRows den Wert als Nullable(Decimal) zurück, oder undefined wenn DBNull.
		/// </summary>
		public static Nullable<decimal> GetDataRowFieldAsNulableDecimal(IDataReader reader, string fieldName)
		{

			try
			{
				if (reader[fieldName] != DBNull.Value)
					return Convert.ToDecimal(reader[fieldName]);
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}

		/// <summary>
		/// Gibt anhand des DataRows den Wert als Nullable(double) zurück, oder undefined wenn DBNull.
		/// </summary>
		public static Nullable<double> GetDataRowFieldAsNulableDouble(DataRow row, string fieldName)
		{

			// A decimal or integer source converts without error; only unparsable text or an
			// unknown column yields null.
			try
			{
				if (row[fieldName] != DBNull.Value)
					return Convert.ToDouble(row[fieldName]);
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}

		/// <summary>
		/// Gibt anhand des DataRows den Wert als Nullable(double) zurück, oder undefined wenn DBNull.
		/// </summary>
		public static Nullable<double> GetDataRowFieldAsNulableDouble(IDataReader reader, string fieldName)
		{

			try
			{
				if (reader[fieldName] != DBNull.Value)
					return Convert.ToDouble(reader[fieldName]);
				else
					return null;
			}
			catch (Exception ex)
			{
				logger.Fatal("Error while reading the field '" + fieldName + "'", ex);
				return null;
			}
		}
		#endregion

		#region Instanz Felder
		/// <summary>
		/// Static and shared by all helpers, so logging works without an instance.
		/// </summary>
		private static AlneTia.Common.Log logger = new AlneTia.Common.Log(typeof(DataHelper));
		#endregion
	}
}
