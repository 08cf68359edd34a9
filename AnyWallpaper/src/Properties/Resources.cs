/*
 * Loads the logo picture from the embedded resources through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace AnyWallpaper.Properties {
	/// <summary>
	/// The program's pictures, from Resources.resx.
	/// </summary>
	internal static class Resources {
		private static ResourceManager resourceManager = new ResourceManager(typeof(Resources));

		internal static Bitmap BMP_LOGO {
			// GetObject returns null for a missing name, and the cast then passes that null
			// through.
			get { return (Bitmap)resourceManager.GetObject("BMP_LOGO"); }
		}
	}
}
