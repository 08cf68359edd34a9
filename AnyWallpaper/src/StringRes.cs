/*
 * Holds every interface string as a public static field that starts out in English. Load walks all
 * those fields by reflection and overwrites each one with the text that MultiLang.GetResource
 * returns for the field's name. The fields and the language keys therefore have to stay in step.
 * Renaming a field changes the key it reads, and any new public static field is filled too, so it
 * must also be a string.
 */
using System.Reflection;
using AnyUtilsLib;

namespace AnyWallpaper {
	/// <summary>
	/// The UI strings, English by default; Load replaces each from the loaded language, whose key
	/// is the field's name.
	/// </summary>
	internal static class StringRes {
		public static string S_YES = "Yes";
		public static string S_NO = "No";
		public static string S_TRAY_TITLE_MINIMIZE = "Still running";
		public static string S_TRAY_MINIMIZE = "The program goes on changing wallpapers from the tray. Right-click the icon for the menu.";
		public static string S_QRY_REMOVE_FOLDER = "Remove the selected folder from the list?";
		public static string S_INFO_NO_NEW_VERSION = "You have the latest version.";
		/// <summary>
		/// The {0} and {1} composite-format slots are filled by callers, so a translation must keep
		/// both.
		/// </summary>
		public static string S_INFO_NEW_VERSION = "Version {0} ({1}) is out. Open the download page?";
		public static string S_ERR_UPDATE = "The update server could not be reached. Check your Internet connection.";
		public static string S_ERR_UNEXPECTED = "Unexpected error ({0}): {1}";
		public static string S_ABOUT_TEXT = "About";
		public static string S_ABOUT_VERSION = "Version:";
		public static string S_ABOUT_DATE = "Date:";
		public static string S_ABOUT_COPYRIGHT = "Copyright:";
		public static string S_ABOUT_WEBSITE = "Website:";
		public static string S_ABOUT_WARNING = "This program is provided as is, without warranty of any kind.";
		public static string S_ABOUT_BUTTON_OK = "OK";
		public static string S_ABOUT_BUTTON_CREDITS = "Credits";
		public static string S_ABOUT_BUTTON_ABOUT = "About";
		public static string S_ERR_INVALID_WALLPAPER = "The wallpaper file is not a readable picture.";
		public static string S_ERR_NO_WALLPAPER = "No wallpaper was found in the folders in use.";
		public static string S_TRAY_TITLE_CHANGE = "Wallpaper change";
		public static string S_ERR_NO_LAST_WALLPAPER = "There is no last wallpaper, or its file no longer exists.";
		public static string S_ERR_ZERO_INTERVAL = "The interval must be at least one minute.";
		public static string S_LANG_TEXT = "Choose your language:";
		public static string S_LANG_BUTTON_OK = "OK";
		public static string S_LANG_LINKLABEL_TRANSLATE = "Help translate this program";
		public static string S_INFO_LANGUAGE_CHANGED = "The new language takes effect at the next start.";

		/// <summary>
		/// Every field is overwritten, English defaults included, so the fields hold whatever
		/// GetResource returns for their names.
		/// </summary>
		public static void Load() {
			foreach (FieldInfo field in typeof(StringRes).GetFields(BindingFlags.Public | BindingFlags.Static)) {
				// The null target is used because the fields are static.
				field.SetValue(null, MultiLang.GetResource(field.Name));
			}
		}
	}
}
