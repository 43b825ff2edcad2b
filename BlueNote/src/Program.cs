using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BlueNote {
    static class Program {
        /// <summary>
        /// Główny punkt wejścia głównego programu.
        /// </summary>
        [STAThread]
        static void Main() {
            // Script functions are registered before the main window is constructed.
            MitenixDef.Definition.RegisterFunctions();
            Application.EnableVisualStyles();
            // Must run before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // .NET's default for an exception in a window's handler, which Mono lacks (it ends the
            // program): the error dialog, whose Continue (Ignore) keeps the program and its images
            // and whose Quit (Abort) exits.
            if (Type.GetType("Mono.Runtime") != null) {
                Application.ThreadException += OnThreadException;
                Application.AddMessageFilter(new KeyExceptionFilter());
            }
            Application.Run(new MainFrame());
        }

        static readonly FieldInfo closeRaised = typeof(Form).GetField("close_raised", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly FieldInfo closing = typeof(Form).GetField("closing", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static void OnThreadException(object sender, ThreadExceptionEventArgs e) {
            using (ThreadExceptionDialog dlg = new ThreadExceptionDialog(e.Exception))
                dlg.ShowDialog();
            // As under .NET, a form whose closing failed stays open with no dialog result and can
            // close later; Mono would keep it from ever closing.
            foreach (Form f in Application.OpenForms)
                if ((bool)closeRaised.GetValue(f) && !(bool)closing.GetValue(f)) {
                    closeRaised.SetValue(f, false);
                    f.DialogResult = DialogResult.None;
                }
        }

        /// <summary>
        /// Mono's message loop pre-processes keys (shortcuts, dialog keys such as Escape, mnemonics,
        /// the menu key) outside the guard that shows the error dialog, so an exception in a handler
        /// they start ended the program. This does that step inside the guard, as .NET does, and
        /// the error dialog's Continue keeps the program. While a menu has the keys, Mono's loop
        /// keeps them.
        /// </summary>
        internal class KeyExceptionFilter : IMessageFilter {
            static readonly PropertyInfo menuKeys = typeof(Application).GetProperty("KeyboardCapture", BindingFlags.Static | BindingFlags.NonPublic);

            public bool PreFilterMessage(ref Message m) {
                const int WM_KEYDOWN = 0x100, WM_CHAR = 0x102, WM_SYSKEYDOWN = 0x104, WM_SYSCHAR = 0x106;
                Control c = Control.FromHandle(m.HWnd);
                if ((m.Msg != WM_KEYDOWN && m.Msg != WM_CHAR && m.Msg != WM_SYSKEYDOWN && m.Msg != WM_SYSCHAR)
                    || c == null || menuKeys.GetValue(null, null) != null)
                    return false;
                try {
                    if (c.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed)
                        return true;
                } catch (Exception e) {
                    Application.OnThreadException(e);
                    return true;
                }
                // Done: Mono's loop finds nothing to pre-process and sends the key on as usual.
                m.Msg = 0;
                return false;
            }
        }
    }
}
