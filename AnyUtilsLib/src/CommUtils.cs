using System;
using System.Diagnostics;
using System.IO;

namespace AnyUtilsLib
{
    public static class CommUtils
    {
        /// <summary>
        /// The folder path ending in exactly one backslash.
        /// </summary>
        public static string ForceBackSlash(string path)
        {
            return path.TrimEnd('\\') + "\\";
        }

        public static void CreateDirIfNotExists(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// The files in path that match pattern, and in all its subfolders when recurse is set.
        /// </summary>
        public static string[] SearchFiles(string path, string pattern, bool recurse)
        {
            return Directory.GetFiles(path, pattern,
                recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Opens the page in the default browser.
        /// </summary>
        public static void OpenWebPage(string url)
        {
            Process.Start(url);
        }
    }
}
