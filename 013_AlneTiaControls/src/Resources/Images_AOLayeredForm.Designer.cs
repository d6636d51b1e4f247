using System.Drawing;
using System.Globalization;
using System.Resources;

namespace AlneTia.Controls.Resources
{
	/// <summary>
	/// Strongly typed access to the images in Images_AOLayeredForm.resx.
	/// </summary>
	internal class Images_AOLayeredForm
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("AlneTia.Controls.Resources.Images_AOLayeredForm", typeof(Images_AOLayeredForm).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static Bitmap CloseButtonNormal
		{
			get { return (Bitmap)ResourceManager.GetObject("CloseButtonNormal", resourceCulture); }
		}

		internal static Bitmap CloseButtonHighlighted
		{
			get { return (Bitmap)ResourceManager.GetObject("CloseButtonHighlighted", resourceCulture); }
		}

		internal static Bitmap CloseButtonPressed
		{
			get { return (Bitmap)ResourceManager.GetObject("CloseButtonPressed", resourceCulture); }
		}
	}
}
