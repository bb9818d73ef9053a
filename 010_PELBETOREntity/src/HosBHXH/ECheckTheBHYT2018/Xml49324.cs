/*
 * Stores one record as independent, settable string properties with no logic or validation, so
 * every value starts as null. Only the eight unmarked properties, MaDichVu through NgayKq, get
 * fields generated by a DataAnnotations-aware UI. The rest carry Display(AutoGenerateField =
 * false) and stay hidden there.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class Xml49324
    {
        [Display(AutoGenerateField = false)]
        public string Id { get; set; }
        [Display(AutoGenerateField = false)]
        public string MaLk { get; set; }
        [Display(AutoGenerateField = false)]
        public string Stt { get; set; }
        public string MaDichVu { get; set; }
        public string MaChiSo { get; set; }
        public string TenChiSo { get; set; }
        public string GiaTri { get; set; }
        public string MaMay { get; set; }
        public string MoTa { get; set; }
        public string KetLuan { get; set; }
        public string NgayKq { get; set; }
        [Display(AutoGenerateField = false)]
        public string HosoId { get; set; }
        [Display(AutoGenerateField = false)]
        public string KygiamdinhId { get; set; }
        /// <summary>
        /// CosokcbId and Trangthai are strings here, whereas the same-named properties in Xml39324
        /// are int and short, so copying between the two types needs conversion.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string CosokcbId { get; set; }
        [Display(AutoGenerateField = false)]
        public string TinhthanhId { get; set; }
        [Display(AutoGenerateField = false)]
        public string Trangthai { get; set; }
        [Display(AutoGenerateField = false)]
        public string Mieuta { get; set; }
        [Display(AutoGenerateField = false)]
        public string Status { get; set; }
        /// <summary>
        /// The property here is named Xml19324Id, while Xml39324 has one named Xml19324 instead, so
        /// mapping code must handle each name.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string Xml19324Id { get; set; }
        [Display(AutoGenerateField = false)]
        public string isXuatToanTP { get; set; }
        [Display(AutoGenerateField = false)]
        public string xuattoan { get; set; }
    }
}
