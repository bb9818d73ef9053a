/*
 * Defines one row of line-item data with text codes, quantities and amounts, plus link ids and
 * status fields. Most properties carry Display(AutoGenerateField = false), so UI frameworks that
 * honour that attribute skip them when building columns automatically. Only TenThuoc, DonViTinh,
 * HamLuong, LieuDung, SoLuong, DonGia, TyLe, ThanhTien, MaKhoa, MaBacSi, MaBenh and NgayYl lack it
 * and show up. The type does no arithmetic, so ThanhTien is stored as given and is not derived
 * from SoLuong, DonGia or TyLe here.
 */
using System;
namespace PELBETOR.Entity.HosBHXH
{
	public class Xml29324
	{
		/// <summary>
		/// AutoGenerateField = false hides a property only from tools that auto-generate fields; it
		/// still serializes and binds normally.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public Int64 Id { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaLk { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int? Stt { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaThuoc { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaNhom { get; set; }
		public String TenThuoc { get; set; }
		public String DonViTinh { get; set; }
		public String HamLuong { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String DuongDung { get; set; }
		public String LieuDung { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String SoDangKy { get; set; }
		/// <summary>
		/// SoLuong and TyLe are double? while DonGia and ThanhTien are Int64?, so amounts are whole
		/// numbers and quantities may be fractional; null means not supplied.
		/// </summary>
		public double? SoLuong { get; set; }
		public Int64? DonGia { get; set; }
		public double? TyLe { get; set; }
		public Int64? ThanhTien { get; set; }
		public String MaKhoa { get; set; }
		public string MaBacSi { get; set; }
		public String MaBenh { get; set; }
		/// <summary>
		/// NgayYl stays a string, so ordering or comparing it depends on the text format the source
		/// uses.
		/// </summary>
		public String NgayYl { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public short? MaPttt { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int CosokcbId { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int? TinhthanhId { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public short Trangthai { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? HosoId { get; set; }

        /// <summary>
        /// Nullable Int64 links; null means no linked record has been set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? Xml19324Id { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? KygiamdinhId { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public String Mieuta { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public short? Status { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public int? ThuocId { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public bool isXuatToanTP { get; set; } = false;
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64 xuattoan { get; set; } = 0;
    }
}
