/*
 * Main window of a tray-resident wallpaper changer. It keeps a folder list view in step with
 * Settings.Folders and sends every wallpaper change to a Core object, which reports back through
 * ChangeCompleteCallBack. The constructor builds the controls, translates them, creates Core, runs
 * the first change or day check for the current frequency mode, fills the list and arms the
 * timers. timerChanger drives fixed-interval changes, while timerPoll re-checks the day interval
 * once a minute. Closing only hides the window to the tray, unless PrepareForClose has set the
 * shutdown flag, which the Exit menu item and WM_QUERYENDSESSION both do.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using AnyUtilsLib;
using AnyWallpaper.Properties;

namespace AnyWallpaper
{		
	/// <summary>
	/// Base class FormCallBack supplies ChangeCompleteCallBack, which this form overrides to report
	/// change errors in a tray balloon.
	/// </summary>
	public class FormMain : FormCallBack
	{
		// Set when the app is really closing
		private bool shutdown = false;
		/// <summary>
		/// Created in the constructor with this form passed in. Every change request (timer, tray
		/// menu, double-click) goes through it.
		/// </summary>
		private Core core;
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		/// <summary>
		/// Container that owns the tray icon, context menu, image list and both timers, so Dispose
		/// above releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.Label labelFolders;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonOptions;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button buttonAbout;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChange;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemManual;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEmail;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Button buttonUpdate;
		private System.Windows.Forms.Button buttonLanguages;
		private System.Windows.Forms.Timer timerChanger;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
		private System.Windows.Forms.Button buttonWebsite;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWebsite;
		private System.Windows.Forms.Timer timerPoll;
		private System.Windows.Forms.ListView listViewFolders;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button buttonToggle;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRestore;
		private System.Windows.Forms.PictureBox pictureBoxDonation;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLastWallpaper;

		// Call this method to add an item to the wallpaper folder list
		// IN	path		: the full path name of the wallpaper folder
		// IN	inUse		: "Use" checkbox
		private void AddItemToListView(string path, bool inUse, bool recurse)
		{
			// Items are always appended, so list view index N and Settings.Folders index N refer
			// to the same folder. The remove, toggle and check handlers rely on this.
			ListViewItem item = new ListViewItem();
			item.Text = path;
			item.Checked = inUse;
			// The sub-item text is the only place the view records the recurse state.
			// buttonToggle_Click compares it to S_YES to decide which way to flip.
			if (recurse)
				item.SubItems.Add(StringRes.S_YES);
			else
				item.SubItems.Add(StringRes.S_NO);
			listViewFolders.Items.Add(item);
		}
		
		#region Constructor
		public FormMain()
		{
			// Must run first, because RunTimeInit and Translate read controls that it creates.
			InitializeComponent();
			
			// Special
			RunTimeInit();
			
			// Find all UI controls and translate them (or not)
			Translate();
			
			// This will load and apply all of the settings, but it doesn't run the actual program. This
			// must be done programmatically from now on
			core = new Core(this);
			// CHANGE_START changes only here, since UpdateTimers enables timerChanger only for
			// CHANGE_TIME and timerPoll only for CHANGE_DAY.
			if (Settings.ChangeFrequency == AppUtils.CHANGE_START || Settings.ChangeFrequency == AppUtils.CHANGE_TIME) {
				// For periodic change, it should change once at startup in any case
				core.ChangeWallpaper();
			} else if (Settings.ChangeFrequency == AppUtils.CHANGE_DAY) {
				// Change at regular day-intervals
				PollChangeDay();
			}
			
			// Load wallpaper folder entries into the list view
			foreach(FolderEntry fe in Settings.Folders)
			{
				// Filled after Core is built and any startup change has run, from the folders
				// already loaded into Settings.
				AddItemToListView(fe.Path, fe.InUse, fe.Recurse);
			}
			
			// Apply changes made by the Options form
			UpdateTimers();
		}
		#endregion
		
		// Determine the needed delay between wallpaper changes for interval change mode; Force a change,
		// if needed right now. Timer to later call this method is periodic.
		private void PollChangeDay()
		{
			// Due date is the last change day plus the interval. For example, LastChangeDay on the
			// 10th with IntervalDay 3 gives the 13th. On the 13th or any later day CompareTo
			// returns zero or less, so the wallpaper changes and today becomes the new base date.
			DateTime dt = Settings.LastChangeDay.AddDays(Settings.IntervalDay);
			if (dt.CompareTo(DateTime.Today) <= 0) {
				core.ChangeWallpaper();
				Settings.LastChangeDay = DateTime.Today;
			}
		}
		
		// Changing timer frequency
		private void UpdateTimers()
		{
			// The interval is set even when the timer stays disabled. For 1 hour 30 minutes: (1*60
			// + 30) * 60 * 1000 = 5,400,000 ms. Timer.Interval accepts only values above zero, so
			// hour and minute must not both be zero.
			timerChanger.Enabled = Settings.ChangeFrequency == AppUtils.CHANGE_TIME;
			timerChanger.Interval = (Settings.IntervalHour * 60 + Settings.IntervalMinute) * 60 * 1000;
			// Its 60000 ms interval comes from InitializeComponent, so day mode re-checks the due
			// date once per minute.
			timerPoll.Enabled = Settings.ChangeFrequency == AppUtils.CHANGE_DAY;
		}
		
		// Things that can be done only at run-time
		private void RunTimeInit()
		{
			// Image indices refer to the slots named in InitializeComponent, such as 8
			// restore.bmp, 10 remove.bmp and 6 exit.bmp. Reordering imageList would show the wrong
			// icons. The Help drop-down is a separate strip and needs its own ImageList.
			notifyIcon.Text = VerInfo.Name;
			this.Text = VerInfo.Name;
			contextMenuStrip.ImageList = imageList;
			toolStripMenuItemHelp.DropDown.ImageList = imageList;
			toolStripMenuItemRestore.ImageIndex = 8;
			toolStripMenuItemClear.ImageIndex = 10;
			toolStripMenuItemChange.ImageIndex = 1;
			toolStripMenuItemLastWallpaper.ImageIndex = 3;
			toolStripMenuItemHelp.ImageIndex = 2;
			toolStripMenuItemManual.ImageIndex = 7;
			toolStripMenuItemEmail.ImageIndex = 5;
			toolStripMenuItemExit.ImageIndex = 6;
			toolStripMenuItemWebsite.ImageIndex = 11;
		}
		
		// Translate UI
		private void Translate()
		{
			// Make sure we did initialize. This is just to make sure because this call actually has no
			// chance to fail. There is an override for the Translate() method which takes a list of
			// child controls to ignore which is not currently used.
			if (MultiLang.Initialized) {
				// Column headers, the dialog description and tray menu items are not child
				// controls of the form, so the lines below set their texts from resources by hand.
				MultiLang.TranslateForm(this, false);
				
				// Some things need to be translated manually
				listViewFolders.Columns[0].Text = MultiLang.GetResource("FORMMAIN_LISTVIEWFOLDERS_0");
				listViewFolders.Columns[1].Text = MultiLang.GetResource("FORMMAIN_LISTVIEWFOLDERS_1");
				folderBrowserDialog.Description = MultiLang.GetResource("FORMMAIN_FOLDERBROWSERDIALOG");
				toolStripMenuItemRestore.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMRESTORE");
				toolStripMenuItemChange.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMCHANGE");
				toolStripMenuItemClear.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMCLEAR");
				toolStripMenuItemLastWallpaper.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMLASTWALLPAPER");
				toolStripMenuItemHelp.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMHELP");
				toolStripMenuItemManual.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMMANUAL");
				toolStripMenuItemEmail.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMEMAIL");
				toolStripMenuItemExit.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMEXIT");
				toolStripMenuItemWebsite.Text = MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMWEBSITE");
			}
		}

		private void Restore()
		{
			// Simply bring up the form
			this.Show();
			// Show alone may leave the window behind others when it comes back from the tray.
			// BringToFront and Activate put it on top with focus.
			this.BringToFront();
			this.Activate();
		}

		// Minimization of this form should hide it
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If we are shutting down, everything must go out
			if (shutdown == false) {
				// Cancel and minimize instead of closing, if not shutting down because of
				// system shutdown, windows logoff or app exit
				e.Cancel = true;
				// Cancelling keeps the form and Core alive. The tray icon becomes the only way
				// back, through Restore.
				this.Hide();
				
				// Show the tray balloon tip for the first time only
				if (Settings.FirstMinimize) {
					notifyIcon.ShowBalloonTip(
						3000, 
						StringRes.S_TRAY_TITLE_MINIMIZE, 
						StringRes.S_TRAY_MINIMIZE, 
						ToolTipIcon.Info);
					// Cleared so the hint balloon appears only on the first hide.
					Settings.FirstMinimize = false;
				}
			} else {
				// When really closing, destroy the tray icon
				notifyIcon.Dispose();
			}
		}
		
		// The user explicitly requests the main window to be restored
		private void toolStripMenuItemRestore_Click(object sender, EventArgs e)
		{
			Restore();
		}

		// Preparations for closing the app
		private void PrepareForClose()
		{
			// Must be set before Application.Exit, which raises FormClosing; otherwise the handler
			// would cancel the close and merely hide the window.
			shutdown = true;
			AppUtils.SaveSettings();
		}

		// Exit from the app
		private void toolStripMenuItemExit_Click(object sender, EventArgs e)
		{
			PrepareForClose();
			Application.Exit();
		}
		
		// Show the options dialog
		private void buttonOptions_Click(object sender, EventArgs e)
		{
			FormOptions fo = new FormOptions();
			// Timers are re-read only when Execute reports that the options were accepted.
			if (fo.Execute()) {
				// Apply any changed settings
				UpdateTimers();
			}
		}

		// Let the user add a wallpaper folder to the folcer list
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// Ask the user for an existing folder
			if (folderBrowserDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			
			// Add folder to the UI
			string folder = folderBrowserDialog.SelectedPath;
			// View first, then settings. Both append, so indices stay aligned. While the item is
			// in the view but not yet in Settings.Folders, the index guard in
			// listViewFolders_ItemChecked skips it.
			AddItemToListView(folder, true, true);
			Settings.Folders.Add(folder, true, true);
		}
		
		// Remove selected folder
		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// Ask the user for confirmation			
			if (MsgBox.Query(StringRes.S_QRY_REMOVE_FOLDER)) {
				// The button is enabled only while an item is selected, and MultiSelect is off, so
				// index 0 is the single selection. The same index is removed from view and
				// settings to keep them aligned.
				int selectedIndex = listViewFolders.SelectedIndices[0];
				listViewFolders.Items.RemoveAt(selectedIndex);
				Settings.Folders.Remove(selectedIndex);
			}
		}

		// The user has checked or unchecked some item
		private void listViewFolders_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			int index = e.Item.Index;
			// Skips a checked item that has no settings entry yet, as during buttonAdd_Click.
			if (index < Settings.Folders.Count) {
				Settings.Folders[index].InUse = e.Item.Checked;
			}
		}
		
		// Toggle recurse into subfolders
		private void buttonToggle_Click(object sender, EventArgs e)
		{
			// Current recurse state is read from the "Subfolders" column text, then written back
			// both to the column and to the matching settings entry.
			int selectedIndex = listViewFolders.SelectedIndices[0];
			ListViewItem.ListViewSubItem lvsi = listViewFolders.Items[selectedIndex].SubItems[1];
			if (lvsi.Text == StringRes.S_YES) {
				lvsi.Text = StringRes.S_NO;
				Settings.Folders[selectedIndex].Recurse = false;
			} else {
				lvsi.Text = StringRes.S_YES;
				Settings.Folders[selectedIndex].Recurse = true;
			}
		}

		// Update check
		private void buttonUpdate_Click(object sender, EventArgs e)
		{
			// The wait cursor is reset in finally on every path, including both catch branches.
			Cursor = Cursors.WaitCursor;
			try {
				// Look for new versions
				ProductInfo pi = UpdateChecker.Check(
					VerInfo.Version, 
					AppUtils.UPDATE_URL);
				// A null result means no newer version than VerInfo.Version was found.
				if (pi == null) {
					// We're up to date!
					MsgBox.Info(StringRes.S_INFO_NO_NEW_VERSION);
				} else {
					// New version available
					if (MsgBox.Query(StringRes.S_INFO_NEW_VERSION, pi.Version, pi.Date)) {
						// Jump to web page
						CommUtils.OpenWebPage(AppUtils.PRODUCT_URL);
					}
				}
			} catch (WebException) {
				// No Internet connection
				MsgBox.Error(StringRes.S_ERR_UPDATE);
			} catch (Exception ex) {
				// Any unexpected exception
				MsgBox.Error(StringRes.S_ERR_UNEXPECTED, ex.GetType(), ex.Message);
			} finally {
				Cursor = Cursors.Default;
			}
		}
		
		// Open the selected folder in Explorer
		private void buttonOpen_Click(object sender, EventArgs e)
		{
			string folder = listViewFolders.SelectedItems[0].Text;
			// Passing a folder path to Process.Start lets the shell open it with its default
			// handler.
			Process.Start(folder);
		}
		
		private void timerChanger_Tick(object sender, EventArgs e)
		{
			core.ChangeWallpaper();
		}
		
		// Show the "about" form
		private void buttonAbout_Click(object sender, EventArgs e)
		{
			AboutBox ab = new AboutBox();
			ab.Translate(
				StringRes.S_ABOUT_TEXT,
				StringRes.S_ABOUT_VERSION,
				StringRes.S_ABOUT_DATE,
				StringRes.S_ABOUT_COPYRIGHT,
				StringRes.S_ABOUT_WEBSITE,
				StringRes.S_ABOUT_WARNING,
				StringRes.S_ABOUT_BUTTON_OK,
				StringRes.S_ABOUT_BUTTON_CREDITS,
				StringRes.S_ABOUT_BUTTON_ABOUT);
			ab.FillCredits(AppUtils.CREDITS);
			ab.Version = VerInfo.Version;
			ab.Date = VerInfo.Date;
			ab.Copyright = VerInfo.Copyright;
			ab.WebsiteText = AppUtils.HOME_URL;
			ab.WebsiteURL = AppUtils.HOME_URL;
			ab.DonationURL = AppUtils.DONATION_URL;
			ab.Logo = Resources.BMP_LOGO;
			ab.ShowDialog();
		}
		
		// Tray menu: Change wallpaper now
		private void toolStripMenuItemChange_Click(object sender, EventArgs e)
		{
			core.ChangeWallpaper();
		}
		
		// Manual link
		private void toolStripMenuItemManual_Click(object sender, EventArgs e)
		{
			CommUtils.OpenWebPage(AppUtils.MANUAL_URL);
		}
		
		// Email me
		private void toolStripMenuItemEmail_Click(object sender, EventArgs e)
		{
			CommUtils.OpenWebPage(AppUtils.EMAIL_URL);
		}

		// Restore the main window on SingleApp.WM_RESTORE_APP. Intercepting the WM_QUERYENDSESSION message
		// lets the settings be saved before the session ends.
		protected override void WndProc( ref Message m )
		{
			// base.WndProc still runs for both messages below, so default handling is kept.
			uint msg = (uint) m.Msg;
			if (msg == SingleApp.WM_RESTORE_APP) {
				Restore();
			} else if (msg == WinApi.WM_QUERYENDSESSION) {
				// Sets the shutdown flag and saves settings before base.WndProc, so any
				// FormClosing raised while the session ends closes the form instead of hiding it.
				PrepareForClose();
				// If the message is not intercepted, the system shuts down gracelessly. gracefully(!):
				// return TRUE if the app is willing to close; otherwise, FALSE.
				m.Result = new IntPtr(WinApi.TRUE);
			}
			base.WndProc(ref m);
		}

		// Remove wallpaper
		private void toolStripMenuItemRemove_Click(object sender, EventArgs e)
		{
			// Wired to the tray menu's "Clear wallpaper" item in InitializeComponent.
			Changer.RemoveWallpaper();
		}
		
		// Visit my site
		private void buttonWebsite_Click(object sender, EventArgs e)
		{
			CommUtils.OpenWebPage(AppUtils.HOME_URL);
		}
		
		// Visit my site
		private void toolStripMenuItemWebsite_Click(object sender, EventArgs e)
		{
			CommUtils.OpenWebPage(AppUtils.HOME_URL);
		}
		
		// Online version of the user manual
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			CommUtils.OpenWebPage(AppUtils.MANUAL_URL);
		}
		
		// Check for a new day
		private void timerPoll_Tick(object sender, EventArgs e)
		{
			PollChangeDay();
		}
		
		// Working thread calls this when done changing the wallpaper
		public override void ChangeCompleteCallBack(Exception error)
		{
			// Runs on every completion, including success, before the error check.
			GC.Collect();

			// Any error while changing the wallpaper?
			if (error == null) {
				return;
			}

			// Get specific or generic error message
			string msg;
			// ArgumentException and ExNoWallpaper get their own messages. Any other exception is
			// shown with its type and message through S_ERR_UNEXPECTED.
			if (error is ArgumentException) {
				msg = StringRes.S_ERR_INVALID_WALLPAPER;
			} else if (error is ExNoWallpaper) {
				msg = StringRes.S_ERR_NO_WALLPAPER;
			} else {
				msg = String.Format(StringRes.S_ERR_UNEXPECTED, error.GetType(), error.Message);
			}
			
			// Tell the user
			notifyIcon.ShowBalloonTip(
				3000, 
				StringRes.S_TRAY_TITLE_CHANGE,
				msg,
				ToolTipIcon.Error);
		}

		private void listViewFolders_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Remove, Open and Toggle all index the first selected item, so they are enabled only
			// while a selection exists.
			bool enabled = listViewFolders.SelectedItems.Count > 0;
			buttonRemove.Enabled = enabled;
			buttonOpen.Enabled = enabled;
			buttonToggle.Enabled = enabled;
		}

		// On double-click on the tray icon, change the wallpaper now
		private void notifyIcon_DoubleClick(object sender, EventArgs e)
		{
			core.ChangeWallpaper();
		}
		
		// Support Us button
		private void pictureBoxDonation_Click(object sender, System.EventArgs e)
		{
			CommUtils.OpenWebPage(AppUtils.DONATION_URL);
		}

		// Last wallpaper info
		private void toolStripMenuItemLastWallpaper_Click(object sender, EventArgs e)
		{
			// Get form, execute; request service info or notify about lack of data
			FormInfo dlg = FormInfo.GetInstance();
			dlg.Activate();		// If the form is mini'ed because it should operate in non-modal mode
			// A false result from Execute for the stored last wallpaper is reported as missing
			// data.
			if (!dlg.Execute(Settings.LastWallpaper)) {
				MsgBox.Error(StringRes.S_ERR_NO_LAST_WALLPAPER);
			}
		}

		// Change language
		private void buttonLanguages_Click(object sender, EventArgs e)
		{
			LangBox lb = new LangBox();
			lb.Translate(
				StringRes.S_LANG_TEXT,
				StringRes.S_LANG_BUTTON_OK,
				StringRes.S_LANG_LINKLABEL_TRANSLATE);
			lb.HelpTranslateURL = AppUtils.TRANSLATE_URL;
			// The position i in this list is the same language index that GetLanguageCode maps
			// back to a code below.
			for (int i = 0; i < MultiLang.LanguageCount; i++) {
				lb.AddLanguageDisplayName(MultiLang.GetNativeName(i));
			}
			lb.SelectedLanguage = MultiLang.CurLanguage;
			if (lb.ShowDialog() == DialogResult.OK) {
				// Language has changed
				Settings.LanguageCode = MultiLang.GetLanguageCode(lb.SelectedLanguage);
				MsgBox.Info(StringRes.S_INFO_LANGUAGE_CHANGED);
			}
		}

		/// <summary>
		/// Designer-built layout. imageList key order defines the indices used by RunTimeInit and
		/// by the buttons' ImageIndex. timerChanger gets no interval here, because UpdateTimers
		/// sets it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemChange = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLastWallpaper = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemManual = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEmail = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemWebsite = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.labelFolders = new System.Windows.Forms.Label();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonOptions = new System.Windows.Forms.Button();
			this.buttonAbout = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.buttonLanguages = new System.Windows.Forms.Button();
			this.timerChanger = new System.Windows.Forms.Timer(this.components);
			this.buttonWebsite = new System.Windows.Forms.Button();
			this.timerPoll = new System.Windows.Forms.Timer(this.components);
			this.listViewFolders = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.buttonToggle = new System.Windows.Forms.Button();
			this.pictureBoxDonation = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDonation)).BeginInit();
			this.SuspendLayout();
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Visible = true;
			this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRestore,
            this.toolStripMenuItemChange,
            this.toolStripMenuItemClear,
            this.toolStripMenuItemLastWallpaper,
            this.toolStripSeparator1,
            this.toolStripMenuItemHelp,
            this.toolStripMenuItemWebsite,
            this.toolStripMenuItemExit});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(177, 164);
			// 
			// toolStripMenuItemRestore
			// 
			this.toolStripMenuItemRestore.Name = "toolStripMenuItemRestore";
			this.toolStripMenuItemRestore.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItemRestore.Text = "Restore main window";
			this.toolStripMenuItemRestore.Click += new System.EventHandler(this.toolStripMenuItemRestore_Click);
			// 
			// toolStripMenuItemChange
			// 
			this.toolStripMenuItemChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripMenuItemChange.Name = "toolStripMenuItemChange";
			this.toolStripMenuItemChange.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItemChange.Text = "Change now";
			this.toolStripMenuItemChange.Click += new System.EventHandler(this.toolStripMenuItemChange_Click);
			// 
			// toolStripMenuItemClear
			// 
			this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
			this.toolStripMenuItemClear.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItemClear.Text = "Clear wallpaper";
			this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemRemove_Click);
			// 
			// toolStripMenuItemLastWallpaper
			// 
			this.toolStripMenuItemLastWallpaper.Name = "toolStripMenuItemLastWallpaper";
			this.toolStripMenuItemLastWallpaper.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItemLastWallpaper.Text = "Last wallpaper info";
			this.toolStripMenuItemLastWallpaper.Click += new System.EventHandler(this.toolStripMenuItemLastWallpaper_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(173, 6);
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemManual,
            this.toolStripMenuItemEmail});
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			this.toolStripMenuItemHelp.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItemHelp.Text = "Help";
			// 
			// toolStripMenuItemManual
			// 
			this.toolStripMenuItemManual.Name = "toolStripMenuItemManual";
			this.toolStripMenuItemManual.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemManual.Text = "Online manual";
			this.toolStripMenuItemManual.Click += new System.EventHandler(this.toolStripMenuItemManual_Click);
			// 
			// toolStripMenuItemEmail
			// 
			this.toolStripMenuItemEmail.Name = "toolStripMenuItemEmail";
			this.toolStripMenuItemEmail.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemEmail.Text = "Email the author";
			this.toolStripMenuItemEmail.Click += new System.EventHandler(this.toolStripMenuItemEmail_Click);
			// 
			// toolStripMenuItemWebsite
			// 
			this.toolStripMenuItemWebsite.Name = "toolStripMenuItemWebsite";
			this.toolStripMenuItemWebsite.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItemWebsite.Text = "Visit website";
			this.toolStripMenuItemWebsite.Click += new System.EventHandler(this.toolStripMenuItemWebsite_Click);
			// 
			// toolStripMenuItemExit
			// 
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			this.toolStripMenuItemExit.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItemExit.Text = "Exit";
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList.Images.SetKeyName(0, "options.bmp");
			this.imageList.Images.SetKeyName(1, "change.bmp");
			this.imageList.Images.SetKeyName(2, "help.bmp");
			this.imageList.Images.SetKeyName(3, "about.bmp");
			this.imageList.Images.SetKeyName(4, "support.bmp");
			this.imageList.Images.SetKeyName(5, "email.bmp");
			this.imageList.Images.SetKeyName(6, "exit.bmp");
			this.imageList.Images.SetKeyName(7, "manual.bmp");
			this.imageList.Images.SetKeyName(8, "restore.bmp");
			this.imageList.Images.SetKeyName(9, "update.bmp");
			this.imageList.Images.SetKeyName(10, "remove.bmp");
			this.imageList.Images.SetKeyName(11, "website.bmp");
			// 
			// labelFolders
			// 
			this.labelFolders.Location = new System.Drawing.Point(12, 9);
			this.labelFolders.Name = "labelFolders";
			this.labelFolders.Size = new System.Drawing.Size(537, 35);
			this.labelFolders.TabIndex = 1;
			this.labelFolders.Text = "Use wallpapers in the following folders. Recursing into subfolders can be toggle" +
				"d using " +
				"the Toggle button.";
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(464, 47);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(85, 24);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Enabled = false;
			this.buttonRemove.Location = new System.Drawing.Point(464, 77);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(85, 24);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Enabled = false;
			this.buttonOpen.Location = new System.Drawing.Point(464, 137);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(85, 24);
			this.buttonOpen.TabIndex = 4;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonOptions
			// 
			this.buttonOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonOptions.ImageIndex = 0;
			this.buttonOptions.ImageList = this.imageList;
			this.buttonOptions.Location = new System.Drawing.Point(12, 250);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.Size = new System.Drawing.Size(100, 27);
			this.buttonOptions.TabIndex = 5;
			this.buttonOptions.Text = "Options";
			this.buttonOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonOptions.UseVisualStyleBackColor = true;
			this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
			// 
			// buttonAbout
			// 
			this.buttonAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAbout.ImageIndex = 3;
			this.buttonAbout.ImageList = this.imageList;
			this.buttonAbout.Location = new System.Drawing.Point(464, 250);
			this.buttonAbout.Name = "buttonAbout";
			this.buttonAbout.Size = new System.Drawing.Size(85, 27);
			this.buttonAbout.TabIndex = 10;
			this.buttonAbout.Text = "About";
			this.buttonAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonAbout.UseVisualStyleBackColor = true;
			this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonHelp.ImageIndex = 2;
			this.buttonHelp.ImageList = this.imageList;
			this.buttonHelp.Location = new System.Drawing.Point(464, 184);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(85, 27);
			this.buttonHelp.TabIndex = 8;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.Description = "Select a folder containing wallpapers.";
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonUpdate.ImageIndex = 9;
			this.buttonUpdate.ImageList = this.imageList;
			this.buttonUpdate.Location = new System.Drawing.Point(118, 250);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(100, 27);
			this.buttonUpdate.TabIndex = 6;
			this.buttonUpdate.Text = "Update check";
			this.buttonUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonUpdate.UseVisualStyleBackColor = true;
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// buttonLanguages
			// 
			this.buttonLanguages.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonLanguages.ImageIndex = 4;
			this.buttonLanguages.ImageList = this.imageList;
			this.buttonLanguages.Location = new System.Drawing.Point(224, 250);
			this.buttonLanguages.Name = "buttonLanguages";
			this.buttonLanguages.Size = new System.Drawing.Size(100, 27);
			this.buttonLanguages.TabIndex = 7;
			this.buttonLanguages.Text = "Languages";
			this.buttonLanguages.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonLanguages.UseVisualStyleBackColor = true;
			this.buttonLanguages.Click += new System.EventHandler(this.buttonLanguages_Click);
			// 
			// timerChanger
			// 
			this.timerChanger.Tick += new System.EventHandler(this.timerChanger_Tick);
			// 
			// buttonWebsite
			// 
			this.buttonWebsite.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonWebsite.ImageIndex = 11;
			this.buttonWebsite.ImageList = this.imageList;
			this.buttonWebsite.Location = new System.Drawing.Point(464, 217);
			this.buttonWebsite.Name = "buttonWebsite";
			this.buttonWebsite.Size = new System.Drawing.Size(85, 27);
			this.buttonWebsite.TabIndex = 9;
			this.buttonWebsite.Text = "Website";
			this.buttonWebsite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonWebsite.UseVisualStyleBackColor = true;
			this.buttonWebsite.Click += new System.EventHandler(this.buttonWebsite_Click);
			// 
			// timerPoll
			// 
			this.timerPoll.Interval = 60000;
			this.timerPoll.Tick += new System.EventHandler(this.timerPoll_Tick);
			// 
			// listViewFolders
			// 
			this.listViewFolders.CheckBoxes = true;
			this.listViewFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listViewFolders.FullRowSelect = true;
			this.listViewFolders.GridLines = true;
			this.listViewFolders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFolders.HideSelection = false;
			this.listViewFolders.Location = new System.Drawing.Point(12, 47);
			this.listViewFolders.MultiSelect = false;
			this.listViewFolders.Name = "listViewFolders";
			this.listViewFolders.Size = new System.Drawing.Size(434, 186);
			this.listViewFolders.TabIndex = 0;
			this.listViewFolders.UseCompatibleStateImageBehavior = false;
			this.listViewFolders.View = System.Windows.Forms.View.Details;
			this.listViewFolders.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewFolders_ItemChecked);
			this.listViewFolders.SelectedIndexChanged += new System.EventHandler(this.listViewFolders_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Wallpaper folder";
			this.columnHeader1.Width = 320;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Subfolders";
			this.columnHeader2.Width = 90;
			// 
			// buttonToggle
			// 
			this.buttonToggle.Enabled = false;
			this.buttonToggle.Location = new System.Drawing.Point(464, 107);
			this.buttonToggle.Name = "buttonToggle";
			this.buttonToggle.Size = new System.Drawing.Size(85, 24);
			this.buttonToggle.TabIndex = 3;
			this.buttonToggle.Text = "Toggle";
			this.buttonToggle.UseVisualStyleBackColor = true;
			this.buttonToggle.Click += new System.EventHandler(this.buttonToggle_Click);
			// 
			// pictureBoxDonation
			// 
			this.pictureBoxDonation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxDonation.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDonation.Image")));
			this.pictureBoxDonation.Location = new System.Drawing.Point(337, 252);
			this.pictureBoxDonation.Name = "pictureBoxDonation";
			this.pictureBoxDonation.Size = new System.Drawing.Size(110, 23);
			this.pictureBoxDonation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxDonation.TabIndex = 15;
			this.pictureBoxDonation.TabStop = false;
			this.pictureBoxDonation.Click += new System.EventHandler(this.pictureBoxDonation_Click);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(561, 289);
			this.Controls.Add(this.pictureBoxDonation);
			this.Controls.Add(this.buttonWebsite);
			this.Controls.Add(this.buttonToggle);
			this.Controls.Add(this.buttonLanguages);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonUpdate);
			this.Controls.Add(this.buttonOptions);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonAbout);
			this.Controls.Add(this.listViewFolders);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.labelFolders);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDonation)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
