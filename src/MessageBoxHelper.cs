/*
 * Thin pass-throughs to MessageBox.Show that take an owner window, so the dialog opens modal over
 * it and the pressed button is returned.
 */
using System.Windows.Forms;

internal static class MessageBoxHelper
{
    public static DialogResult Show(IWin32Window owner, string text)
    {
        return MessageBox.Show(owner, text);
    }

    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(owner, text, caption, buttons, icon);
    }
}
