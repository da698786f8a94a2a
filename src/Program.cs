using System;
using System.Windows.Forms;

namespace PLManager
{
    static class Program
    {
        /// <summary>
        /// The start: the signed-in OS user becomes the user every form reads, then the main window
        /// runs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AuthenticatedUser.CurrentUser.UserName = Environment.UserName;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PLManager());
        }
    }
}
