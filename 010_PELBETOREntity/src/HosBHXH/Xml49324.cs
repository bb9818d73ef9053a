using System;
namespace PELBETOR.Entity.HosBHXH
{
	public class Xml49324
	{
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public Int64 Id { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaLk { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int? Stt { get; set; }
		public String MaDichVu { get; set; }
		public String MaChiSo { get; set; }
		public String TenChiSo { get; set; }
		/// <summary>
		/// GiaTri is a string, so numeric values are not parsed or range-checked here.
		/// </summary>
		public String GiaTri { get; set; }
		public String MaMay { get; set; }
		public String MoTa { get; set; }
		public String KetLuan { get; set; }



		public String NgayKq { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? HosoId { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? KygiamdinhId { get; set; }
        /// <summary>
        /// Unlike Xml29324 and Xml39324, CosokcbId and Trangthai are nullable here, so they read
        /// null rather than 0 when unset.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public int? CosokcbId { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public int? TinhthanhId { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public short? Trangthai { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public String Mieuta { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public short? Status { get; set; }
        /// <summary>
        /// Nullable Int64 link; null means no linked record has been set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? Xml19324Id { get; set; }

        /// <summary>
        /// Both fields start cleared: false and 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public bool isXuatToanTP { get; set; } = false;
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64 xuattoan { get; set; } = 0;
    }
}
