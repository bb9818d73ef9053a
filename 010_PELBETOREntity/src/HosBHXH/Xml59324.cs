using System;
namespace PELBETOR.Entity.HosBHXH
{
	public class Xml59324
	{
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public Int64 Id { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public String MaLk { get; set; }
		[System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
		public int? Stt { get; set; }
		/// <summary>
		/// Free-text fields with no length or content checks in this type.
		/// </summary>
		public String DienBien { get; set; }
		public String HoiChan { get; set; }
		public String PhauThuat { get; set; }
		public String NgayYl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? HosoId { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64? KygiamdinhId { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public int? CosokcbId { get; set; }
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public int? TinhthanhId { get; set; }
        /// <summary>
        /// Trangthai is a string here, while the sibling row types use short or short?, so code
        /// that copies it between types must convert.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public string Trangthai { get; set; }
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
        /// Both start cleared at construction: false and 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public bool isXuatToanTP { get; set; } = false;
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public Int64 xuattoan { get; set; } = 0;
    }
}
