using System;

namespace AnyWallpaper {
	/// <summary>
	/// No wallpaper was found in the folders in use.
	/// </summary>
	public class ExNoWallpaper : Exception {
		public ExNoWallpaper() : base("No wallpaper found.") { }
	}
}
