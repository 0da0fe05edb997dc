using System;
using System.Windows.Forms;

namespace LaptopGuarder
{
    /// <summary>
    /// Entry point; the single GuarderUI form runs the application's message loop.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GuarderUI guarderUI = new GuarderUI();
            // A refused laptop or OS check closes, and so disposes, the form inside its constructor.
            if (!guarderUI.IsDisposed)
                Application.Run(guarderUI);
        }
    }
}
