using System.Collections.Generic;

namespace AnyWallpaper {
	/// <summary>
	/// A wallpaper folder; saved by XmlSerializer inside SettingsData.
	/// </summary>
	public class FolderEntry {
		private string path;
		public string Path {
			get { return path; }
			set { path = value; }
		}

		private bool inUse;
		public bool InUse {
			get { return inUse; }
			set { inUse = value; }
		}

		private bool recurse;
		public bool Recurse {
			get { return recurse; }
			set { recurse = value; }
		}
	}

	public class FolderList : List<FolderEntry> {
		public void Add(string path, bool inUse, bool recurse) {
			FolderEntry entry = new FolderEntry();
			entry.Path = path;
			entry.InUse = inUse;
			entry.Recurse = recurse;
			Add(entry);
		}

		public void Remove(int index) {
			RemoveAt(index);
		}
	}
}
