/*
 * Classifies one stock movement row into an inbound or outbound category, as seen from the store
 * named in bc_makhocp. Each Is_ predicate tests the movement code loaixn with forceContains
 * against a dot-delimited code list. It also compares bc_makhocp with khole, makh or tutruc, so
 * one row can be inbound for one store and outbound for another. The bc_loaixn and
 * bc_loaixn_diengiai getters build labels from these predicates, and the n_/x_ properties expose
 * the row itself only under its matching category. Every predicate compares against bc_makhocp, so
 * it and bc_loaikhocp must be filled before any label is read.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Enum.HosMed;
using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosMed.Reports.ENhapXuat
{
    /// <summary>
    /// Report row holding movement, item and price fields; all classification is computed on each
    /// read and nothing is cached, so changing a field changes every label at once.
    /// </summary>
    public class nhapxuat
    {
        public nhapxuat() { }

        #region Is (mặc định x_*** tương đường với xuất cho đối tượng)

        /// <summary>
        /// Every Is_ method has this shape: a null argument falls back to the current instance, so
        /// the no-argument calls in the n_/x_ properties and the Is_X(this) calls in the label
        /// getters give the same answer. This one needs code ndt, the row's khole as the reported
        /// store, and bc_loaikhocp 1.
        /// </summary>
        public Boolean Is_N_ChungTu(nhapxuat objxn = null)
        {
            /* Nhập chứng từ */
            if (objxn.IsNull()) objxn = this;
            return ".ndt.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) && objxn.bc_loaikhocp.Equals(1);
        }
        /// <summary>
        /// Codes nkp and nls share this category; the only store test is khole against bc_makhocp,
        /// with no check on the store type.
        /// </summary>
        public Boolean Is_N_KhoaPhong(nhapxuat objxn = null)
        {
            /* Nhập khoa phòng trả */
            if (objxn.IsNull()) objxn = this;
            return ".nkp.nls.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }
        public Boolean Is_X_KhoaPhong(nhapxuat objxn = null)
        {
            /* Xuất khoa phòng */
            if (objxn.IsNull()) objxn = this;
            return ".xkp.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }

        /// <summary>
        /// Is_N_KhoLe and Is_X_KhoLe share the code xql: the receiving side is makh with
        /// bc_loaikhocp 2, the issuing side is khole with bc_loaikhocp 1. Example: a row with xql,
        /// makh K2 and khole K1 is inbound when reporting K2 at type 2 and outbound when reporting
        /// K1 at type 1.
        /// </summary>
        public Boolean Is_N_KhoLe(nhapxuat objxn = null)
        {
            /* Nhập kho lẻ */
            if (objxn.IsNull()) objxn = this;
            return ".xql.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.makh) && objxn.bc_loaikhocp.Equals(2);
        }
        public Boolean Is_X_KhoLe(nhapxuat objxn = null)
        {
            /* Xuất kho lẻ */
            if (objxn.IsNull()) objxn = this;
            return ".xql.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) && objxn.bc_loaikhocp == 1;
        }

        /// <summary>
        /// Needs nhanct equal to 1 and a non-empty tutruc; then either an ntt row reported for
        /// khole or an xtt row reported for makh counts as inbound.
        /// </summary>
        public Boolean Is_N_TuTruc(nhapxuat objxn = null)
        {
            if (objxn.IsNull()) objxn = this;
            return objxn.nhanct.Equals(1) && (".ntt.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) && objxn.tutruc.IsNotEmpty() || ".xtt.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.makh) && objxn.tutruc.IsNotEmpty());
        }
        /// <summary>
        /// No nhanct or tutruc emptiness check here: an xtt row reported for khole, or an ntt row
        /// reported for the store in tutruc, counts as outbound, so ntt is inbound on one side and
        /// outbound on the other.
        /// </summary>
        public Boolean Is_X_TuTruc(nhapxuat objxn = null)
        {
            if (objxn.IsNull()) objxn = this;
            return ".xtt.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) || ".ntt.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.tutruc);
        }

        public Boolean Is_N_TramXa(nhapxuat objxn = null)
        {
            /* Nhập trạm xã trả */
            if (objxn.IsNull()) objxn = this;
            return ".ntx.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }
        public Boolean Is_X_TramXa(nhapxuat objxn = null)
        {
            /* Xuất trạm xã */
            if (objxn.IsNull()) objxn = this;
            return ".xtx.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }

        /// <summary>
        /// Is_N_NoiBo and Is_X_NoiBo split code xnb the same way as the KhoLe pair, makh receiving
        /// and khole issuing, but without any store type test.
        /// </summary>
        public Boolean Is_N_NoiBo(nhapxuat objxn = null)
        {
            /* Nhập nội bộ */
            if (objxn.IsNull()) objxn = this;
            return ".xnb.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.makh);
        }
        public Boolean Is_X_NoiBo(nhapxuat objxn = null)
        {
            /* Xuất nội bộ */
            if (objxn.IsNull()) objxn = this;
            return ".xnb.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }

        /// <summary>
        /// Two cases count: xth from khole when the reported type is 1, or nkl from khole when it
        /// is 2.
        /// </summary>
        public Boolean Is_X_NhaCungCap(nhapxuat objxn = null)
        {
            /* Xuất trả nhà cung cấp */
            if (objxn.IsNull()) objxn = this;
            return ".xth.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) && objxn.bc_loaikhocp == 1 || ".nkl.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) && objxn.bc_loaikhocp == 2;
        }
        public Boolean Is_X_HuHong(nhapxuat objxn = null)
        {
            /* Xuất hư hỏng */
            if (objxn.IsNull()) objxn = this;
            return ".xhb.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }
        public Boolean Is_X_Khac(nhapxuat objxn = null)
        {
            /* Xuất Khác */
            if (objxn.IsNull()) objxn = this;
            return ".xkh.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }
        /// <summary>
        /// Kept apart from Is_X_Khac, though bc_loaixn_diengiai gives both the same label.
        /// </summary>
        public Boolean Is_X_DacBiet(nhapxuat objxn = null)
        {
            /* Xuất Phòng đặc biệt */
            if (objxn.IsNull()) objxn = this;
            return ".xdb.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);
        }
        /// <summary>
        /// The first branch needs nkt or tto with khole as the reported store and dain equal to 1;
        /// the second takes ttt rows flagged toatrutruc 1, reported for the tutruc store.
        /// </summary>
        public Boolean Is_N_BenhNhan(nhapxuat objxn = null)
        {
            /* Nhập bệnh nhân trả */
            if (objxn.IsNull()) objxn = this;
            return ".nkt.tto.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) && objxn.dain.Equals(1) ||
                ".ttt.".forceContains(objxn.loaixn) && objxn.toatrutruc == 1 && objxn.bc_makhocp.forceEqual(objxn.tutruc);
        }
        /// <summary>
        /// Same two-branch shape for xbb rows: reported for khole once dain is 1, or reported for
        /// tutruc when toatrutruc is 1.
        /// </summary>
        public Boolean Is_X_BenhNhan(nhapxuat objxn = null)
        {
            /* Xuất khám bệnh */
            if (objxn.IsNull()) objxn = this;
            return ".xbb.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole) && objxn.dain == 1
                || ".xbb.".forceContains(objxn.loaixn) && objxn.toatrutruc == 1 && objxn.bc_makhocp.forceEqual(objxn.tutruc);

        }
        public Boolean Is_X_BanLe(nhapxuat objxn = null)
        {
            /* Xuất bán lẻ */
            if (objxn.IsNull()) objxn = this;
            return ".xbl.".forceContains(objxn.loaixn) && objxn.bc_makhocp.forceEqual(objxn.khole);

        }

        #endregion

        #region Block


        [Display(AutoGenerateField = true,
                     Name = "Oid",
                     Description = "Oid pshdxn")]
        public Int64 pshdxn_oid { get; set; }

        /// <summary>
        /// Store the report is built for; every Is_ predicate compares against it, so it must be
        /// set for each report before labels or n_/x_ properties are read.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Mã kho BC",
                Description = "Mã kho cấp phát đang báo cáo")]
        public String bc_makhocp { get; set; }

        /// <summary>
        /// The predicates compare this with 1 or 2; they read this field, not loaikhocp.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Loại kho BC",
                Description = "Loại kho cấp phát đang báo cáo")]
        public Decimal bc_loaikhocp { get; set; }



        /// <summary>
        /// Two-way label: any N_ predicate gives Nhập trả, and every other row, including one that
        /// matches no X_ predicate at all, is labelled Xuất.
        /// </summary>
        [Display(AutoGenerateField = true,
                            Name = "Loại xuất nhập",
                            Description = "Diễn giải loại xuất nhập")]
        public String bc_loaixn
        {
            get
            {
                var vReturn = "";
                if (Is_N_ChungTu(this) || Is_N_KhoaPhong(this)
                    || Is_N_KhoLe(this) || Is_N_TuTruc(this) || Is_N_TramXa(this)
                    || Is_N_NoiBo(this) || Is_N_BenhNhan(this)) vReturn = "Nhập trả";
                else vReturn = "Xuất";
                return vReturn;
            }
        }
        /// <summary>
        /// The first predicate to match wins, so the order decides rows that pass several tests,
        /// and a row matching none gets the empty string. Example: code xql, bc_makhocp equal to
        /// makh and bc_loaikhocp 2 passes Is_N_KhoLe and yields Nhập kho lẻ before Is_X_KhoLe is
        /// tried.
        /// </summary>
        [Display(AutoGenerateField = true,
                            Name = "Diễn giải loại xn",
                            Description = "Diễn giải loại xn")]
        public String bc_loaixn_diengiai
        {
            get
            {
                var vReturn = "";
                if (Is_N_ChungTu(this)) vReturn = "Nhập chứng từ";
                else if (Is_N_KhoaPhong(this)) vReturn = "Nhập khoa phòng trả";
                else if (Is_X_KhoaPhong(this)) vReturn = "Xuất khoa phòng";
                else if (Is_N_KhoLe(this)) vReturn = "Nhập kho lẻ";
                else if (Is_X_KhoLe(this)) vReturn = "Xuất kho lẻ";
                else if (Is_N_TuTruc(this)) vReturn = "Nhập tủ trực";
                else if (Is_X_TuTruc(this)) vReturn = "Xuất tủ trực";
                else if (Is_N_TramXa(this)) vReturn = "Nhập trạm xã trả";
                else if (Is_X_TramXa(this)) vReturn = "Xuất trạm xã";
                else if (Is_N_NoiBo(this)) vReturn = "Nhập nội bộ";
                else if (Is_X_NoiBo(this)) vReturn = "Xuất nội bộ";
                else if (Is_X_NhaCungCap(this)) vReturn = "Xuất trả nhà cung cấp";
                else if (Is_X_HuHong(this)) vReturn = "Xuất hư hỏng";
                else if (Is_X_Khac(this) || Is_X_DacBiet(this)) vReturn = "Xuất khác";
                else if (Is_N_BenhNhan(this)) vReturn = "Nhập bệnh nhân trả";
                else if (Is_X_BenhNhan(this)) vReturn = "Xuất khám bệnh";
                else if (Is_X_BanLe(this)) vReturn = "Xuất bán lẻ";
                return vReturn;
            }
        }



        [Display(AutoGenerateField = true,
                Name = "Mã BN",
                Description = "Mã số bệnh nhân (mabn trong pshdxn)")]
        public String mabn { get; set; }

        /// <summary>
        /// Acts as the receiving store in Is_N_KhoLe, Is_N_NoiBo and the xtt branch of Is_N_TuTruc.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Mã KH",
                Description = "Mã số khách hàng (makh trong pshdxn)")]
        public String makh { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Số HĐ",
                Description = "Số hóa đơn (sohd trong pshdxn)")]
        public String sohd { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Ngày HĐ",
                Description = "Ngày hóa đơn (ngayhd trong pshdxn)")]
        public DateTime ngayhd { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Tên ĐV",
                Description = "Tên đơn vị (tendv trong dmdonvi)")]
        public String tendv { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Mã HH",
                Description = "Mã hàng hóa (mahh trong pshdxn)")]
        public String mahh { get; set; }

        [Display(AutoGenerateField = true,
                Name = "ĐVT",
                Description = "Đơn vị tính (dvt trong dmthuoc)")]
        public String dvt { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Tên HH",
                Description = "Tên hàng hóa (tenhh trong dmthuoc)")]
        public String tenhh { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Kho",
                Description = "Kho (kho trong dmthuoc)")]
        public String kho { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Diễn giải",
                Description = "Diễn giải (dmthuoc)")]
        public String diengiai { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Tên nhóm",
                Description = "Tên nhóm (dmthuoc)")]
        public String tennhom { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Tên kho",
                Description = "Tên kho (dmthuoc)")]
        public String tenkho { get; set; }

        /// <summary>
        /// Compared with bc_makhocp by most predicates, mostly as the issuing side.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Kho lẻ",
                Description = "Kho lẻ (khole trong pshdxn)")]
        public String khole { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Loại kho cấp phát",
                Description = "Loại kho cấp phát (1: Chẵn, 2: Lẻ) (loai trong dmkhocp)")]
        public Decimal loaikhocp { get; set; }

        /// <summary>
        /// Only the value 1 is tested, by the ttt branch of Is_N_BenhNhan and the second branch of
        /// Is_X_BenhNhan.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Toa tủ trực",
                Description = "Toa tủ trực (0: Không phải, 1: Toa từ tủ trực) (toatutruc trong pshdxn)")]
        public Decimal toatrutruc { get; set; }

        /// <summary>
        /// Used both as a store code compared with bc_makhocp and, in Is_N_TuTruc, as a value that
        /// must not be empty.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Tủ trực",
                Description = "Mã tủ trực (tutruc trong pshdxn)")]
        public String tutruc { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Tháng KT",
                Description = "Tháng kế toán (thangkt trong pshdxn)")]
        public String thangkt { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Năm KT",
                Description = "Năm kế toán (namkt trong pshdxn)")]
        public String namkt { get; set; }

        /// <summary>
        /// Amounts are stored as given; no getter here derives thanhtien from soluong and a price.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Số lượng",
                Description = "Số lượng (pshdxn)")]
        public Decimal soluong { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Giá bán",
                Description = "Giá bán (giaban trong pshdxn)")]
        public Decimal giaban { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Giá VAT",
                Description = "Giá VAT (giavat trong pshdxn)")]
        public Decimal giavat { get; set; }

        [Display(AutoGenerateField = true,
                Name = "Thành tiền",
                Description = "Thành tiền (pshdxn)")]
        public Decimal thanhtien { get; set; }

        /// <summary>
        /// Value 1 is required by the khole branches of both BenhNhan predicates.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Đã in",
                Description = "Đã in (pshdxn)")]
        public Decimal dain { get; set; }

        /// <summary>
        /// Movement code; a row gets a category only if forceContains finds it in one of the
        /// predicates' dot-delimited lists.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Loại XN",
                Description = "Loại xuất nhập (pshdxn)")]
        public String loaixn { get; set; }

        /// <summary>
        /// Only Is_N_TuTruc reads this, requiring 1.
        /// </summary>
        [Display(AutoGenerateField = true,
                Name = "Nhận CT",
                Description = "Nhận CT (pshdxn)")]
        public Decimal nhanct { get; set; }


        /// <summary>
        /// Each of these properties returns this instance when its predicate holds and null
        /// otherwise, so a report can reach fields through, say, n_khole and get null for rows of
        /// other categories; each read re-runs the predicate.
        /// </summary>
        public nhapxuat n_chungtu
        {
            get
            {
                return Is_N_ChungTu() ? this : null;
            }
        }
        public nhapxuat n_khoaphong
        {
            get
            {
                return Is_N_KhoaPhong() ? this : null;
            }
        }
        public nhapxuat x_khoaphong
        {
            get
            {
                return Is_X_KhoaPhong() ? this : null;
            }
        }
        public nhapxuat n_khole
        {
            get
            {
                return Is_N_KhoLe() ? this : null;
            }
        }
        public nhapxuat x_khole
        {
            get
            {
                return Is_X_KhoLe() ? this : null;
            }
        }
        public nhapxuat n_tutruc
        {
            get
            {
                return Is_N_TuTruc() ? this : null;
            }
        }
        public nhapxuat x_tutruc
        {
            get
            {
                return Is_X_TuTruc() ? this : null;
            }
        }
        public nhapxuat n_tramxa
        {
            get
            {
                return Is_N_TramXa() ? this : null;
            }
        }
        public nhapxuat x_tramxa
        {
            get
            {
                return Is_X_TramXa() ? this : null;
            }
        }
        public nhapxuat n_noibo
        {
            get
            {
                return Is_N_NoiBo() ? this : null;
            }
        }
        public nhapxuat x_noibo
        {
            get
            {
                return Is_X_NoiBo() ? this : null;
            }
        }
        public nhapxuat x_nhacungcap
        {
            get
            {
                return Is_X_NhaCungCap() ? this : null;
            }
        }
        public nhapxuat x_huhong
        {
            get
            {
                return Is_X_HuHong() ? this : null;
            }
        }
        public nhapxuat x_khac
        {
            get
            {
                return Is_X_Khac() ? this : null;
            }
        }
        public nhapxuat x_dacbiet
        {
            get
            {
                return Is_X_DacBiet() ? this : null;
            }
        }
        public nhapxuat n_benhnhan
        {
            get
            {
                return Is_N_BenhNhan() ? this : null;
            }
        }
        public nhapxuat x_benhnhan
        {
            get
            {
                return Is_X_BenhNhan() ? this : null;
            }
        }
        public nhapxuat x_banle
        {
            get
            {
                return Is_X_BanLe() ? this : null;
            }
        }


        #endregion
    }
}
