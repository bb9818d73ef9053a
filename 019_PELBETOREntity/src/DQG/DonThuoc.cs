/*
 * Holds the data of a prescription and of an invoice line as plain objects. DonThuoc groups one
 * ThongTinDonVi, one ThongTinBenhNhan, one ThongTinBenh and a list of ThongTinDonThuoc lines, with
 * the prescriber and the date kept as strings. A ThongTinDonThuoc line can be filled from a
 * dmthuocquocgia catalog row. In that case the drug details come from the catalog, while quantity
 * and dosage come from the caller. HoaDonChiTiet stands alone as a per-item invoice row with
 * batch, dates and money amounts.
 */
using PELBETOR.Common;
using System.Collections.Generic;

namespace PELBETOR.Entity.DQG
{
    public class ThongTinDonVi
    {
        /// <summary>
        /// Both strings start as empty text rather than null, unlike the fields of the other
        /// classes here.
        /// </summary>
        public string ma_co_so_kcb { get; set; } = "";
        public string ten_co_so_kcb { get; set; } = "";
    }
    public class ThongTinBenhNhan
    {
        public string ma_benh_nhan { get; set; }
        public string ho_ten { get; set; }
        public int tuoi { get; set; }
        /// <summary>
        /// 1 ong - 2 nu
        /// GioiTinh
        /// </summary>
        public int gioi_tinh { get; set; }
        public string dia_chi { get; set; }
    }
    public class ThongTinBenh
    {
        public string ma_benh { get; set; }
        public string ten_benh { get; set; }
    }
    /// <summary>
    /// Thong tin Don thuoc
    /// </summary>
    public class ThongTinDonThuoc
    {
        public ThongTinDonThuoc() { }
        /// <summary>
        /// Takes so_luong and lieu_dung from the arguments, then copies ma_thuoc, ten_thuoc,
        /// don_vi_tinh, ham_luong and so_dang_ky from the catalog row. duong_dung is not set and
        /// stays null. A null catalog row throws on its first dereference, after the two argument
        /// fields are already assigned.
        /// </summary>
        public ThongTinDonThuoc(dmthuocquocgia dmthuocquocgia, long soluong, string lieudung)
        {
            so_luong = soluong;
            lieu_dung = lieudung;
            ma_thuoc = dmthuocquocgia.mathuoc;
            ten_thuoc = dmthuocquocgia.tenthuoc;
            don_vi_tinh = dmthuocquocgia.donvitinh;
            ham_luong = dmthuocquocgia.hamluong;
            so_dang_ky = dmthuocquocgia.sodangky;
        }
        [PELBETORAttribute(IsEmpty = false)]
        public string ma_thuoc { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string ten_thuoc { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string don_vi_tinh { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string ham_luong { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string duong_dung { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string lieu_dung { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string so_dang_ky { get; set; }
        public long so_luong { get; set; }
    }
    public class DonThuoc
    {
        public string ma_don_thuoc_co_so_kcb { get; set; }
        public ThongTinDonVi thong_tin_don_vi { get; set; }
        public ThongTinBenhNhan thong_tin_benh_nhan { get; set; }
        public ThongTinBenh thong_tin_benh { get; set; }
        /// <summary>
        /// Starts as null, so a caller must create the list before adding lines to it.
        /// </summary>
        public List<ThongTinDonThuoc> thong_tin_don_thuoc { get; set; }
        public string nguoi_ke_don { get; set; }
        /// <summary>
        /// Kept as a string, so it holds whatever date text the caller writes.
        /// </summary>
        public string ngay_ke_don { get; set; }
    }

    /// <summary>
    /// han_dung is marked IsEmpty = false and ngay_san_xuat is not, though both are documented as
    /// yyyy-mm-dd strings.
    /// </summary>
    public class HoaDonChiTiet
    {
        [PELBETORAttribute(IsEmpty = false)]
        public string ma_thuoc { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string ten_thuoc { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string so_lo { get; set; }
        /// <summary>
        /// yyyy-mm-dd
        /// </summary>
        public string ngay_san_xuat { get; set; }
        /// <summary>
        /// yyyy-mm-dd
        /// </summary>
        [PELBETORAttribute(IsEmpty = false)]
        public string han_dung { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string don_vi_tinh { get; set; }
        /// <summary>
        /// NULL if null
        /// </summary>
        [PELBETORAttribute(IsEmpty = false)]
        public string ham_luong { get; set; }
        /// <summary>
        /// NULL if null
        /// </summary>
        [PELBETORAttribute(IsEmpty = false)]
        public string duong_dung { get; set; }
        /// <summary>
        /// NULL if null
        /// </summary>
        [PELBETORAttribute(IsEmpty = false)]
        public string lieu_dung { get; set; }
        [PELBETORAttribute(IsEmpty = false)]
        public string so_dang_ky { get; set; }
        /// <summary>
        /// so_luong, don_gia and thanh_tien are whole numbers. Nothing in this class links
        /// thanh_tien to the other two, so it holds whatever the caller sets.
        /// </summary>
        public long so_luong { get; set; }
        public long don_gia { get; set; }
        public long thanh_tien { get; set; }
        /// <summary>
        /// Reads 0 until set, because it is a plain int with no initializer.
        /// </summary>
        public int ty_le_quy_doi { get; set; }
    }
}
