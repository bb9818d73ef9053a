using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Saleman;
using PELBETOR.Entity.Saleman.Danhmuc;
using PELBETOR.Entity.Saleman.Phatsinh;
using PELBETOR.XForms.Common;
using ASaleman = PELBETOR.Adapter.Saleman;

namespace PELBETOR.XForms.Saleman
{
    /// <summary>
    /// Bán hàng: danh mục, lập hóa đơn tại một vị trí, danh sách hóa đơn (sửa, xóa, in) và phân quyền nhân viên,
    /// qua PELBETOR.Adapter.Saleman trên CSDL chính.
    /// </summary>
    public partial class XFrmMain : DevExpress.XtraEditors.XtraForm
    {
        private readonly ASaleman fSaleman;
        /// <summary>Mọi trang của form (kể cả trang bị ẩn): mỗi trang là một quyền.</summary>
        private readonly List<TabPage> fDsTrang;
        /// <summary>
        /// A BindingList lets the grid see Add and Clear without rebinding.
        /// </summary>
        private readonly BindingList<hoadonct> fDsDongBan = new BindingList<hoadonct>();
        private List<hoadon> fDsHoadon = new List<hoadon>();
        private List<hoadonct> fDsHoadonct = new List<hoadonct>();
        private List<phanquyen> fDsPhanquyen = new List<phanquyen>();

        /// <summary>saleman: Adapter đã đăng nhập (Userlogin); form chỉ hiện các trang người đó được xem.</summary>
        public XFrmMain(ASaleman saleman)
        {
            InitializeComponent();
            fSaleman = saleman;
            // The list is taken before PhanQuyen removes pages, so permission editing still lists
            // hidden pages.
            fDsTrang = tabMain.TabPages.Cast<TabPage>().ToList();
            // Runs in the constructor, before Load and before any lookup is filled.
            Run(PhanQuyen);
            this.Load += XFrmMain_Load;
            cboDanhmuc.EditValueChanged += (s, e) => Run(ShowDanhmuc);
            cboNhanvien.EditValueChanged += (s, e) => Run(LoadPhanquyen);
            gvHoadon.FocusedRowChanged += (s, e) => Run(LoadHoadonct);
            btnThemDong.Click += (s, e) => Run(ThemDong);
            btnLuuHoadon.Click += (s, e) => Run(LuuHoadon);
            btnXemHoadon.Click += (s, e) => Run(LoadHoadon);
            btnCapNhat.Click += (s, e) => Run(CapNhatHoadon);
            btnXoa.Click += (s, e) => Run(XoaHoadon);
            btnIn.Click += (s, e) => Run(InHoadon);
            btnLuuPhanquyen.Click += (s, e) => Run(LuuPhanquyen);
        }

        private void XFrmMain_Load(object sender, EventArgs e)
        {
            Run(() =>
            {
                cboVitri.Properties.DataSource = fSaleman.GetDsVitri();
                cboNhanvien.Properties.DataSource = fSaleman.GetDsNhanvien();
                cboHanghoa.Properties.DataSource = fSaleman.GetDsHanghoa();
                cboDanhmuc.Properties.DataSource = DsDanhmuc.Keys.ToList();
                gcDongBan.DataSource = fDsDongBan;
            });
        }

        /// <summary>
        /// The dictionary is rebuilt on every access. Each entry calls the adapter only when that
        /// category is selected.
        /// </summary>
        private Dictionary<string, Func<object>> DsDanhmuc => new Dictionary<string, Func<object>>
        {
            { "Đơn vị tính", fSaleman.GetDsDonvitinh },
            { "Nhân viên", fSaleman.GetDsNhanvien },
            { "Loại nhân viên", fSaleman.GetDsLoaiNhanvien },
            { "Ngành hàng", fSaleman.GetDsNganhhang },
            { "Nhóm hàng", fSaleman.GetDsNhomhang },
            { "Hàng hóa", fSaleman.GetDsHanghoa },
            { "Khu vực", fSaleman.GetDsKhuvuc },
            { "Vị trí", fSaleman.GetDsVitri },
        };

