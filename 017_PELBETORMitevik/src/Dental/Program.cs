/*
 * Calls CommonSystem.SetDefaultWindowForms, then runs the message loop on a new XFrmMain built
 * with null.
 */
using System;
using System.Windows.Forms;
using PELBETOR.Common.Gas;

namespace PELBETOR.Mitevik.Dental
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            CommonSystem.SetDefaultWindowForms();

            Application.Run(new PELBETOR.Mitevik.Dental.Forms.XFrmMain(null));
        }
    }
}
