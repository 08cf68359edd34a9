namespace AnyWallpaper {
	/// <summary>
	/// The program's name and release; Version is the dotted number the update check compares.
	/// </summary>
	internal static class VerInfo {
		public const string Name = "AnyWallpaper";
		public const string Version = "1.0.0";
		public const string Date = "2026-12-13";
		public const string Copyright = "Copyright (C) 2026 AnyUtils";
	}
}
