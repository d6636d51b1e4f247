using System;

namespace AlneTia.Controls
{
	/// <summary>
	/// Arguments for the DateSelected event.
	/// </summary>
	public class DateSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// Public field rather than a property, set once by the constructor.
		/// </summary>
		public DateTime SelectedDate;

		public DateSelectedEventArgs( DateTime selectedDate )
		{
			SelectedDate = selectedDate;
		}
	}
} // End of namespace AlneTia.Controls
