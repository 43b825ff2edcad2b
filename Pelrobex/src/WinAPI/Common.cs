using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelrobex.WinAPI
{
    /// <summary>Contains library functions.</summary>
    public static class Common
    {
        /// <summary>
        /// Scrolls the window down.
        /// </summary>
        /// <param name="Wnd">The window. It has to be a TextBox or a RichTextBox.</param>
        public static void ScrollToBottom(IWin32Window Wnd)
        {
            // Moves the caret to the end of the text and scrolls it into view; this works without
            // user32, so also under Mono.
            TextBoxBase tb = (TextBoxBase)Wnd;
            tb.SelectionStart = tb.TextLength;
            tb.ScrollToCaret();
        }

        /// <summary>
        /// Get a form system icon.
        /// </summary>
        /// <param name="icon">MessageBoxIcon, enum which can be:
        /// <ul><li>Asterisk</li>
        /// <li>Exclamation</li>
        /// <li>Hand</li>
        /// <li>Question</li></ul>
        /// </param>
        /// <returns>The Icon.</returns>
        public static Bitmap GetSystemIcon(MessageBoxIcon icon)
        {
            // Error, Warning and Information share values with Hand, Exclamation and Asterisk. Any
            // other value, including None, falls back to the exclamation icon.
            Icon icid = SystemIcons.Exclamation;
            switch (icon)
            {
                case MessageBoxIcon.Asterisk: icid = SystemIcons.Asterisk; break;
                case MessageBoxIcon.Exclamation: icid = SystemIcons.Exclamation; break;
                case MessageBoxIcon.Hand: icid = SystemIcons.Hand; break;
                case MessageBoxIcon.Question: icid = SystemIcons.Question; break;
            }

            // The predefined system icons come from System.Drawing, which also works under Mono.
            return icid.ToBitmap();
        }

        /// <summary>
        /// Emits a system beep.
        /// </summary>
        public static void Beep()
        {
            // Beeps at 300 Hz for 150 ms.
            Console.Beep(300, 150);
        }

        /// <summary>
        /// Checks if the specified key is pressed (down).
        /// </summary>
        /// <param name="vKey">The key.</param>
        /// <returns>If the key is pressed.</returns>
        public static bool IsKeyPressed(Keys vKey)
        {
            // Without user32 (Mono) only the modifier keys can be read, through ModifierKeys.
            switch (vKey)
            {
                case Keys.ControlKey: return (Control.ModifierKeys & Keys.Control) != 0;
                case Keys.ShiftKey: return (Control.ModifierKeys & Keys.Shift) != 0;
                case Keys.Menu: return (Control.ModifierKeys & Keys.Alt) != 0;
            }
            return false;
        }
    }
}
