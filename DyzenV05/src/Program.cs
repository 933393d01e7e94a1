using System;
using System.Windows.Forms;

namespace Dyzen_V_0._5
{
    static class Program
    {
        /// <summary>
        /// Starts the editor with its main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Dyzen());
        }
    }
}
