/*
 * A plain data holder for the user's settings. Under XmlSerializer, the XmlRoot and XmlElement
 * attributes map it to a UserSettings element with one lowercase child per property. Each property
 * only reads or writes its backing field, with no checks. Its implicit parameterless constructor
 * leaves fields at false, 0, DateTime.MinValue or null, so Settings.LoadDefault fills them
 * explicitly.
 */
using System;
using System.Xml.Serialization;

namespace AnyWallpaper {
	[XmlRoot("UserSettings")]
	public class SettingsData {
		private string languageCode;

		/// <summary>
		/// Element names are what stored files contain; renaming one would leave that value unread
		/// from files already written.
		/// </summary>
		[XmlElement("languageCode")]
		public string LanguageCode {
			get { return languageCode; }
			set { languageCode = value; }
		}

		private bool firstRun;

		[XmlElement("firstRun")]
		public bool FirstRun {
			get { return firstRun; }
			set { firstRun = value; }
		}

		private bool firstMinimize;

		[XmlElement("firstMinimize")]
		public bool FirstMinimize {
			get { return firstMinimize; }
			set { firstMinimize = value; }
		}

		private bool autoRun;

		[XmlElement("autoRun")]
		public bool AutoRun {
			get { return autoRun; }
			set { autoRun = value; }
		}

		/// <summary>
		/// Holds one of the AppUtils.CHANGE_* values; any int is accepted here.
		/// </summary>
		private int changeFrequency;

		[XmlElement("changeFrequency")]
		public int ChangeFrequency {
			get { return changeFrequency; }
			set { changeFrequency = value; }
		}

		private int intervalDay;

		[XmlElement("intervalDay")]
		public int IntervalDay {
			get { return intervalDay; }
			set { intervalDay = value; }
		}

		private int intervalHour;

		[XmlElement("intervalHour")]
		public int IntervalHour {
			get { return intervalHour; }
			set { intervalHour = value; }
		}

		private int intervalMinute;

		[XmlElement("intervalMinute")]
		public int IntervalMinute {
			get { return intervalMinute; }
			set { intervalMinute = value; }
		}

		private bool changeSequential;

		[XmlElement("changeSequential")]
		public bool ChangeSequential {
			get { return changeSequential; }
			set { changeSequential = value; }
		}

		/// <summary>
		/// Holds one of the AppUtils.POS_* values.
		/// </summary>
		private int position;

		[XmlElement("position")]
		public int Position {
			get { return position; }
			set { position = value; }
		}

		private DateTime lastChangeDay;

		[XmlElement("lastChangeDay")]
		public DateTime LastChangeDay {
			get { return lastChangeDay; }
			set { lastChangeDay = value; }
		}

		private string lastWallpaper;

		[XmlElement("lastWallpaper")]
		public string LastWallpaper {
			get { return lastWallpaper; }
			set { lastWallpaper = value; }
		}

		/// <summary>
		/// Null unless assigned; Searcher iterates it, so it needs a list from loading or defaults.
		/// </summary>
		private FolderList folders;

		[XmlElement("folders")]
		public FolderList Folders {
			get { return folders; }
			set { folders = value; }
		}
	}
}
