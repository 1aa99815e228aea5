using System.Windows.Forms;

namespace Bralerio.Windows.Forms.Controls
{
    /// <summary>
    /// Shows a message to the user in a Windows Forms message box.
    /// </summary>
    public static class UltraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
