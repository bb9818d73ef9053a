using System;
using System.Windows.Forms;

using PELBETOR;
using PELBETOR.Common.Gas;
using PELBETOR.XForms;
using PELBETOR.XForms.Saleman;

namespace PELBETOR.Saleman
{
    static class Saleman
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Called before any form is created, so the defaults reach the main form.
            CommonSystem.SetDefaultWindowForms();

            RunSubMain();
        }

        private static void RunSubMain()
        {
            XFrmMain frmMain = new XFrmMain();
            // Appends the running program's version, then the version of the assembly defining
            // XFrmMain; the two can differ.
            frmMain.Text = frmMain.Text + string.Format(" [v.{0}]/[v.{1}]",
                CommonVar.VersionExeRunning, frmMain.GetType().Assembly.GetName().Version);
            Application.Run(frmMain);
        }
    }
}
