/*
 * Base window whose overridable wallpaper-change callback rethrows any exception it receives,
 * unless a subclass overrides it.
 */
using System;
using System.Windows.Forms;

namespace AnyWallpaper
{
    /// <summary>
    /// 支持回调的窗口
    /// </summary>
    public class FormCallBack : Form
    {

        #region 回调

        /// <summary>
        /// 壁纸切换完成回调
        /// </summary>
        /// <param name="error">异常</param>
        public virtual void ChangeCompleteCallBack(Exception error)
        {
            // A null error means the change succeeded, so the callback returns without doing
            // anything.
            if (error != null)
            {
                throw error;
            }
        }

        #endregion

    }

}
