using System;
using System.Linq;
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
            // The first login window is only hidden after a login: the program ends when its last visible
            // window closes (a log out or a switch opens the next window first).
            Application.Idle += (s, e) => { if (!Application.OpenForms.Cast<Form>().Any(f => f.Visible)) Application.Exit(); };
            Application.Run(new gate());
        }
    }
}
