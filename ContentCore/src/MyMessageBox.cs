/*
 * Shows a message box owned by the given window and returns the button the user chose.
 */
using System.Windows.Forms;

namespace ContentCore
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class MyMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }
    }
}
