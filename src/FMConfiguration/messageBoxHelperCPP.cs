/*
 * Passes each argument unchanged to MessageBox.Show and returns the button the user pressed.
 */
using System.Windows.Forms;

namespace FMConfiguration
{
    internal static class messageBoxHelperCPP
    {
        public static DialogResult msgBoxShow(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
