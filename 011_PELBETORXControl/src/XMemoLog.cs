/*
 * User control that shows a running log in a memo editor, with a bottom panel holding clear and
 * copy buttons. AddLog and AddLogWithoutTime append a line through Invoke, so they can be called
 * from worker threads once the control's handle exists. Setting AddLogString also appends a
 * time-stamped line.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PELBETOR.Common;
namespace PELBETOR.XControl
{
    public partial class XMemoLog:XtraUserControl
    {
        /// <summary>
        /// Last value given to AddLogString, kept even if appending it fails.
        /// </summary>
        string addLogString = "";
        public XMemoLog()
        {
            InitializeComponent();
            //Copy nội dung
            copyDropDownButton.Click += (sender, e) =>
            {
                // An empty log leaves the clipboard untouched.
                if (string.IsNullOrEmpty(logMemoEdit.Text)) return;
                try
                {
                    Clipboard.SetText(logMemoEdit.Text, TextDataFormat.UnicodeText);
                }
                catch
                {
                    // If the first clipboard write throws, it is retried once inside Invoke on the
                    // memo's owning thread, and an exception from this retry is not caught.
                    logMemoEdit.Invoke(new Action(() =>
                    {
                        Clipboard.SetText(logMemoEdit.Text, TextDataFormat.UnicodeText);
                    }));
                }
            };


            //Xóa nội dung       
            clearDropDownButton.Click += (sender, e) =>
            {
                // Clearing also goes through Invoke, running synchronously on the memo's thread.
                logMemoEdit.Invoke(new Action(() =>
                {
                    logMemoEdit.Text = "";
                }));
            };


        }


        /// <summary>
        /// Thêm Log string
        /// </summary>
        public void AddLog(string text)
        {
            if (logMemoEdit == null) return;
            try
            {
                logMemoEdit.Invoke(new Action(() =>
                {
                    // The first entry has no leading newline and each later one starts with
                    // Environment.NewLine. Then come the current time, passed to toStringChuan
                    // with the pattern dd/MM/yyyy HH:mm:ss.fff, a colon, and the text with no
                    // space before it.
                    logMemoEdit.EditValue += (logMemoEdit.Text.IsNotEmpty() ? Environment.NewLine : "") + DateTime.Now.toStringChuan("dd/MM/yyyy HH:mm:ss.fff") + ":" + text;
                    // Moving the caret to the end lets ScrollToCaret bring the newest line into
                    // view.
                    logMemoEdit.SelectionStart = Int32.MaxValue;
                    logMemoEdit.ScrollToCaret();
                }));
            }
            catch { }
          

        }
        public void AddLogWithoutTime(string text)
        {
            if (logMemoEdit == null) return;
            try
            {
                logMemoEdit.Invoke(new Action(() =>
                {
                    logMemoEdit.EditValue += (logMemoEdit.Text.IsNotEmpty() ? Environment.NewLine : "") + text;
                    logMemoEdit.SelectionStart = Int32.MaxValue;
                    logMemoEdit.ScrollToCaret();
                }));
            }
            catch { }
          
        }

        public string AddLogString
        {
            get { return addLogString; }
            set
            {
                addLogString = value;
                try { AddLog(addLogString); }
                catch { }
            }
        }
        #region Thuộc tính XControl 

        /// <summary>
        /// Ẩn hiển PanelButton
        /// </summary>
        [Category("Appearance"), Description("Ẩn hiện PanelButton tác động lên MemoLog")]
        public bool XPanelButtonVisible { set { pnlDown.Visible = value; } get { return pnlDown.Visible; } }


        /// <summary>
        /// Lấy PanelButton
        /// </summary>
        public PanelControl XPanelButton { set { pnlDown = value; } get { return pnlDown; } }

        /// <summary>
        /// Điều khiển ClearLog
        /// </summary>
        [Category("Appearance"), Description("Điều khiển ClearLog")]
        public DropDownButton XButtonClearLog { set { clearDropDownButton = value; } get { return clearDropDownButton; } }

        /// <summary>
        /// Điều khiển CopyLog
        /// </summary>
        public DropDownButton XButtonCopyLog { set { copyDropDownButton = value; } get { return copyDropDownButton; } }

        #endregion Thuộc tính XControl
    }
}
