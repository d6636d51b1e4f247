using System;

namespace AlneTia.Controls
{
	public class CheckedChangedEventArgs:EventArgs
	{
		/// <summary>
		/// Definiert eine ReadOnly Eigenschaft, die seine Herkunft bestimmt
		/// </summary>
		public readonly bool ChangedByUser;

		/// <summary>
		/// Only this assembly creates it; ChangedByUser is fixed at construction.
		/// </summary>
		internal CheckedChangedEventArgs(bool changeByUser)
		{
			ChangedByUser = changeByUser;
		}

	}
}
