/*
 * Holds one record as plain settable properties with no logic, validation or shared state, so
 * members can be set in any order. Properties marked Display(AutoGenerateField = false) are left
 * out when a DataAnnotations-aware UI generates fields automatically. Only the unmarked ones,
 * TenDichVu through NgayKq, appear there by default.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class Xml39324
    {
        [Display(AutoGenerateField = false)]
        public string Id { get; set; }
        [Display(AutoGenerateField = false)]
        public string MaLk { get; set; }
        [Display(AutoGenerateField = false)]
        public string Stt { get; set; }
        [Display(AutoGenerateField = false)]
        public string MaDichVu { get; set; }
        [Display(AutoGenerateField = false)]
        public string MaVatTu { get; set; }
        [Display(AutoGenerateField = false)]
        public string MaNhom { get; set; }
        public string TenDichVu { get; set; }
        public string DonViTinh { get; set; }
        /// <summary>
        /// This is a string like its neighbours, so the type enforces no number format or range,
        /// and any arithmetic needs parsing first.
        /// </summary>
        public string SoLuong { get; set; }
        public string DonGia { get; set; }
        public string TyleTt { get; set; }
        public string ThanhTien { get; set; }
        public string MaKhoa { get; set; }
        public string MaBacSi { get; set; }
        public string MaBenh { get; set; }
        public string NgayYl { get; set; }
        public string NgayKq { get; set; }
        [Display(AutoGenerateField = false)]
        public string MaPttt { get; set; }
        /// <summary>
        /// Unlike the string properties, this is an int and Trangthai is a short, so both default
        /// to 0 rather than null.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int CosokcbId { get; set; }
        [Display(AutoGenerateField = false)]
        public string TinhthanhId { get; set; }
        [Display(AutoGenerateField = false)]
        public short Trangthai { get; set; }
        [Display(AutoGenerateField = false)]
        public string Mieuta { get; set; }
        [Display(AutoGenerateField = false)]
        public string Status { get; set; }
        [Display(AutoGenerateField = false)]
        public string HosoId { get; set; }
        [Display(AutoGenerateField = false)]
        public string Xml19324 { get; set; }
        [Display(AutoGenerateField = false)]
        public string KygiamdinhId { get; set; }
        [Display(AutoGenerateField = false)]
        public string isXuatToanTP { get; set; }
        [Display(AutoGenerateField = false)]
        public string xuattoan { get; set; }
    }
}
