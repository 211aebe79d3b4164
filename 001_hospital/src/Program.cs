using System;
using System.Windows.Forms;

namespace hospital
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: the login window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new gate());
        }
    }
}
