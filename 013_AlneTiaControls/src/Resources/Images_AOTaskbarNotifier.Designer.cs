using System.Drawing;
using System.Globalization;
using System.Resources;

namespace AlneTia.Controls.Resources
{
	/// <summary>
	/// Strongly typed access to the images in Images_AOTaskbarNotifier.resx.
	/// </summary>
	internal class Images_AOTaskbarNotifier
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("AlneTia.Controls.Resources.Images_AOTaskbarNotifier", typeof(Images_AOTaskbarNotifier).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static Bitmap Background
		{
			get { return (Bitmap)ResourceManager.GetObject("Background", resourceCulture); }
		}

		internal static Bitmap Logo
		{
			get { return (Bitmap)ResourceManager.GetObject("Logo", resourceCulture); }
		}

		internal static Bitmap CloseButtonNormal
		{
			get { return (Bitmap)ResourceManager.GetObject("CloseButtonNormal", resourceCulture); }
		}

		internal static Bitmap CloseButtonMouseOver
		{
			get { return (Bitmap)ResourceManager.GetObject("CloseButtonMouseOver", resourceCulture); }
		}

		internal static Bitmap CloseButtonPressed
		{
			get { return (Bitmap)ResourceManager.GetObject("CloseButtonPressed", resourceCulture); }
		}
	}
}
