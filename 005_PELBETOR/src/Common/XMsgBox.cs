using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PELBETOR.Common
{
    /// <summary>Hộp thông báo trên Windows Forms. Các thẻ &lt;b&gt;, &lt;i&gt; (ToHTMLBold …) được bỏ khi hiện.</summary>
    public static class XMsgBox
    {
        private const string Caption = "PELBETOR";

        /// <summary>
        /// Removes every &lt;...&gt; sequence: "&lt;b&gt;Error&lt;/b&gt;" becomes "Error". Literal
        /// text such as "a&lt;x&gt;b" also loses "&lt;x&gt;".
        /// </summary>
        private static string Plain(string msg) => Regex.Replace(msg ?? "", "<[^>]+>", "");
        /// <summary>
        /// The owner is the parent's form. A control without a form is used itself, and null shows
        /// an unowned box.
        /// </summary>
        private static IWin32Window Owner(Control parent) => parent?.FindForm() ?? (IWin32Window)parent;
        /// <summary>
        /// The exception text is appended before tags are stripped, so tags inside it are removed
        /// too.
        /// </summary>
        private static string WithException(string msg, Exception ex) => ex == null ? msg : msg + Environment.NewLine + ex.Message;

        public static void Info(string msg, Control parent = null) => MessageBox.Show(Owner(parent), Plain(msg), Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        public static void Warn(string msg, Control parent = null) => MessageBox.Show(Owner(parent), Plain(msg), Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        public static void Error(string msg, Exception ex = null, Control parent = null) => MessageBox.Show(Owner(parent), Plain(WithException(msg, ex)), Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        public static void Error(string msg, Control parent) => Error(msg, null, parent);
        public static bool Ques(string msg, Control parent = null) => MessageBox.Show(Owner(parent), Plain(msg), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        /// <summary>Cảnh báo tự đóng sau số giây.</summary>
        public static void WarnAutoQuit(string msg, int seconds, Control parent = null) => ShowAutoQuit(Plain(msg), seconds, parent);
        public static void ErrorAutoQuit(string msg, Exception ex, int seconds, Control parent = null) => ShowAutoQuit(Plain(WithException(msg, ex)), seconds, parent);

        private static void ShowAutoQuit(string msg, int seconds, Control parent)
        {
            using (var frm = new Form { Text = Caption, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            using (var timer = new Timer { Interval = Math.Max(seconds, 1) * 1000 })
            {
                frm.Controls.Add(new Label { Text = msg, AutoSize = true, MaximumSize = new Size(600, 0) });
                timer.Tick += (s, e) => frm.Close();
                // The countdown starts only once the window is visible, so build time does not
                // shorten it.
                frm.Shown += (s, e) => timer.Start();
                // Modal. It returns when either the timer or the user closes it, and using then
                // disposes both.
                frm.ShowDialog(Owner(parent));
            }
        }

    }

    /// <summary>Cửa sổ "đang chờ" không chặn, hiện nội dung tiến trình.</summary>
    public static class XWait
    {
        private static Form frmWait;
        private static Label lblWait;

        public static void wait(string msg = "", Control await = null)
        {
            // One shared window for the whole app. Repeated calls only change its text.
            if (frmWait == null || frmWait.IsDisposed)
            {
                frmWait = new Form { Text = "Đang xử lý…", StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedToolWindow, ControlBox = false, ShowInTaskbar = false, TopMost = true, Size = new Size(420, 160) };
                lblWait = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                frmWait.Controls.Add(lblWait);
                // Non-modal, so the caller keeps working. It must be called on the UI thread.
                frmWait.Show();
            }
            waitSet(msg);
        }

        public static void waitSet(string msg, Control parent = null)
        {
            // A window the user closed is recreated. wait calls back here only after the window
            // exists, so the recursion ends.
            if (frmWait == null || frmWait.IsDisposed) { wait(msg, parent); return; }
            lblWait.Text = msg ?? "";
            // Lets the label repaint while the caller blocks the UI thread. Other queued input is
            // processed too.
            Application.DoEvents();
        }

        public static void waitSetNewLine(string msg, Control parent = null) => waitSet((msg ?? "") + Environment.NewLine, parent);
        /// <summary>
        /// Appends to the current text. After nowait it starts from "".
        /// </summary>
        public static void waitAddNewLine(string msg, Control parent = null) => waitSet((lblWait == null || frmWait.IsDisposed ? "" : lblWait.Text + Environment.NewLine) + msg, parent);
        /// <summary>
        /// Does nothing before any window exists or when oldValue is empty.
        /// </summary>
        public static void waitReplace(string oldValue, string newValue) { if (lblWait != null && oldValue.IsNotEmpty()) waitSet(lblWait.Text.Replace(oldValue, newValue ?? "")); }

        public static void nowait(Control parent = null)
        {
            if (frmWait != null && !frmWait.IsDisposed) frmWait.Close();
            // Clearing both references makes the next wait build a fresh window.
            frmWait = null;
            lblWait = null;
        }
    }
}