        /// <summary>
        /// Null when nothing is selected or the id is not in fSaleman.DsVitri. The comparison is by
        /// string.
        /// </summary>
        private vitri Vitri => fSaleman.DsVitri.FirstOrDefault(x => x.id == cboVitri.EditValue?.ToString());
        private nhanvien Nhanvien => fSaleman.DsNhanvien.FirstOrDefault(x => x.manv == cboNhanvien.EditValue?.ToString());
        private hoadon Hoadon => gvHoadon.GetFocusedRow() as hoadon;

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                XMsgBox.Error("Lỗi xử lý.", CommonMethod.LogException(ex, new StackFrame().GetMethod()), this);
            }
        }

        private void ShowDanhmuc()
        {
            var key = cboDanhmuc.EditValue?.ToString();
            gcDanhmuc.DataSource = null;
            // Columns are cleared so the grid builds them for the new category's row type.
            gvDanhmuc.Columns.Clear();
            if (key.IsNotEmpty() && DsDanhmuc.ContainsKey(key)) gcDanhmuc.DataSource = DsDanhmuc[key]();
        }

        private void ThemDong()
        {
            var hang = fSaleman.DsHanghoa.FirstOrDefault(x => x.id == cboHanghoa.EditValue?.ToString());
            // Skips the line if there is no item or the quantity is zero or negative. Adding the
            // same item twice gives two lines.
            if (hang.IsNull() || spnSoluong.Value <= 0) return;
            // A null unit price is stored as 0.
            fDsDongBan.Add(new hoadonct { idhanghoa = hang.id, diengiai = hang.diengiai, soluong = spnSoluong.Value, dongia = hang.dongia ?? 0 });
        }

        private void LuuHoadon()
        {
            var hd = fSaleman.InsertHoadon(Vitri, Nhanvien, fDsDongBan.ToList());
            // On a null result the entered lines are kept, so the user can fix the selection and
            // save again.
            if (hd.IsNull())
            {
                lblThongBao.Text = "Chọn vị trí và thêm hàng trước khi lưu.";
                return;
            }
            lblThongBao.Text = "Đã lưu hóa đơn {0}: {1}".toVFormat(hd.sohd, hd.thanhtien.toDecimal().toStringChuanNotEmpty());
            // Lines are cleared only after a successful save.
            fDsDongBan.Clear();
            LoadHoadon();
        }

        private void LoadHoadon()
        {
            var vt = Vitri;
            // With no location selected, the list is empty and no query runs.
            fDsHoadon = vt.IsNull() ? new List<hoadon>() : fSaleman.GetDsHoadon(new hoadon { idvitri = vt.id }, "idvitri");
            gcHoadon.DataSource = null;
            gcHoadon.DataSource = fDsHoadon;
            // Refreshes the details for whichever invoice row now has focus.
            LoadHoadonct();
        }

        private void LoadHoadonct()
        {
            fDsHoadonct = fSaleman.GetDsHoadonct(Hoadon);
            gcHoadonct.DataSource = null;
            gcHoadonct.DataSource = fDsHoadonct;
        }

        private void CapNhatHoadon()
        {
            var hd = Hoadon;
            if (hd.IsNull()) return;
            // Commits any cell still being edited so the list below holds the typed value.
            gvHoadonct.PostEditor();
            hd.dsHoadonct = fDsHoadonct;
            // The total is recomputed from the lines. For example, 2 × 15000 + 1 × 5000 = 35000.
            hd.thanhtien = fDsHoadonct.Sum(x => x.soluong * x.dongia);
            fSaleman.UpdateHoadon(hd);
            lblThongBao.Text = "Đã cập nhật hóa đơn {0}.".toVFormat(hd.sohd);
            LoadHoadon();
        }

        private void XoaHoadon()
        {
            var hd = Hoadon;
            if (hd.IsNull()) return;
            fSaleman.DeleteHoadon(hd);
            lblThongBao.Text = "Đã xóa hóa đơn {0}.".toVFormat(hd.sohd);
            LoadHoadon();
        }

        private void InHoadon()
        {
            var hd = Hoadon;
            if (hd.IsNull()) return;
            var xml = fSaleman.GetXmlTrangin(v_Trangin.PELBETOR_XReports_Saleman_XRptPhieuthu);
            if (xml.IsEmpty())
            {
                lblThongBao.Text = "Chưa có mẫu in hóa đơn.";
                return;
            }
            // Mẫu in (layout XtraReport) ghi ra tập tin rồi nạp lại, dữ liệu là các dòng hóa đơn.
            var path = Path.Combine(Path.GetTempPath(), v_Trangin.PELBETOR_XReports_Saleman_XRptPhieuthu.ToString().Replace("_", ".") + ".repx");
            File.WriteAllText(path, xml);
            var rpt = DevExpress.XtraReports.UI.XtraReport.FromFile(path, true);
            rpt.DisplayName = "Hóa đơn {0}".toVFormat(hd.sohd);
            // Lines are fetched again from the adapter, so unsaved edits in the detail grid are
            // not printed.
            rpt.DataSource = fSaleman.GetDsHoadonct(hd);
            new XFrmShowXReports(rpt) { FormBorderStyle = FormBorderStyle.Sizable, Text = rpt.DisplayName }.Show(this);
        }

        private void LoadPhanquyen()
        {
            var nv = Nhanvien;
            fDsPhanquyen = new List<phanquyen>();
            if (nv.IsNotNull())
            {
                fDsPhanquyen = fSaleman.GetDSPhanquyenBy(nv.taikhoan, nv.manv);
                // Mỗi trang của form là một quyền; trang chưa có dòng phân quyền được thêm (chưa cho xem).
                foreach (TabPage page in fDsTrang)
                {
                    // Permissions are keyed by page Name and grouped under the form Name. Rows
                    // added here exist only in memory until LuuPhanquyen.
                    if (!fDsPhanquyen.Any(x => x.key == page.Name))
                        fDsPhanquyen.Add(new phanquyen { taikhoan = nv.taikhoan, manv = nv.manv, key = page.Name, keygroup = this.Name, diengiai = page.Text, xem = false });
                }
            }
            gcPhanquyen.DataSource = fDsPhanquyen;
        }

        /// <summary>Ẩn các trang mà tài khoản đăng nhập không được xem (xem = false); tài khoản admin thấy hết.</summary>
        private void PhanQuyen()
        {
            var user = fSaleman.Userlogin ?? new nhanvien();
            // The admin check ignores case.
            if (user.taikhoan.EqualsIgnoreCase("admin")) return;
            // A page stays visible only if a row has xem set, keygroup equal to this form's Name,
            // and key equal to the page Name.
            var dsXem = fSaleman.GetDSPhanquyenBy(user.taikhoan, user.manv).Where(x => x.xem && x.keygroup == this.Name).Select(x => x.key).ToList();
            foreach (var page in fDsTrang.Where(x => !dsXem.Contains(x.Name))) tabMain.TabPages.Remove(page);
        }

        private void LuuPhanquyen()
        {
            gvPhanquyen.PostEditor();
            // Saves the whole list, including rows that LoadPhanquyen added.
            fSaleman.SavePhanQuyen(fDsPhanquyen);
            lblThongBao.Text = "Đã lưu phân quyền.";
        }
    }
}
