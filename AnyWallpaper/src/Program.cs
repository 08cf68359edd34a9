using System;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWallpaper {
	internal static class Program {
		[STAThread]
		static void Main(string[] args) {
			// A later copy brings the first one's window up and ends.
			SingleApp singleApp = new SingleApp(AppUtils.MUTEXT_NAME, AppUtils.SINGLE_APP_FILE);
			if (!singleApp.IsFirstInstance) {
				singleApp.InformFirstInstance();
				return;
			}

			AppUtils.LoadSettings();

			// With no language chosen yet, the system's language is picked and remembered.
			if (String.IsNullOrEmpty(Settings.LanguageCode))
				Settings.LanguageCode = MultiLang.Initialize(AppUtils.LANG_DIR);
			else
				MultiLang.Initialize(AppUtils.LANG_DIR, Settings.LanguageCode);
			if (MultiLang.Initialized)
				StringRes.Load();

			Application.EnableVisualStyles();
			FormMain form = new FormMain();
			// FormMain.WndProc restores the window when a later copy sends to this handle.
			singleApp.StoreCallbackHandle(form.Handle);
			if (AppUtils.ShowMainForm(args))
				form.Show();
			// Runs until the tray menu's Exit calls Application.Exit.
			Application.Run();
		}
	}
}
