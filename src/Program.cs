using System;
using System.Windows.Forms;

namespace DirectDisplayDriving
{
    static class Program
    {
        /// <summary>
        /// The start of the tool. It runs the main window until the window is closed.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Hlavni());
        }
    }
}
