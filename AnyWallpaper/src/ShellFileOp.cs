/*
 * Wraps the Windows shell SHFileOperation call to send files to the Recycle Bin. RecycleFiles
 * joins the paths into the null-separated list the API reads and fills the operation structure. It
 * also chooses whether the shell asks for confirmation, then returns the API's result code.
 */
using System;
using System.Runtime.InteropServices;

namespace AnyWallpaper {
	internal static class ShellFileOp
	{
		[DllImport("shell32.dll", CharSet=CharSet.Auto)]
		static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

		/// <summary>
		/// Field order and types must match the native structure, because it is marshalled
		/// sequentially by reference.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		struct SHFILEOPSTRUCT
		{
			public IntPtr	hwnd;
			[MarshalAs(UnmanagedType.U4)]
			public int      wFunc;
			public string   pFrom;
			public string   pTo;
			public short    fFlags;
			[MarshalAs(UnmanagedType.Bool)]
			public bool     fAnyOperationsAborted;
			public IntPtr   hNameMappings;
			public string   lpszProgressTitle;
		}

		const int FO_DELETE = 3;
		const int FOF_NOCONFIRMATION = 16;
		const int FOF_ALLOWUNDO = 64;

		/// <summary>
		/// The return value is SHFileOperation's result, where 0 means success. For example,
		/// {"a.bmp","b.bmp"} becomes "a.bmp\0b.bmp\0\0".
		/// </summary>
		public static int RecycleFiles(bool showConfirmation, params string[] files) {
			string filename = "";
			foreach (string file in files) {
				filename += file + '\0';
			}
			// The extra null closes the list with an empty entry, which is how the API finds its
			// end.
			filename += '\0';

			SHFILEOPSTRUCT shf;
			shf = new SHFILEOPSTRUCT();
			shf.wFunc = FO_DELETE;
			shf.pFrom = filename;
			// FOF_ALLOWUNDO turns the delete into a move to the Recycle Bin; adding
			// FOF_NOCONFIRMATION gives 64|16 = 80, which suppresses the prompt.
			if (showConfirmation)
				shf.fFlags = FOF_ALLOWUNDO;
			else
				shf.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;
			return SHFileOperation(ref shf);
		}
	}
}
