using System;
using System.Diagnostics;
using System.Windows.Forms;
using PELBETOR.Adapter.HosAdmin;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosAdmin;

namespace PELBETOR.XForms.HosAdmin.Reports
{
    /// <summary>
    /// Bảng TV thời gian khám bệnh của phòng khám cấu hình cho máy này: các dòng tiêu đề/giá trị lấy từ
    /// EThoiGianKB_TV (mẫu coderun hos_quality_tv), nạp lại mỗi MinuteRefeshData phút.
    /// </summary>
    public partial class XFrmThoiGianKB_TV : DevExpress.XtraEditors.XtraForm
    {
        private EThoiGianKB_TV fThoiGianKB_TV = null;

        public EThoiGianKB_TV ThoiGianKB_TV => fThoiGianKB_TV;

        public XFrmThoiGianKB_TV()
        {
            // Trên CSDL mới: tạo các bảng mà bảng TV đọc, và current.system (chương trình đọc mabvbh ngay sau).
            AThoiGianKB_TV.checkStruc();
            InitializeComponent();
            this.Load += (object sender, EventArgs e) => LoadData();
            timerRefesh.Tick += (object sender, EventArgs e) => LoadData();
            // Đưa bảng về toàn màn hình nếu có ai thu nhỏ nó.
            timerMaximun.Tick += (object sender, EventArgs e) => { if (this.WindowState != FormWindowState.Maximized && this.FormBorderStyle == FormBorderStyle.None) this.WindowState = FormWindowState.Maximized; };
        }

        public void LoadData()
        {
            try
            {
                fThoiGianKB_TV = new AThoiGianKB_TV().LoadData();
                ShowData(fThoiGianKB_TV);
            }
            catch (Exception ex)
            {
                // Giữ số liệu cũ trên bảng, lần nạp sau thử lại.
                CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
            finally
            {
                timerRefesh.Start();
            }
        }

        private void ShowData(EThoiGianKB_TV o)
        {
            lblTextform.Text = o.Textform;
            lblTextform.Visible = o.LogoTextFormVisible;
            lblTenphongkham.Text = o.Tenphongkham;
            this.Padding = new Padding((int)o.PaddingLeft, (int)o.PaddingTop, (int)o.PaddingRight, (int)o.PaddingBottom);
            SetRow(0, o.Soluotkham_text, o.Soluotkham);
            SetRow(1, o.Thoigianchokham_text, o.Thoigianchokham);
            SetRow(2, o.Thoigiankham_text, o.Thoigiankham);
            SetRow(3, o.Thoigianxetnghiem_text, o.Thoigianxetnghiem);
            SetRow(4, o.Thoigiancdha_text, o.Thoigiancdha);
            SetRow(5, o.Thoigiantdcn_text, o.Thoigiantdcn);
            SetRow(6, o.Thoigianinthuoc_text, o.Thoigianinthuoc);
            SetRow(7, o.Thoigianphatthuoc_text, o.Thoigianphatthuoc);
            SetRow(8, o.Thoigianketthuc_text, o.Thoigianketthuc);
            if (o.MinuteRefeshData > 0) timerRefesh.Interval = (int)(o.MinuteRefeshData * 60000);
            if (o.MinuteMaximunScreen > 0) { timerMaximun.Interval = (int)(o.MinuteMaximunScreen * 60000); timerMaximun.Start(); }
        }

        private void SetRow(int row, string caption, string value)
        {
            tblMain.GetControlFromPosition(0, row).Text = caption;
            tblMain.GetControlFromPosition(1, row).Text = value;
        }

        /// <summary>Tiêu đề và giá trị của một dòng trên bảng (0 = số lượt khám … 8 = thời gian kết thúc).</summary>
        public string[] GetRow(int row) => new[] { tblMain.GetControlFromPosition(0, row).Text, tblMain.GetControlFromPosition(1, row).Text };
    }
}
