using System.Drawing;

using AlneTia.Controls;

namespace AlneTia.Forms {
	/// <summary>
	/// The copyright information to be used by AboutDialog.
	/// </summary>
	public class CopyrightInfo {

		/// <summary>
		/// Assigning null brings back the resource default; an empty string is kept and returned as
		/// is.
		/// </summary>
		string hyperlink;
		public string Hyperlink {
			get {
				return hyperlink ?? Controls.Globals.ResourceHandler.GetString("copyright_Hyperlink");
			}
			set {
				hyperlink = value;
			}
		}

		string line1;
		public string Line1 {
			get {
				return line1 ?? Controls.Globals.ResourceHandler.GetString("copyright_Line1");
			}
			set {
				line1 = value;
			}
		}

		string line2;
		public string Line2 {
			get {
				return line2 ?? Controls.Globals.ResourceHandler.GetString("copyright_Line2");
			}
			set {
				line2 = value;
			}
		}

		string line3;
		public string Line3 {
			get {
				return line3 ?? Controls.Globals.ResourceHandler.GetString("copyright_Line3");
			}
			set {
				line3 = value;
			}
		}

		string line4;
		public string Line4 {
			get {
				return line4 ?? Controls.Globals.ResourceHandler.GetString("copyright_Line4");
			}
			set {
				line4 = value;
			}
		}

		/// <summary>
		/// The color of the hyperlink if selected.
		/// </summary>
		public Color HighlightedHyperlinkColor = Color.DarkBlue;
	}
}
