using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Carries the new value of a numeric input.
	/// </summary>
	public class NumericValueChangedEventArgs : EventArgs
	{
		private object value;

		public NumericValueChangedEventArgs(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// The new typed value; null when the input is empty.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
}
