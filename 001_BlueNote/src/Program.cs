using System;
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
            Application.Run(new MainFrame());
        }
    }
}
