/*
 * Holds the money totals and printed footer notes for a cost report, recomputing every text on
 * each get rather than caching it. ReportFooter keeps decimal amounts (total cost, insurance fund,
 * patient co-payment, self-paid, other) and turns each into a ToStringNumberVN string or a "number
 * (Bằng chữ: …)" pair. Its Ghichu getters join staff accounts, clinic name and print count into
 * one footer line. SetToathuocInfo fills ToathuocInfo_First or ToathuocInfo_Last from an employee
 * list, and the TheoLankham getters read those two objects. Call it first, or those getters leave
 * out the prescribing and doctor parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Data;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Linq;
using PELBETOR.Common.Gas;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using PELBETOR.Entity.current;

namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    /// <summary>
    /// Settable fields are inputs; every Bangchu, _So_Bangchu and Ghichu member derives its text
    /// from them at read time, so changing an amount changes every dependent string.
    /// </summary>
    public class ReportFooter
    {
        /// <summary>
        /// Tổng chi phí
        /// </summary>
        public decimal TongCP { get; set; }
        /// <summary>
        /// Wraps the TongCP text in "(Viết bằng chữ: …)", unlike the _So_Bangchu members, which put
        /// the formatted number before a "(Bằng chữ: …)" suffix.
        /// </summary>
        public string TongCPVietBangchu
        {
            get
            {        return "(Viết bằng chữ: " +  TongCP.ToStringNumberVN() + ")"; }
        }
        /// <summary>
        /// Tổng chi phí bằng chữ
        /// </summary>
        public string TongCPBangchu
        {
            get
            {return TongCP.ToStringNumberVN(); }
        }
        /// <summary>
        /// Quỹ BHYT chi trả
        /// </summary>
        public decimal QuyBHYT { get; set; }
        /// <summary>
        /// Quỹ BHYT chi trả bằng chữ
        /// </summary>
        public string QuyBHYTBangchu
        {
            get
            {return QuyBHYT.ToStringNumberVN(); }
        }
        public string QuyBHYT_So_Bangchu
        {
            get
            {
                // The custom format "###,###" prints no digit for zero, so QuyBHYT = 0 yields a
                // string beginning " (Bằng chữ: …)". Fractions are rounded away, and the group
                // separator follows the current culture, e.g. 1234567 gives "1,234,567" under an
                // English culture.
                return QuyBHYT.ToString("###,###") + " (Bằng chữ: " + QuyBHYTBangchu + ")";
            }
        }
        /// <summary>
        /// Số tiền bệnh nhân trả = cùng chi trả + tự trả 
        /// </summary>
        public decimal BNTra { get { return Cungchitra + Tutra; } }
        /// <summary>
        /// Số tiền bệnh nhân trả bằng chữ
        /// </summary>
        public string BNTraBangchu
        {
            get
            {return BNTra.ToStringNumberVN(); }
        }
        public string BNTra_So_Bangchu
        {
            get
            {
                // Same "###,###" format as the other pairs; with the 150000 + 50000 example this
                // starts "200,000 (Bằng chữ: " under an English culture.
                return BNTra.ToString("###,###") + " (Bằng chữ: " + BNTraBangchu + ")";
            }
        }
        /// <summary>
        /// BH chi trả cùng (Hiện tại là = QUYBHYT, đã được lấy Min đúng tỷ lệ BH, có trừ số trả ngoài)
        /// </summary>
        public decimal Cungchitra { get; set; }
        /// <summary>
        /// BH chi trả cùng bằng chữ (Hiện tại là = QUYBHYT, đã được lấy min đúng tỷ lệ BH)
        /// </summary>
        public string CungchitraBangchu
        {
            get
            {return Cungchitra.ToStringNumberVN(); }
        }
        public string Cungchitra_So_Bangchu
        {
            get
            {
                return Cungchitra.ToString("###,###") + " (Bằng chữ: " + CungchitraBangchu + ")";
            }
        }
        /// <summary>
        /// Bệnh nhân tự trả = tổng hệ số chênh lệch +  thuốc BN tự trả + vật tư BN tự trả (tức là họ k xuất hiện trong danh sách BHYT luôn)
        /// </summary>
        public decimal Tutra { get; set; }
        /// <summary>
        /// BH tự trả bằng chữ
        /// </summary>
        public string TuTraBangchu
        {
            get
            {return Tutra.ToStringNumberVN(); }
        }
        public string Tutra_So_Bangchu
        {
            get
            {
                return Tutra.ToString("###,###") + " (Bằng chữ: " + TuTraBangchu + ")";
            }
        }
        /// <summary>
        /// Khác
        /// </summary>
        public decimal Khac { get; set; }
        /// <summary>
        /// Khác bằng chữ
        /// </summary>
        public string KhacBangchu
        {
            get
            {return Khac.ToStringNumberVN(); }
        }
        public string Khac_So_Bangchu
        {
            get
            {
                return Khac.ToString("###,###") + " (Bằng chữ: " + KhacBangchu + ")";
            }
        }
        /// <summary>
        /// Plain text passed through unchanged; nothing in this class parses or formats it.
        /// </summary>
        public string NgayThangNamKCB { get; set; }
        /// <summary>
        /// Starts at 0, so the film notes below return empty until a positive count is set.
        /// </summary>
        decimal _SoluongPhimCDHA = 0;
        public decimal SoluongPhimCDHA{ get => _SoluongPhimCDHA; set => _SoluongPhimCDHA = value; }
        public string GhichuPhimXQ {
            get {
                // Any count of zero or below, including negatives, gives an empty note.
                if (SoluongPhimCDHA > 0)
                {
                    return "Tôi đã nhận " + SoluongPhimCDHA.toStringChuan() + " phim Xquang/CT/MRI";
                }
                return "";
            }
        }
        public string GhichuPhimXQRongSoLuong
        {
            get
            {
                if (SoluongPhimCDHA > 0)
                {
                    // Shows blank dotted slots for hand-filling, but still only when a positive
                    // count exists; the count itself is not printed.
                    return "(Tôi đã nhận ..... phim ..... Xquang/CT/MRI)";
                }
                return "";
            }
        }
        public string GhichuPhimXQRongSoLuongTuyChon
        {
            get
            {
                if (SoluongPhimCDHA > 0)
                {
                    // Returns whatever text the caller put in
                    // Option_GhichuPhimXQRongSoLuongTuyChon, possibly null, gated by the same
                    // positive-count test.
                    return Option_GhichuPhimXQRongSoLuongTuyChon;
                }
                return "";
            }
        }
        public string Option_GhichuPhimXQRongSoLuongTuyChon { get; set; }

        
        /// <summary>
        /// Print count; every Solanin variant ends with "In lần thứ: " followed by this value.
        /// </summary>
        public decimal Solanin { get; set; }

        public string TaiKhoanLapToa { get; set; }
        public string TaiKhoanLapToa_Manv { get; set; }
        public string TenBacSiLapToa { get; set; }
        public string TenPhongKham { get; set; }
        public string TaiKhoanNhapBenh { get; set; }
        public string TaiKhoanNhapBenh_Manv { get; set; }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh
        {
            get
            {
                // Parts are concatenated with no separator beyond their own trailing period. For
                // example, account "abc", clinic "PK1" and an empty reception account give "TK lập
                // toa: abc.Phòng khám: PK1.".
                string s = "";
                if (TaiKhoanLapToa.IsNotEmpty()) s += $"TK lập toa: {TaiKhoanLapToa}.";
                if (TenPhongKham.IsNotEmpty()) s += $"Phòng khám: {TenPhongKham}.";
                if (TaiKhoanNhapBenh.IsNotEmpty()) s += $"Tài khoản nhận bệnh: {TaiKhoanNhapBenh}.";
                return s;
            }
        }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_QUATAVO
        {
            get
            {
                string s = "";
                // The emptiness test is on TaiKhoanLapToa, but the printed value is
                // TaiKhoanLapToa_Manv; the reception line likewise tests TaiKhoanNhapBenh and
                // prints TaiKhoanNhapBenh_Manv.
                if (TaiKhoanLapToa.IsNotEmpty()) s += $"TK lập toa: {TaiKhoanLapToa_Manv}.";
                if (TenPhongKham.IsNotEmpty()) s += $"Phòng khám: {TenPhongKham}.";
                if (TaiKhoanNhapBenh.IsNotEmpty()) s += $"Tài khoản nhận bệnh: {TaiKhoanNhapBenh_Manv}.";
                return s;
            }
        }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_Solanin_QUATAVO
        {
            get
            {
                // Reads the QUATAVO getter twice, so the note is built twice. If empty, only "In
                // lần thứ: " and the count remain.
                if (Ghichu_TKLaptoa_TenPK_TKNhanbenh_QUATAVO.IsNotEmpty()) return $"{Ghichu_TKLaptoa_TenPK_TKNhanbenh_QUATAVO}. In lần thứ: {Solanin}";
                else return $"In lần thứ: {Solanin}";
            }
        }

        public QuataVo QuataVo { get; set; }
        /// <summary>
        /// Phòng khám hợp nhất các trường tên bs và MaNV
        /// </summary>
        public string QUATAVO_Join_TenBSMaNV { get; set; }
        /// <summary>
        /// Unlike the other notes, this one has no emptiness checks: the reception part and the
        /// QuataVo text are always appended, even when blank.
        /// </summary>
        public string Ghichu_MaNVLapToa_TKNhanbenh_TenBSMaNV_QUATAVO
        {
            get
            {
                string s = "";
                // A code containing "." contributes only its first piece from split("."), e.g.
                // "123.abc" gives "123.".
                if (TaiKhoanLapToa_Manv.Contains(".")) s += $"{TaiKhoanLapToa_Manv.split(".")[0]}.";
                else
                {
                    // Splits on runs of non-digits and takes the first piece. "0123AB" gives
                    // "0123", but "NV0123" gives an empty first piece, so only "." is added.
                    string[] numbers = Regex.Split(TaiKhoanLapToa_Manv, @"\D+");
                    if (numbers.IsNotNullAndAny())
                    {
                        s += $"{numbers[0]}.";
                    }
                    else
                    {
                        s += $"{TaiKhoanLapToa_Manv}.";
                    }
                }
                s += $"Tài khoản nhận bệnh: {TaiKhoanNhapBenh_Manv}.";
                // Reads join_tenbs_manv from QuataVo and never from QUATAVO_Join_TenBSMaNV,
                // so QuataVo must be set before this getter runs or it throws.
                s += this.QuataVo.join_tenbs_manv;
                return s;
            }
        }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_Solanin
        {
            get
            {
                // Same shape as the QUATAVO variant but built from the full-name note, joined to
                // the print count with ". ".
                if (Ghichu_TKLaptoa_TenPK_TKNhanbenh.IsNotEmpty()) return $"{Ghichu_TKLaptoa_TenPK_TKNhanbenh}. In lần thứ: {Solanin}";
                else return $"In lần thứ: {Solanin}";
            }
        }
        public string TaikhoanInPhieu01 { get; set; }
        /// <summary>
        /// Thằng này tự chủ thôi, k chứa trong tất cả cái khác dc nhé
        /// </summary>
        public string TenTaiKhoanInPhieu01 { get; set; }
        /// <summary>
        /// Free text carried to the report; no getter here reads it.
        /// </summary>
        public string BANT_ThanhtoanNgay { get; set; }
        /// <summary>
        /// BN k lay thuoc
        /// </summary>
        public string GhichuKhongLayThuoc { get; set; }
        /// <summary>
        /// Nullable; no member of this class reads or combines the percentage or amount.
        /// </summary>
        public decimal? PhanTramNgansachHotro { get; set; }
        public decimal? SotienNgansachHotro { get; set; }
        /// <summary>
        /// Thực thu NB khi có ngân sách hỗ trợ
        /// </summary>
        public string ThucthuNguoiBenhCoNganSachHotro { get; set; }
        /// <summary>
        /// Ghi chú trần phí gửi ngoài trên hóa đơn bhyt - sau khi sp11 thì tự ngoài thì the đó gửi biên lai phí gửi ngoài hoặc gửi xưitn thì mình gửi dúng xuất, nên tạm thời giữ biến này k được đụng vào
        /// </summary>
        public string GhichuTranginThuphi { get; set; }

        /// <summary>
        /// Signature images are held for the report only; nothing in this class reads them.
        /// </summary>
        public System.Drawing.Image TaikhoanInPhieu01_Chuky { get; set; }
        public System.Drawing.Image TaiKhoanNhapBenh_Chuky { get; set; }
        public System.Drawing.Image TaiKhoanLapToa_Chuky {  get; set; }

        public ToathuocInfo ToathuocInfo_First { get; set; }

        public ToathuocInfo ToathuocInfo_Last { get; set; }

        /// <summary>
        /// isFirst picks which slot to fill, and that slot is created if still null, even when no
        /// list is given. A null or empty dmnhanviens then leaves it with the blank employees from
        /// the ToathuocInfo constructor.
        /// </summary>
        public void SetToathuocInfo(bool isFirst = true, string manvRatoa = "", string taikhoanNhaptoa = "", List<dmnhanvien> dmnhanviens = null)
        {
            if(isFirst && ToathuocInfo_First == null) ToathuocInfo_First = new ToathuocInfo();
            if(!isFirst && ToathuocInfo_Last == null) ToathuocInfo_Last = new ToathuocInfo();
            if (dmnhanviens.IsNotNullAndAny())
            {
                if (manvRatoa.IsNotEmpty())
                {
                    // Matches manv ignoring case against the toVString form of manvRatoa and uses
                    // only the first match. With no match the slot keeps its earlier BacsiRatoa,
                    // so repeated calls overwrite only the parts they find.
                    var filterresult = dmnhanviens.Where(x => x.manv.EqualsIgnoreCase(manvRatoa.toVString()));
                    if (filterresult.IsNotNullAndAny())
                    {
                        // The matched record is sent through a JSON serialize and deserialize
                        // round trip into a nhanvien before being stored.
                        if (isFirst) ToathuocInfo_First.BacsiRatoa = filterresult.First().ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<nhanvien>();
                        else ToathuocInfo_Last.BacsiRatoa = filterresult.First().ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<nhanvien>();
                    }
                }
                if (taikhoanNhaptoa.IsNotEmpty())
                {
                    // Same lookup as above, but on the taikhoan field, filling NhanvienNhaptoa
                    // instead of the doctor.
                    var filterresult = dmnhanviens.Where(x => x.taikhoan.EqualsIgnoreCase(taikhoanNhaptoa.toVString()));
                    if (filterresult.IsNotNullAndAny())
                    {
                        if (isFirst) ToathuocInfo_First.NhanvienNhaptoa = filterresult.First().ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<nhanvien>();
                        else ToathuocInfo_Last.NhanvienNhaptoa = filterresult.First().ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<nhanvien>();
                    }
                }
            }
        }


        /// <summary>
        /// A null toathuocInfo drops both the prescribing and doctor parts, leaving only the clinic
        /// and reception notes. isGarbeNix switches the printed accounts from full names to staff
        /// codes.
        /// </summary>
        private string createGhichu_TKLaptoa_TenPK_TKNhanbenh(ToathuocInfo toathuocInfo, bool isGarbeNix = false)
        {
            string s = "";
            // ToathuocInfo's constructor gives both employees blank names, so an info object that
            // SetToathuocInfo never matched prints "TK lập toa:  ." with empty names rather than
            // skipping the part.
            if (toathuocInfo.IsNotNull())
            {
                if(!isGarbeNix) s += $"TK lập toa: {toathuocInfo.NhanvienNhaptoa.holot} {toathuocInfo.NhanvienNhaptoa.ten}.";
                else s += $"TK lập toa: {toathuocInfo.NhanvienNhaptoa.manv}.";
                // Unlike the prescribing account, the doctor part always uses holot and ten,
                // whatever isGarbeNix is.
                s += $"(TK BS: {toathuocInfo.BacsiRatoa.holot} {toathuocInfo.BacsiRatoa.ten})";
            }
            if (TenPhongKham.IsNotEmpty()) s += $"Phòng khám: {TenPhongKham}.";
            if (TaiKhoanNhapBenh.IsNotEmpty())
            {
                if (!isGarbeNix) s += $"Tài khoản nhận bệnh: {TaiKhoanNhapBenh}.";
                else s += $"Tài khoản nhận bệnh: {TaiKhoanNhapBenh_Manv}.";
            }
            return s;
        }

        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Dautien
        {
            get
            {
                // Uses the slot filled by SetToathuocInfo with isFirst true; the Cuoi getters read
                // the isFirst false slot.
                return createGhichu_TKLaptoa_TenPK_TKNhanbenh(ToathuocInfo_First);
            }
        }

        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Cuoi
        {
            get
            {
                return createGhichu_TKLaptoa_TenPK_TKNhanbenh(ToathuocInfo_Last);
            }
        }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Dautien_GarbeNix
        {
            get
            {
                return createGhichu_TKLaptoa_TenPK_TKNhanbenh(ToathuocInfo_First, true);
            }
        }

        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Cuoi_GarbeNix
        {
            get
            {
                return createGhichu_TKLaptoa_TenPK_TKNhanbenh(ToathuocInfo_Last, true);
            }
        }

        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Dautien_Solanin
        {
            get
            {
                var temp = Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Dautien;
                // Joins with a single space only when the note is non-empty. A null
                // ToathuocInfo_First with no clinic and no reception account gives just "In lần
                // thứ: 3" for Solanin = 3.
                return $"{(temp.IsEmpty() ? "" : (temp + " "))}In lần thứ: {Solanin}";
            }
        }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Cuoi_Solanin
        {
            get
            {
                var temp = Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Cuoi;
                return $"{(temp.IsEmpty() ? "" : (temp + " "))}In lần thứ: {Solanin}";
            }
        }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Dautien_GarbeNix_Solanin
        {
            get
            {
                var temp = Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Dautien_GarbeNix;
                return $"{(temp.IsEmpty() ? "" : (temp + " "))}In lần thứ: {Solanin}";
            }
        }
        public string Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Cuoi_GarbeNix_Solanin
        {
            get
            {
                var temp = Ghichu_TKLaptoa_TenPK_TKNhanbenh_TheoLankham_Cuoi_GarbeNix;
                return $"{(temp.IsEmpty() ? "" : (temp + " "))}In lần thứ: {Solanin}";
            }
        }
        private string Ghichu_TKLaptoa_TenPK_TKNhanbenh_Solanin_QUATAVO_v2
        {
            get
            {
                string s = "";
                // Takes the prescribing account code from ToathuocInfo_First but the doctor's name
                // from ToathuocInfo_Last, and ends with the print count without any separating
                // space.
                if (ToathuocInfo_First.IsNotNull()) s += $"TK lập toa: {ToathuocInfo_First.NhanvienNhaptoa.manv}.";
                if(ToathuocInfo_Last.IsNotNull()) s += $"(TK BS: {ToathuocInfo_Last.BacsiRatoa.holot} {ToathuocInfo_Last.BacsiRatoa.ten})";
                if (TenPhongKham.IsNotEmpty()) s += $"Phòng khám: {TenPhongKham}.";
                if (TaiKhoanNhapBenh.IsNotEmpty()) s += $"Tài khoản nhận bệnh: {TaiKhoanNhapBenh_Manv}.";
                s += $"In lần thứ: {Solanin}";
                return s;
            }
        }

        /// <summary>
        /// Ngày in
        /// </summary>
        public DateTime SYSTEM_DATETIME { get; set; }
        /// <summary>
        /// Nullable date kept beside SYSTEM_DATETIME; this class never compares or formats either
        /// one.
        /// </summary>
        public DateTime? psdangky_ngayinphieu { get; set; }
    }

    /// <summary>
    /// Pairs the staff member who entered a prescription with the doctor who issued it; both start
    /// as blank nhanvien objects so the footer getters can read their fields.
    /// </summary>
    public class ToathuocInfo
    {
        public nhanvien NhanvienNhaptoa { get; set; } = new nhanvien();


        public nhanvien BacsiRatoa { get; set; } = new nhanvien();

        /// <summary>
        /// Reassigns the same fresh objects the property initializers already created; either way
        /// both employees are non-null after construction.
        /// </summary>
        public ToathuocInfo()
        {
            NhanvienNhaptoa = new nhanvien();
            BacsiRatoa = new nhanvien();
        }
    }

    /// <summary>
    /// Every string field starts as "", so a new instance formats as empty text in the footer notes
    /// rather than null.
    /// </summary>
    public class nhanvien
    {
        public string taikhoan { get; set; } = "";
        public string manv { get; set; } = "";
        public string manvnb { get; set; } = "";
        public string holot { get; set; } = "";
        public string ten { get; set; } = "";
         public nhanvien()
        {
            taikhoan = "";
            manv = "";
            manvnb = "";
            holot = "";
            ten = "";
        }
    }
}
