using System.Drawing;
using System.Globalization;
using System.Resources;

namespace AlneTia.Controls.Resources
{
	/// <summary>
	/// Strongly typed access to the images in Images.resx.
	/// </summary>
	internal class Images
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("AlneTia.Controls.Resources.Images", typeof(Images).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static Bitmap ShadowRight
		{
			get { return (Bitmap)ResourceManager.GetObject("ShadowRight", resourceCulture); }
		}

		internal static Bitmap ShadowRightTop
		{
			get { return (Bitmap)ResourceManager.GetObject("ShadowRightTop", resourceCulture); }
		}

		internal static Bitmap ShadowRightBottom
		{
			get { return (Bitmap)ResourceManager.GetObject("ShadowRightBottom", resourceCulture); }
		}

		internal static Bitmap ShadowBottom
		{
			get { return (Bitmap)ResourceManager.GetObject("ShadowBottom", resourceCulture); }
		}

		internal static Bitmap ShadowBottomLeft
		{
			get { return (Bitmap)ResourceManager.GetObject("ShadowBottomLeft", resourceCulture); }
		}

		internal static Bitmap ShadowBottomRight
		{
			get { return (Bitmap)ResourceManager.GetObject("ShadowBottomRight", resourceCulture); }
		}
	}
}
