using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace AnyWallpaper {
	/// <summary>
	/// Composes the wallpaper picture for the primary screen and makes it the desktop wallpaper.
	/// </summary>
	internal static class Changer {
		private const int SPI_FLAGS = WinApi.SPIF_UPDATEINIFILE | WinApi.SPIF_SENDWININICHANGE;

		/// <summary>
		/// Raises ArgumentException for a file that is not a readable picture.
		/// </summary>
		public static void SetWallpaper(string file, int position) {
			Bitmap wall;
			using (FileStream stream = File.OpenRead(file))
			using (Bitmap picture = new Bitmap(stream)) {
				wall = Compose(picture, Screen.PrimaryScreen.Bounds.Size, position);
			}
			using (wall)
			using (FileStream stream = File.Create(AppUtils.WALL_FILE)) {
				wall.Save(stream, ImageFormat.Bmp);
			}
			WinApi.SystemParametersInfo(WinApi.SPI_SETDESKWALLPAPER, 0, AppUtils.WALL_FILE, SPI_FLAGS);
		}

		public static void RemoveWallpaper() {
			WinApi.SystemParametersInfo(WinApi.SPI_SETDESKWALLPAPER, 0, "", SPI_FLAGS);
		}

		/// <summary>
		/// A picture of the screen's size with the picture placed by position (AppUtils.POS_*), the
		/// uncovered area black.
		/// </summary>
		public static Bitmap Compose(Image picture, Size screen, int position) {
			Bitmap wall = new Bitmap(screen.Width, screen.Height);
			using (Graphics g = Graphics.FromImage(wall)) {
				g.Clear(Color.Black);
				if (position == AppUtils.POS_TILE) {
					for (int y = 0; y < screen.Height; y += picture.Height)
						for (int x = 0; x < screen.Width; x += picture.Width)
							g.DrawImage(picture, x, y, picture.Width, picture.Height);
				} else {
					g.DrawImage(picture, Place(picture.Size, screen, position));
				}
			}
			return wall;
		}

		/// <summary>
		/// Where the picture goes on the screen for every position but POS_TILE.
		/// </summary>
		public static Rectangle Place(Size picture, Size screen, int position) {
			if (position == AppUtils.POS_AUTO) {
				bool fits = picture.Width <= screen.Width && picture.Height <= screen.Height;
				position = fits ? AppUtils.POS_CENTER : AppUtils.POS_AUTOFIT;
			}
			double scaleX = (double)screen.Width / picture.Width;
			double scaleY = (double)screen.Height / picture.Height;
			double scale;
			switch (position) {
				case AppUtils.POS_STRETCH:
					return new Rectangle(Point.Empty, screen);
				case AppUtils.POS_AUTOFIT:
					scale = Math.Min(scaleX, scaleY);
					break;
				case AppUtils.POS_HORZFIT:
					scale = scaleX;
					break;
				case AppUtils.POS_VERTFIT:
					scale = scaleY;
					break;
				default:
					scale = 1;
					break;
			}
			int width = (int)Math.Round(picture.Width * scale);
			int height = (int)Math.Round(picture.Height * scale);
			return new Rectangle((screen.Width - width) / 2, (screen.Height - height) / 2, width, height);
		}
	}
}
