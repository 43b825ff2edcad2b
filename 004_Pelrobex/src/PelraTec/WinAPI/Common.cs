using System;
using System.Windows.Forms;
using System.Drawing;

namespace PelraTec.WinAPI
{
    /// <summary>Contains library functions.</summary>
    public static class Common
    {
        /// <summary>
        /// Scrolls the window down.
        /// </summary>
        /// <param name="Wnd">The window. It has to be a ListView or a similar form.</param>
        public static void ScrollDown(IWin32Window Wnd)
        {
            // Sends WM_VSCROLL with SB_BOTTOM to move the vertical scroll bar to its end.
            // SendMessage waits until the window has handled it.
            User32.SendMessage(Wnd.Handle, 0x0115 /*WM_VSCROLL*/, 7 /*SB_BOTTOM*/, 0);
        }

        /// <summary>
        /// Get a form system icon.
        /// </summary>
        /// <param name="icon">MessageBoxIcon, enum wich can be:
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
            Enums.SystemIcons icid = Enums.SystemIcons.IDI_EXCLAMATION;
            switch (icon)
            {
                case MessageBoxIcon.Asterisk: icid = Enums.SystemIcons.IDI_ASTERISK; break;
                case MessageBoxIcon.Exclamation: icid = Enums.SystemIcons.IDI_EXCLAMATION; break;
                case MessageBoxIcon.Hand: icid = Enums.SystemIcons.IDI_HAND; break;
                case MessageBoxIcon.Question: icid = Enums.SystemIcons.IDI_QUESTION; break;
            }

            // A null module handle loads one of the predefined system icons.
            IntPtr hIcon = User32.LoadIcon(IntPtr.Zero, (int)icid);

            return Bitmap.FromHicon(hIcon);
        }

        /// <summary>
        /// Emits a system beep.
        /// </summary>
        public static void Beep()
        {
            // Beeps at 300 Hz for 150 ms.
            Kernel32.Beep(300, 150);
        }

        /// <summary>
        /// Checks if the specified key is pressed (down).
        /// </summary>
        /// <param name="vKey">The key.</param>
        /// <returns>If the key is pressed.</returns>
        public static bool IsKeyPressed(Keys vKey)
        {
            // The high bit of GetAsyncKeyState is set while the key is down at the moment of the
            // call.
            return (User32.GetAsyncKeyState(vKey) & 0x8000) != 0;
        }
    }
}
