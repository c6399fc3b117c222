using System;
using System.Windows.Forms;

namespace ColorCategorization {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // Must be called before any window is created so controls use the current visual
            // styles.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ColorCategorization());
        }
    }
}
