/*
 * Gives the whole program static access to one SettingsData instance; every property simply
 * forwards to it. Because data starts as null, Load or LoadDefault must run before any property is
 * used, or the access throws NullReferenceException. Save writes the current instance through
 * ObjectPersist, and Load replaces the whole instance with the one read from the file.
 */
using System;
using System.Xml.Serialization;
using AnyUtilsLib;

namespace AnyWallpaper {
	internal static class Settings {
		/// <summary>
		/// Stays null until Load or LoadDefault runs; both replace the whole object rather than
		/// updating fields.
		/// </summary>
		static SettingsData data = null;

		public static string LanguageCode {
			get { return data.LanguageCode; }
			set { data.LanguageCode = value; }
		}

		public static bool FirstRun {
			get { return data.FirstRun; }
			set { data.FirstRun = value; }
		}

		public static bool FirstMinimize {
			get { return data.FirstMinimize; }
			set { data.FirstMinimize = value; }
		}

		public static bool AutoRun {
			get { return data.AutoRun; }
			set { data.AutoRun = value; }
		}

		public static int ChangeFrequency {
			get { return data.ChangeFrequency; }
			set { data.ChangeFrequency = value; }
		}

		public static int IntervalDay {
			get { return data.IntervalDay; }
			set { data.IntervalDay = value; }
		}

		public static int IntervalHour {
			get { return data.IntervalHour; }
			set { data.IntervalHour = value; }
		}

		public static int IntervalMinute {
			get { return data.IntervalMinute; }
			set { data.IntervalMinute = value; }
		}

		public static bool ChangeSequential {
			get { return data.ChangeSequential; }
			set { data.ChangeSequential = value; }
		}

		public static int Position {
			get { return data.Position; }
			set { data.Position = value; }
		}

		public static DateTime LastChangeDay {
			get { return data.LastChangeDay; }
			set { data.LastChangeDay = value; }
		}

		public static string LastWallpaper {
			get { return data.LastWallpaper; }
			set { data.LastWallpaper = value; }
		}

		/// <summary>
		/// Returns the live list, so adding or removing folders changes what Save writes without
		/// calling the setter.
		/// </summary>
		public static FolderList Folders {
			get { return data.Folders; }
			set { data.Folders = value; }
		}

		public static void Save(string filename) {
			ObjectPersist.WriteConfig(typeof(SettingsData), data, filename);
		}

		public static void Load(string filename) {
			// If ReadConfig throws, the assignment never happens and data keeps its previous
			// value.
			data = (SettingsData)ObjectPersist.ReadConfig(typeof(SettingsData), filename);
		}

		/// <summary>
		/// The defaults change the wallpaper by time every 0 h 15 min, step sequentially, mark a
		/// first run, and start with an empty folder list.
		/// </summary>
		public static void LoadDefault() {
			data = new SettingsData();
			data.LanguageCode = "";
			data.AutoRun = true;
			data.FirstRun = true;
			data.FirstMinimize = true;
			data.ChangeFrequency = AppUtils.CHANGE_TIME;
			data.IntervalDay = 1;
			data.IntervalHour = 0;
			data.IntervalMinute = 15;
			data.ChangeSequential = true;
			data.Position = AppUtils.POS_AUTO;
			// The earliest possible date, so any real day compares as later than the last change.
			data.LastChangeDay = DateTime.MinValue.Date;
			data.LastWallpaper = "";
			data.Folders = new FolderList();
		}
	}
}
