/*
 * Gathers wallpaper image paths from the configured folders on a BackgroundWorker thread. The
 * caller attaches a completion handler, then starts the search. The handler receives a sorted
 * List<string> in e.Result. Settings.Folders is read from the worker thread.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using AnyUtilsLib;

namespace AnyWallpaper {
	internal class Searcher {
		bool IsAllowedFile(string filename) {
			string extension = Path.GetExtension(filename).ToLower();
			// The extension is lowercased first, so "A.JPG" is accepted, while a file with no
			// extension gets "" and is rejected.
			return (extension == ".bmp") || (extension == ".png") || (extension == ".jpg") || (extension == ".jpeg");
		}

		BackgroundWorker bgw = new BackgroundWorker();
		public Searcher() {
			bgw.DoWork += DoWork;
		}

		public void AddCompleteEventHandler(RunWorkerCompletedEventHandler handler) {
			bgw.RunWorkerCompleted += handler;
		}

		// search asynchronously
		public void SearchWallpapersAsyn() {
			// BackgroundWorker throws InvalidOperationException if a previous search is still
			// running.
			bgw.RunWorkerAsync();
		}

		void DoWork(object sender, DoWorkEventArgs e) {
			List<string> files = new List<string>();
			for (int i = 0; i < Settings.Folders.Count; i++) {
				if (Settings.Folders[i].InUse) {
					files.AddRange(CommUtils.SearchFiles(Settings.Folders[i].Path, "*.*", Settings.Folders[i].Recurse));
				}
			}

			// The loop walks backwards so that RemoveAt never shifts entries that have not yet
			// been checked.
			for (int i = files.Count - 1; i >= 0; i--) {
				if (! IsAllowedFile(files[i]))
					files.RemoveAt(i);
			}
			files.Sort();

			// remove duplicated files
			for (int i = files.Count - 1; i >= 1; i--) {
				// Only neighbours are compared, so this relies on the sort placing matching paths
				// together; the earlier entry of each case-insensitive pair is kept.
				if (files[i].ToUpper() == files[i - 1].ToUpper())
					files.RemoveAt(i);
			}
			// An exception thrown in this method reaches the completion handler as e.Error, not as
			// a Result.
			e.Result = files;
		}
	}
}
