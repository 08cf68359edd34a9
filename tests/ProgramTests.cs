/*
 * Runs the program's own classes end to end: startup visibility and the main window, Settings
 * saved with folders, the asynchronous picture search, wallpaper changes and their errors, picture
 * placement, the options dialog and the last-wallpaper info window. Asynchronous results arrive
 * through the WinForms message loop. The helpers therefore pump it with Application.DoEvents until
 * a callback fires or ten seconds pass. Desktop and recycle-bin effects are read back from files
 * under the folder named by WINSTUB_DIR.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using AnyUtilsLib;
using AnyWallpaper;
using Xunit;

namespace AnyWallpaper.Tests
{
	public class ProgramTests
	{
		/// <summary>
		/// Records the error of a finished change and wakes the waiting test. The AutoResetEvent
		/// clears itself on each successful wait, so one waiter serves several changes in a row.
		/// </summary>
		private class ChangeWaiter : FormCallBack
		{
			public AutoResetEvent Done = new AutoResetEvent(false);
			public Exception Error;

			public override void ChangeCompleteCallBack(Exception error)
			{
				Error = error;
				Done.Set();
			}
		}

		private static string Picture(string dir, string name)
		{
			string file = Path.Combine(dir, name);
			using (Bitmap bitmap = new Bitmap(8, 4))
			using (FileStream stream = File.Create(file))
				bitmap.Save(stream, ImageFormat.Png);
			return file;
		}

		private static Exception Change(Core core, ChangeWaiter waiter)
		{
			core.ChangeWallpaper();
			// The outcome comes back through the message loop, as it does in the program.
			Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return waiter.Done.WaitOne(10); }, 10000));
			return waiter.Error;
		}

		private static string Desktop()
		{
			// The desktop file holds the path last set as wallpaper, or an empty string after
			// removal.
			return File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("WINSTUB_DIR"), "desktop"));
		}

		[Fact]
		public void StartShowsTheWindowUnlessHiddenWithItsFolders()
		{
			Assert.True(AppUtils.ShowMainForm(new string[0]));
			Assert.False(AppUtils.ShowMainForm(new string[] { AppUtils.AUTORUN_ARG }));

			Settings.LoadDefault();
			Settings.ChangeFrequency = AppUtils.CHANGE_DISABLE;
			Settings.Folders.Add("/pictures/a", true, false);
			using (FormMain form = new FormMain()) {
				ListView list = (ListView)form.Controls["listViewFolders"];
				Assert.Equal("/pictures/a", list.Items[0].Text);
				Assert.True(list.Items[0].Checked);
				// The second column shows the recurse flag as the localized yes or no text.
				Assert.Equal(StringRes.S_NO, list.Items[0].SubItems[1].Text);
				Assert.Equal(12, ((Button)form.Controls["buttonOptions"]).ImageList.Images.Count);

				// Closing hides the window to the tray, with the balloon the first time.
				form.Show();
				form.Close();
				Assert.False(form.Visible);
				Assert.False(Settings.FirstMinimize);
			}
		}

		[Fact]
		public void SettingsSavedWithFoldersLoadBackEqual()
		{
			string file = Path.Combine(LibraryTests.NewDir(), "settings.xml");
			Settings.LoadDefault();
			Settings.Folders.Add("/pictures/a", true, false);
			Settings.Folders.Add("/pictures/b", false, true);
			Settings.Folders.Remove(0);
			Settings.Save(file);
			// Defaults are loaded first, so every value asserted below must come from the file.
			Settings.LoadDefault();
			Settings.Load(file);
			Assert.Equal(1, Settings.Folders.Count);
			Assert.Equal("/pictures/b", Settings.Folders[0].Path);
			Assert.False(Settings.Folders[0].InUse);
			Assert.True(Settings.Folders[0].Recurse);
		}

		[Fact]
		public void SearchKeepsPicturesOfFoldersInUseAndRecursesOnlyWhenAsked()
		{
			string dir = LibraryTests.NewDir();
			string sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
			string unused = LibraryTests.NewDir();
			// The files are empty, so the search selects by extension without checking content;
			// a.JPG shows that extension case is ignored. notes.txt is left out, and c.bmp is
			// skipped because its folder is not in use, though it recurses.
			File.WriteAllText(Path.Combine(dir, "a.JPG"), "");
			File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
			File.WriteAllText(Path.Combine(sub, "b.png"), "");
			File.WriteAllText(Path.Combine(unused, "c.bmp"), "");
			Settings.LoadDefault();
			Settings.Folders.Add(dir, true, false);
			Settings.Folders.Add(unused, false, true);

			List<string> found = null;
			Searcher searcher = new Searcher();
			searcher.AddCompleteEventHandler((s, e) => found = (List<string>)e.Result);
			searcher.SearchWallpapersAsyn();
			SpinWait.SpinUntil(() => { Application.DoEvents(); return found != null; }, 10000);
			Assert.Equal(new[] { Path.Combine(dir, "a.JPG") }, found);

			found = null;
			// The changed Recurse flag takes effect on the next search, which now also finds
			// sub/b.png after a.JPG.
			Settings.Folders[0].Recurse = true;
			searcher.SearchWallpapersAsyn();
			SpinWait.SpinUntil(() => { Application.DoEvents(); return found != null; }, 10000);
			Assert.Equal(new[] { Path.Combine(dir, "a.JPG"), Path.Combine(sub, "b.png") }, found);
		}

		[Fact]
		public void ChangeGoesThroughThePicturesInOrderAndClearRemovesTheWallpaper()
		{
			string dir = LibraryTests.NewDir();
			string first = Picture(dir, "1.png");
			string second = Picture(dir, "2.png");
			Settings.LoadDefault();
			Settings.Folders.Add(dir, true, false);
			ChangeWaiter waiter = new ChangeWaiter();
			Core core = new Core(waiter);

			Assert.Null(Change(core, waiter));
			Assert.Equal(first, Settings.LastWallpaper);
			Assert.Equal(AppUtils.WALL_FILE, Desktop());
			// The file is read as bytes so the bitmap does not hold it open; its size equals the
			// primary screen, so the 8 by 4 picture was composed onto a full-screen image.
			using (Bitmap wall = new Bitmap(new MemoryStream(File.ReadAllBytes(AppUtils.WALL_FILE))))
				Assert.Equal(Screen.PrimaryScreen.Bounds.Size, wall.Size);
			Assert.Null(Change(core, waiter));
			Assert.Equal(second, Settings.LastWallpaper);
			// With two pictures in sequential order, the third change wraps back to the first.
			Assert.Null(Change(core, waiter));
			Assert.Equal(first, Settings.LastWallpaper);

			Changer.RemoveWallpaper();
			Assert.Equal("", Desktop());
		}

		[Fact]
		public void ChangeReportsNoWallpaperAndUnreadablePictures()
		{
			string dir = LibraryTests.NewDir();
			Settings.LoadDefault();
			Settings.Folders.Add(dir, true, false);
			ChangeWaiter waiter = new ChangeWaiter();
			Core core = new Core(waiter);
			Assert.IsType<ExNoWallpaper>(Change(core, waiter));

			File.WriteAllText(Path.Combine(dir, "broken.jpg"), "not a picture");
			// An unreadable picture comes back as an ArgumentException or a subtype of it.
			Assert.IsAssignableFrom<ArgumentException>(Change(core, waiter));
		}

		[Fact]
		public void PositionsPlaceThePictureOnTheScreen()
		{
			// Worked placements on a 400 by 300 screen. Center puts 100 by 50 at ((400-100)/2,
			// (300-50)/2) = (150, 125), and AUTO does the same for a picture that fits. AUTO
			// scales 800 by 200 by the smaller ratio 0.5 to 400 by 100 at y 100. HORZFIT scales
			// 100 by 50 by 4 to 400 by 200 at y 50. VERTFIT scales 800 by 200 by 1.5 to 1200 by
			// 300 at x -400.
			Size screen = new Size(400, 300);
			Size small = new Size(100, 50);
			Size large = new Size(800, 200);
			Assert.Equal(new Rectangle(0, 0, 400, 300), Changer.Place(small, screen, AppUtils.POS_STRETCH));
			Assert.Equal(new Rectangle(150, 125, 100, 50), Changer.Place(small, screen, AppUtils.POS_CENTER));
			Assert.Equal(new Rectangle(150, 125, 100, 50), Changer.Place(small, screen, AppUtils.POS_AUTO));
			Assert.Equal(new Rectangle(0, 100, 400, 100), Changer.Place(large, screen, AppUtils.POS_AUTO));
			Assert.Equal(new Rectangle(0, 100, 400, 100), Changer.Place(large, screen, AppUtils.POS_AUTOFIT));
			Assert.Equal(new Rectangle(0, 50, 400, 200), Changer.Place(small, screen, AppUtils.POS_HORZFIT));
			Assert.Equal(new Rectangle(-400, 0, 1200, 300), Changer.Place(large, screen, AppUtils.POS_VERTFIT));

			using (Bitmap tile = new Bitmap(30, 20))
			using (Graphics g = Graphics.FromImage(tile)) {
				g.Clear(Color.Red);
				using (Bitmap wall = Changer.Compose(tile, screen, AppUtils.POS_TILE))
					Assert.Equal(Color.Red.ToArgb(), wall.GetPixel(399, 299).ToArgb());
				using (Bitmap wall = Changer.Compose(tile, screen, AppUtils.POS_CENTER))
					Assert.Equal(Color.Black.ToArgb(), wall.GetPixel(0, 0).ToArgb());
			}
		}

		private static bool RunOptions(Action<FormOptions> act)
		{
			using (FormOptions options = new FormOptions()) {
				// The action runs once the dialog is shown, while Execute is still blocked in
				// ShowDialog.
				options.Shown += (s, e) => act(options);
				return options.Execute();
			}
		}

		[Fact]
		public void OptionsOkStoresAndSavesTheSettingsAndCancelKeepsThem()
		{
			Settings.LoadDefault();
			Assert.True(RunOptions(options => {
				((RadioButton)options.Controls.Find("radioButtonDay", true)[0]).Checked = true;
				((NumericUpDown)options.Controls.Find("numericUpDownDay", true)[0]).Value = 3;
				((RadioButton)options.Controls.Find("radioButtonRandom", true)[0]).Checked = true;
				((ComboBox)options.Controls["comboBoxPosition"]).SelectedIndex = AppUtils.POS_TILE;
				((Button)options.Controls["buttonOk"]).PerformClick();
			}));
			Assert.Equal(AppUtils.CHANGE_DAY, Settings.ChangeFrequency);
			Assert.Equal(3, Settings.IntervalDay);
			Assert.False(Settings.ChangeSequential);
			Assert.Equal(AppUtils.POS_TILE, Settings.Position);
			Settings.LoadDefault();
			Settings.Load(AppUtils.SETTINGS_FILE);
			Assert.Equal(3, Settings.IntervalDay);
			string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
			// Saving with AutoRun on writes a Run entry that starts the quoted executable with the
			// hide argument.
			Assert.Equal("\"" + AppUtils.EXE_FILE + "\" \"hide\"", Registry.CurrentUser.OpenSubKey(runKey).GetValue(VerInfo.Name));

			Assert.False(RunOptions(options => {
				((NumericUpDown)options.Controls.Find("numericUpDownDay", true)[0]).Value = 9;
				((Button)options.Controls["buttonCancel"]).PerformClick();
			}));
			// Cancel leaves Settings as they were, although 9 was typed into the box.
			Assert.Equal(3, Settings.IntervalDay);

			Assert.True(RunOptions(options => {
				((CheckBox)options.Controls["checkBoxAutoRun"]).Checked = false;
				((Button)options.Controls["buttonOk"]).PerformClick();
			}));
			Assert.Null(Registry.CurrentUser.OpenSubKey(runKey).GetValue(VerInfo.Name));
		}

		[Fact]
		public void LastWallpaperInfoShowsTheFileAndDeleteRecyclesIt()
		{
			string file = Picture(LibraryTests.NewDir(), "last.png");
			Assert.False(FormInfo.GetInstance().Execute(""));
			Assert.False(FormInfo.GetInstance().Execute(file + ".gone"));

			FormInfo info = FormInfo.GetInstance();
			Assert.True(info.Execute(file));
			// While the window is in use, GetInstance returns that same instance; after Delete it
			// returns a new one.
			Assert.Same(info, FormInfo.GetInstance());
			Assert.Equal("last.png", info.Controls["labelFileValue"].Text);
			Assert.Equal("8 x 4", info.Controls["labelDimensionsValue"].Text);

			((Button)info.Controls["buttonDelete"]).PerformClick();
			Assert.False(File.Exists(file));
			// Delete moves the file into the recycle bin kept under WINSTUB_DIR rather than
			// erasing it.
			Assert.True(File.Exists(Path.Combine(Environment.GetEnvironmentVariable("WINSTUB_DIR"), "RecycleBin", "last.png")));
			Assert.NotSame(info, FormInfo.GetInstance());
		}
	}
}
