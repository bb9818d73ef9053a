using System;
namespace PELBETOR.Entity.HosBHXH
{
	public class Xml39324
	{
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public Int64 Id { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaLk { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int? Stt { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaDichVu { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaVatTu { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaNhom { get; set; }
		public String TenDichVu { get; set; }
		public String DonViTinh { get; set; }
		/// <summary>
		/// Quantity and rate are double? while DonGia and ThanhTien are Int64?; null means not
		/// supplied, not zero.
		/// </summary>
		public double? SoLuong { get; set; }
		public Int64? DonGia { get; set; }
		public double? TyleTt { get; set; }
		public Int64? ThanhTien { get; set; }
		public String MaKhoa { get; set; }
		public string MaBacSi { get; set; }
		public String MaBenh { get; set; }
		public String NgayYl { get; set; }
		/// <summary>
		/// NgayYl and NgayKq are plain strings, so nothing here checks that one comes before the
		/// other.
		/// </summary>
		public String NgayKq { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public short? MaPttt { get; set; }
		/// <summary>
		/// CosokcbId and Trangthai are non-nullable and read 0 when unset.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int CosokcbId { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int? TinhthanhId { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public short Trangthai { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public String Mieuta { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public short? Status { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? HosoId { get; set; }

        /// <summary>
        /// The sibling row types name this link Xml19324Id, but here it is Xml19324; mapping by
        /// property name must use this spelling.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? Xml19324 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? KygiamdinhId { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public bool isXuatToanTP { get; set; } = false;
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64 xuattoan { get; set; } = 0;
    }
}
