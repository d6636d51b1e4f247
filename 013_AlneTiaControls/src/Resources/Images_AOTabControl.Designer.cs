using System.Drawing;
using System.Globalization;
using System.Resources;

namespace AlneTia.Controls.Resources
{
	/// <summary>
	/// Strongly typed access to the images in Images_AOTabControl.resx.
	/// </summary>
	internal class Images_AOTabControl
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("AlneTia.Controls.Resources.Images_AOTabControl", typeof(Images_AOTabControl).Assembly);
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

		internal static Bitmap FocusLeft
		{
			get { return (Bitmap)ResourceManager.GetObject("FocusLeft", resourceCulture); }
		}

		internal static Bitmap FocusMiddle
		{
			get { return (Bitmap)ResourceManager.GetObject("FocusMiddle", resourceCulture); }
		}

		internal static Bitmap FocusRight
		{
			get { return (Bitmap)ResourceManager.GetObject("FocusRight", resourceCulture); }
		}

		internal static Bitmap SelectionLeft
		{
			get { return (Bitmap)ResourceManager.GetObject("SelectionLeft", resourceCulture); }
		}

		internal static Bitmap SelectionMiddle
		{
			get { return (Bitmap)ResourceManager.GetObject("SelectionMiddle", resourceCulture); }
		}

		internal static Bitmap SelectionRight
		{
			get { return (Bitmap)ResourceManager.GetObject("SelectionRight", resourceCulture); }
		}

		internal static Bitmap Separator
		{
			get { return (Bitmap)ResourceManager.GetObject("Separator", resourceCulture); }
		}
	}
}
