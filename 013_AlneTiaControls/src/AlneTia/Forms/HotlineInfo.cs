/*
 * Holds captions and telephone numbers for the customer service and technical hotlines shown by
 * the about dialog. Each property returns its assigned value, or, while that is null, a localized
 * default from Globals.ResourceHandler, looked up again on every read.
 */
using System.Text;

using AlneTia.Controls;

namespace AlneTia.Forms {
	/// <summary>
	/// The hotline information to be used by AboutDialog.
	/// </summary>
	public class HotlineInfo {

		#region Properties

		/// <summary>
		/// Setting null restores the resource default; an empty string is kept, so it hides the
		/// default rather than falling back to it.
		/// </summary>
		string customerServiceHotlineCaption;
		public string CustomerServiceHotlineCaption {
			get {
				return customerServiceHotlineCaption ?? Controls.Globals.ResourceHandler.GetString("hotline_CustomerServiceCaption");
			}
			set {
				customerServiceHotlineCaption = value;
			}
		}

		string customerServiceHotlineTelephone;
		public string CustomerServiceHotlineTelephone {
			get {
				return customerServiceHotlineTelephone ?? Controls.Globals.ResourceHandler.GetString("hotline_CustomerServiceTelephone");
			}
			set {
				customerServiceHotlineTelephone = value;
			}
		}

		string technicalHotlineCaption;
		public string TechnicalHotlineCaption {
			get {
				return technicalHotlineCaption ?? Controls.Globals.ResourceHandler.GetString("hotline_TechnicalCaption");
			}
			set {
				technicalHotlineCaption = value;
			}
		}

		string technicalHotlineTelephone;
		public string TechnicalHotlineTelephone {
			get {
				return technicalHotlineTelephone ?? Controls.Globals.ResourceHandler.GetString("hotline_TechnicalTelephone");
			}
			set {
				technicalHotlineTelephone = value;
			}
		}


		#endregion

	}
}
