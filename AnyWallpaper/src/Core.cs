using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AnyWallpaper {
	/// <summary>
	/// Searches the folders in use, picks the next wallpaper and reports the outcome to the form.
	/// </summary>
	internal class Core {
		private FormCallBack form;
		private Searcher searcher = new Searcher();
		private Random random = new Random();
		// Set while a search runs; the BackgroundWorker throws when started again while busy.
		private bool busy = false;

		public Core(FormCallBack form) {
			this.form = form;
			searcher.AddCompleteEventHandler(SearchCompleted);
		}

		public void ChangeWallpaper() {
			// A request while a change is running is dropped; that change still completes.
			if (busy)
				return;
			busy = true;
			searcher.SearchWallpapersAsyn();
		}

		private void SearchCompleted(object sender, RunWorkerCompletedEventArgs e) {
			busy = false;
			Exception error = e.Error;
			if (error == null) {
				try {
					Change((List<string>)e.Result);
				}
				catch (Exception ex) {
					error = ex;
				}
			}
			form.ChangeCompleteCallBack(error);
		}

		private void Change(List<string> files) {
			if (files.Count == 0)
				throw new ExNoWallpaper();

			int index;
			if (Settings.ChangeSequential) {
				// The file after the last one; the first when the last is the end of the list or
				// no longer there.
				index = files.IndexOf(Settings.LastWallpaper) + 1;
				if (index >= files.Count)
					index = 0;
			} else {
				index = random.Next(files.Count);
			}

			// Stored before the change, so the order moves on past a file that is not a picture.
			Settings.LastWallpaper = files[index];
			Changer.SetWallpaper(files[index], Settings.Position);
		}
	}
}
