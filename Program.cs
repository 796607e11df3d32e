using System;
using System.Windows.Forms;

namespace BriveRio
{
    static class Program
    {
        /// <summary>
        /// The program starts with the MDI main window, which checks the connection and opens the
        /// sign-in form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UIL.frmParent());
        }
    }
}
