/*
 * Checks library pieces as the program uses them: loading a language file, resource lookup with
 * macros, the update check against a local server, the language picker and the about box's
 * credits. The tests change process-wide state (the current language, Settings, the default web
 * proxy), so parallel runs are turned off for the assembly. The tests that switch language restore
 * English afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AnyUtilsLib;
using AnyWallpaper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AnyWallpaper.Tests
{
	public class LibraryTests
	{
		// The program's Languages folder beside the tests (AppUtils.LANG_DIR is beside the test host).
		internal static readonly string LangDir = AppDomain.CurrentDomain.BaseDirectory + "/Languages/";

		/// <summary>
		/// Each call makes a new folder under the temp path, named by a fresh GUID, so no two tests
		/// share files.
		/// </summary>
		internal static string NewDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void LanguageFileIsLoadedAndTranslatesTheMainWindow()
		{
			string dir = NewDir();
			// DEU.xml is ENU.xml with the Add button's text changed and a Font element put before
			// Date, so both the text and the 12-point font show on the main window.
			string text = File.ReadAllText(LangDir + "ENU.xml")
				.Replace("<Value>Add</Value>", "<Value>Hinzufügen</Value>")
				.Replace("<Date>", "<Font><Name>Tahoma</Name><Size>12</Size></Font><Date>");
			File.WriteAllText(Path.Combine(dir, "DEU.xml"), text);
			File.Copy(LangDir + "ENU.xml", Path.Combine(dir, "ENU.xml"));

			MultiLang.Initialize(dir, "deu");
			Settings.LoadDefault();
			Settings.ChangeFrequency = AppUtils.CHANGE_DISABLE;
			try {
				Assert.True(MultiLang.Initialized);
				Assert.Equal("DEU", MultiLang.GetLanguageCode(MultiLang.CurLanguage));
				Assert.Equal("Deutsch", MultiLang.GetNativeName(MultiLang.CurLanguage), StringComparer.OrdinalIgnoreCase);
				using (FormMain form = new FormMain()) {
					Assert.Equal("Hinzufügen", form.Controls["buttonAdd"].Text);
					Assert.Equal(12, form.Controls["buttonAdd"].Font.Size);
					Assert.Equal(VerInfo.Name, form.Text);
				}
			}
			finally {
				// Restores English even when an assertion fails, so later tests see the program's
				// own texts.
				MultiLang.Initialize(LangDir, "ENU");
			}
		}

		[Fact]
		public void ResourcesIgnoreCaseApplyMacrosAndMissingKeysThrow()
		{
			MultiLang.Initialize(LangDir, "ENU");
			Assert.Equal("Yes", MultiLang.GetResource("s_yes"));
			// A macro rewrites resource text, so the same entry now reads Sure; ClearMacros in
			// finally keeps it from leaking into other tests.
			MultiLang.AddMacro("Yes", "Sure");
			try {
				Assert.Equal("Sure", MultiLang.GetResource("S_YES"));
			}
			finally {
				MultiLang.ClearMacros();
			}
			Assert.Throws<ResNotFoundException>(() => MultiLang.GetResource("NO_SUCH_KEY"));
		}

		[Fact]
		public void UpdateCheckAnswersNewerUpToDateAndNoConnection()
		{
			string dir = NewDir();
			Directory.CreateDirectory(Path.Combine(dir, "update"));
			string file = Path.Combine(dir, "update", "anywall.xml");
			// Binding port 0 lets the system pick a free port; the listener is then stopped so the
			// stub server can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			// Every web request now goes to the local server as its proxy, whatever host
			// UPDATE_URL names.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);

			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/update_server.py");
			Process server = Process.Start(new ProcessStartInfo("python3", script + " " + port + " " + dir) { UseShellExecute = false });
			try {
				File.WriteAllText(file, "<ProductInfo><Version>99.0.0</Version><Date>2099-01-01</Date></ProductInfo>");
				ProductInfo info = null;
				// Retries up to 50 times, 100 ms apart (about five seconds), while the server is
				// still starting and refusing connections.
				for (int i = 0; i < 50 && info == null; i++) {
					try { info = UpdateChecker.Check(VerInfo.Version, AppUtils.UPDATE_URL); }
					catch (WebException) { Thread.Sleep(100); }
				}
				Assert.Equal("2099-01-01", info.Date);

				File.WriteAllText(file, "<ProductInfo><Version>" + VerInfo.Version + "</Version><Date>x</Date></ProductInfo>");
				// A newer version returns product info; a version equal to VerInfo.Version returns
				// null.
				Assert.Null(UpdateChecker.Check(VerInfo.Version, AppUtils.UPDATE_URL));
			}
			finally {
				server.Kill();
				server.WaitForExit();
			}
			// With the server killed, the proxy connection is refused and Check lets the
			// WebException through.
			Assert.Throws<WebException>(() => UpdateChecker.Check(VerInfo.Version, AppUtils.UPDATE_URL));
		}

		[Fact]
		public void LanguageBoxListsTheLanguagesWithTheCurrentOneSelected()
		{
			MultiLang.Initialize(LangDir, "ENU");
			Settings.LoadDefault();
			Settings.ChangeFrequency = AppUtils.CHANGE_DISABLE;
			LangBox shown = null;
			// The click runs the language box modally, so PerformClick returns only once it
			// closes. The handler finds the box from Application.Idle, which fires while that
			// box's message loop waits, and cancels it.
			EventHandler idle = (s, e) => {
				foreach (Form open in Application.OpenForms)
					if (open is LangBox && shown == null)
						shown = (LangBox)open;
				if (shown != null)
					shown.DialogResult = DialogResult.Cancel;
			};
			Application.Idle += idle;
			try {
				using (FormMain form = new FormMain()) {
					form.Show();
					((Button)form.Controls["buttonLanguages"]).PerformClick();
				}
			}
			finally {
				Application.Idle -= idle;
			}
			ListBox list = (ListBox)shown.Controls["listBoxLanguages"];
			Assert.Equal(MultiLang.LanguageCount, list.Items.Count);
			Assert.Equal(MultiLang.GetNativeName(MultiLang.CurLanguage), list.SelectedItem);
			Assert.True(shown.Controls["buttonOk"].Enabled);
		}

		[Fact]
		public void AboutBoxCreditsReplaceTheAboutTextAndSwitchBack()
		{
			using (AboutBox about = new AboutBox()) {
				// The last two strings are the button's texts for showing the credits and for
				// going back, as the later assertions show.
				about.Translate("About", "V", "D", "C", "W", "warning", "OK", "Credits", "Back");
				about.FillCredits(AppUtils.CREDITS);
				about.Show();
				ListBox credits = (ListBox)about.Controls["listBoxCredits"];
				Button button = (Button)about.Controls["buttonCredits"];
				Assert.Equal(18, credits.Items.Count);
				Assert.False(credits.Visible);

				button.PerformClick();
				Assert.True(credits.Visible);
				Assert.False(about.Controls["panelAbout"].Visible);
				Assert.Equal("Back", button.Text);

				button.PerformClick();
				Assert.False(credits.Visible);
				Assert.Equal("Credits", button.Text);
			}
		}
	}
}
