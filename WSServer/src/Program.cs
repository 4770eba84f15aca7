/*
 * Enables visual styles and runs ServerMainForm as the main window; loading that form starts the
 * services automatically.
 */
using System;
using System.Windows.Forms;

namespace WSServer
{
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
            Application.Run(new ServerMainForm());
        }
    }
}
