/*
 * Declares the user32 SystemParametersInfo call and the constants passed with it to set the
 * desktop wallpaper.
 */
using System.Runtime.InteropServices;

namespace AnyWallpaper {
	internal static class WinApi {
		public const uint WM_QUERYENDSESSION = 0x0011;
		public const int TRUE = 1;

		public const int SPI_SETDESKWALLPAPER = 20;
		public const int SPIF_UPDATEINIFILE = 0x01;
		/// <summary>
		/// These flags are ORed so that the change is saved and also announced to other windows.
		/// </summary>
		public const int SPIF_SENDWININICHANGE = 0x02;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
	}
}
