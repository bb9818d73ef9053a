/*
 * Holds a DevExpress user control that shows a message label inside a captioned group box, sized
 * from the label and an optional ribbon width. It also holds a small entity that checks whether a
 * drive file has changed. ModifiedGFileEntity fetches the modified-time response for IdFile
 * through InMain's RestGdrive, keeps it in ModifiedTimeContent, and passes itself to
 * ClsCall.IsSaveModifiedBuffer.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELBETOR.Resources;
using PELBETOR.Common;
using Roo.Exe;

namespace PELBETOR.XControl.Ribbon
{
    public partial class FlayoutMessageControl : DevExpress.XtraEditors.XtraUserControl
    {
        public FlayoutMessageControl()
        {
            InitializeComponent();
            Dock= DockStyle.Fill;
        }

        public FlayoutMessageControl(string message,int widthRibbonForm)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            lblMess.Text= message;
            //Khai báo widthRibbonForm == 0 khi trong ribbon chỉ có 1 thông báo toàn bộ form
            if (widthRibbonForm>0)
            {
                this.MaximumSize = new Size(widthRibbonForm, 0);
                // The height adds 60 to the label height, so a label 13 high gives a control 73
                // high.
                Size = new Size(widthRibbonForm, lblMess.Size.Height+60);
            }
            else
                Size = new Size(lblMess.Size.Width, lblMess.Size.Height + 60);

            // The label is moved into the group box only after sizing, so the sizes above use its
            // measurements from before the move.
            groupControl.Controls.Add(lblMess);
            //Khi gán nội dung cho FlayoutMessageControl, kích thước của label được tự động thay đổi
            //sau khi được add vào groupControl
            lblMess.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblMess.Dock = DockStyle.Fill;
        }
    }

    public class ModifiedGFileEntity
    {
        public ModifiedGFileEntity()
        {
        }

        public ModifiedGFileEntity(string idFile)
        {
            IdFile = idFile;
        }

        public string IdFile { get; set; }

        public string ModifiedTimeContent { get; set; }

        public bool CheckIsModified(string user)
        {
            InMain i = new InMain(Roo.Exe.Utils.GetV_KindExeByNamespaceMainExe());
            ModifiedTimeContent=i.RestGdrive.GetModifiedTimeFilesAsResponseContent(IdFile);
            // An empty response counts as not modified and skips the buffer check, leaving the
            // empty value in ModifiedTimeContent.
            if (ModifiedTimeContent.IsEmpty()) return false;
            return PELBETOR.XControl.ClsCall.IsSaveModifiedBuffer(user, this);
        }
    }
}
