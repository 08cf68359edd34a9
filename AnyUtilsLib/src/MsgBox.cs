using System;
using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// Message boxes captioned with the program's name; the text is formatted with the args when
    /// there are any.
    /// </summary>
    public static class MsgBox
    {
        private static DialogResult Show(string text, object[] args, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (args.Length > 0)
            {
                text = String.Format(text, args);
            }
            return MessageBox.Show(text, Application.ProductName, buttons, icon);
        }

        public static void Error(string text, params object[] args)
        {
            Show(text, args, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Info(string text, params object[] args)
        {
            Show(text, args, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks Yes/No; true for Yes.
        /// </summary>
        public static bool Query(string text, params object[] args)
        {
            return Show(text, args, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
