/*
 * Starts the WinForms application by applying window defaults and then asking
 * CommonSystem.RunCheckActiveUser which path to take. One path hands off to
 * ClsCustom.StartActiveUser. The other builds XFrmThoiGianKB_TV as a borderless, maximized form,
 * placed on a secondary monitor when one exists, and runs it as the message loop.
 */
using PELBETOR.Common.Gas;
using PELBETOR.XForms.HosAdmin.Reports;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.HosQuality
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            CommonSystem.SetDefaultWindowForms();

            // A true result takes the active-user path, and the form below is never created.
            bool isDirectRun = CommonSystem.RunCheckActiveUser();
            if (isDirectRun)
                RunStartActiveUser();
            else
                RunSubMain();
        }

        private static void RunStartActiveUser()
        {
            ClsCustom.StartActiveUser(CommonSystem.mabvbh);
        }

        private static void RunSubMain()
        {
            var frm = new XFrmThoiGianKB_TV();
            // Appends CommonVar.VersionExeRunning and then the form's assembly version, e.g. "
            // [v.2.1]/[v.1.0.0.0]".
            frm.Text += string.Format(" [v.{0}]/[v.{1}]", CommonVar.VersionExeRunning, frm.GetType().Assembly.GetName().Version);
            ClsCustom.StartCustom(CommonSystem.mabvbh, false, frm, 5, true);
            var screens = Screen.AllScreens;
            if (screens != null && screens.Any())
            {

                // Only the first non-primary screen is used. With a single monitor the form keeps
                // its default position.
                var monitors = Screen.AllScreens.Where(s => !s.Primary);
                if (monitors != null && monitors.Any())
                {
                    frm.Location = monitors.First().WorkingArea.Location;

                    Screen screen = monitors.First();
                    Rectangle bounds = screen.Bounds;
                    // The full Bounds replace the WorkingArea location set above, so the form also
                    // covers that screen's taskbar area.
                    frm.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    frm.StartPosition = FormStartPosition.Manual;
                }
            }
            frm.FormBorderStyle = FormBorderStyle.None;
            // Maximizing happens on the screen the bounds placed the form on.
            frm.WindowState = FormWindowState.Maximized;
            frm.ShowInTaskbar = false;

            Application.Run(frm);
        }
    }
}
