/*
 * Holds the application's shared constants and per-user file paths. The static constructor finds a
 * folder under the local application data directory, creates it, and builds the wallpaper,
 * single-instance and settings file paths from it. The languages folder is placed beside the
 * executable. LoadSettings and SaveSettings wrap the Settings store. SaveSettings also registers
 * or removes autostart according to the AutoRun flag. Autostart passes AUTORUN_ARG, which
 * ShowMainForm checks so that an autostarted instance starts without showing its window.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AnyUtilsLib;

namespace AnyWallpaper
{
	internal static class AppUtils
	{
		public const string HOME_URL = "http://www.vendor.example/";
		public const string UPDATE_URL = "http://www.vendor.example/update/anywall.xml";
		public const string PRODUCT_URL = "http://www.vendor.example/anywall.php";
		public const string EMAIL_URL = "http://www.vendor.example/contact.php";
		public const string MANUAL_URL = "http://www.vendor.example/emanual/anywall/index.htm";
		public const string TRANSLATE_URL = "http://www.vendor.example/translate.php";
		public const string DONATION_URL = "http://www.vendor.example/donate.php";

		public const string MUTEXT_NAME = "AnyUtils.AnyWallpaper.Mutex.Name";
		public const string AUTORUN_ARG = "hide";

		public const string CREDITS = "Alex Field;"
			+ "Ben;Cara Lind;Dan Moss;Eva \"Evie\" Noor;Finn Oakes;Gina;Hugo Quist;"
			+ "Ivy;Jon S;Kim Tate;Leo;Mia;Ned Wolfe;"
			+ "Ola Young;Pia Zell;Robin;Sue Bell";

		/// <summary>
		/// Values stored in Settings.ChangeFrequency; LoadDefault picks CHANGE_TIME.
		/// </summary>
		public const int CHANGE_START = 0;
		public const int CHANGE_TIME = 1;
		public const int CHANGE_DAY = 2;
		public const int CHANGE_DISABLE = 3;

		/// <summary>
		/// Values stored in Settings.Position; LoadDefault picks POS_AUTO.
		/// </summary>
		public const int POS_AUTO = 0;
		public const int POS_AUTOFIT = 1;
		public const int POS_HORZFIT = 2;
		public const int POS_VERTFIT = 3;
		public const int POS_STRETCH = 4;
		public const int POS_TILE = 5;
		public const int POS_CENTER = 6;

		public static readonly string EXE_FILE;
		public static readonly string WALL_FILE;
		public static readonly string SETTINGS_FILE;
		public static readonly string SINGLE_APP_FILE;
		public static readonly string LANG_DIR;

		/// <summary>
		/// Only an exact, case-sensitive "hide" as the first argument hides the form. For example,
		/// {} gives true, {"hide"} gives false, and {"Hide"} gives true; any later arguments are
		/// ignored.
		/// </summary>
		public static bool ShowMainForm(string[] args) {
			if (args.Length == 0)
				return true;
			return args[0] != AUTORUN_ARG;
		}

		/// <summary>
		/// Runs before the first use of any static member, so every path field is set by then; an
		/// exception here surfaces as TypeInitializationException on that first use.
		/// </summary>
		static AppUtils() {
			string dir;

			dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// The appended part ends in a backslash, so the file names below are joined by plain
			// concatenation.
			dir = CommUtils.ForceBackSlash(dir) + @"AnyUtils\AnyWall\";
			CommUtils.CreateDirIfNotExists(dir);

			WALL_FILE = dir + @"wall.bmp";
			SINGLE_APP_FILE = dir + @"single.app";
			SETTINGS_FILE = dir + @"settings.xml";
			
			EXE_FILE = Application.ExecutablePath;
			// Language files are read from beside the executable, not from the per-user folder.
			LANG_DIR = CommUtils.ForceBackSlash(Path.GetDirectoryName(EXE_FILE)) + @"Languages\";
		}

		public static void SaveSettings() {
			// Cleared before saving so the written file records that the first run is over.
			Settings.FirstRun = false;
			try {
				Settings.Save(SETTINGS_FILE);
			}
			catch (Exception ex) {
				// A save error is only reported, and the autostart update below still runs.
				MsgBox.Error(ex.Message);
			}

			if (Settings.AutoRun) {
				AutoRun.EnableAutoRun(VerInfo.Name, EXE_FILE, AUTORUN_ARG);
			}
			else {
				AutoRun.DisableAutoRun(VerInfo.Name);
			}
		}

		public static void LoadSettings() {
			try {
				// A missing or unreadable file falls back to defaults instead of failing startup.
				Settings.Load(SETTINGS_FILE);
			}
			catch (Exception) {
				Settings.LoadDefault();
			}
		}
	}
}
