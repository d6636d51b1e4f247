/*
 * Gives typed access to three embedded bitmaps; each property casts what the shared
 * ResourceManager returns for its name under the Culture override, and a null Culture means the
 * current UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties
{
    /// <summary>
    /// Strongly-typed access to the images embedded as
    /// "AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties.Resources".
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built on first use, then reused by every later lookup.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap TrafficLight_green_small
        {
            // A name absent from the resources yields null, which the cast passes through; an
            // object of another type throws InvalidCastException.
            get { return (Bitmap)ResourceManager.GetObject("TrafficLight_green_small", resourceCulture); }
        }

        internal static Bitmap TrafficLight_red_small
        {
            get { return (Bitmap)ResourceManager.GetObject("TrafficLight_red_small", resourceCulture); }
        }

        internal static Bitmap VALUEpilot_pro
        {
            get { return (Bitmap)ResourceManager.GetObject("VALUEpilot_pro", resourceCulture); }
        }
    }
}
