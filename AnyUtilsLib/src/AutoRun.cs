/*
 * Adds or removes a named value under the current user's Windows Run registry key, whose commands
 * start at logon; each method opens the key writable, changes one value and closes it.
 */
using System;
using Microsoft.Win32;

namespace AnyUtilsLib
{
    public static class AutoRun
    {
        private static string Quote(string s)
        {
            return "\"" + s + "\"";
        }
        private static RegistryKey OpenAutoRunKey()
        {
            return Registry.CurrentUser.OpenSubKey(
                 @"Software\Microsoft\Windows\CurrentVersion\Run", true);
        }
        public static void EnableAutoRun(string appName, string appPath, string arg)
        {
            appPath = Quote(appPath);
            // Whitespace-only arguments are dropped; e.g. path C:\a b\x.exe with arg -m stores
            // "C:\a b\x.exe" "-m".
            if (arg != null && arg.Trim() != "")
            {
                appPath = appPath + " " + Quote(arg);
            }
            RegistryKey key = OpenAutoRunKey();
            key.SetValue(appName, appPath);
            key.Close();
        }
        public static void DisableAutoRun(string appName)
        {
            RegistryKey key = OpenAutoRunKey();
            // Missing names are skipped, since DeleteValue throws when the value does not exist.
            if (key.GetValue(appName) != null)
            {
                key.DeleteValue(appName);
            }
            key.Close();
        }
    }
}
