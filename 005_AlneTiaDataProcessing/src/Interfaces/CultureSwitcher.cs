using System;
using System.Globalization;
using System.Threading;

namespace AlneTia.Data.Processing.Interfaces {
	///<summary>
	/// Supports temporary switching on the current culture, and automatically reverts it back
	/// on disposal.
	///</summary>
	public class CultureSwitcher : IDisposable {
		private readonly CultureInfo OriginalCulture;

		///<summary>
		///</summary>
		///<param name="culture">New culture. Must not be <value>null</value>.</param>
		public CultureSwitcher(CultureInfo culture) {
			if(null == culture) {
				throw new ArgumentNullException("culture");
			}
			// Only the calling thread's CurrentCulture changes; dispose on the same thread,
			// usually through a using block, to restore it.
			OriginalCulture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = culture;
		}

		#region IDisposable Members
		///<summary>
		/// Reverts back to the previously used culture.
		///</summary>
		public void Dispose() {
			// Calling this again only restores the same culture again.
			Thread.CurrentThread.CurrentCulture = OriginalCulture;
		}
		#endregion
	}
}
