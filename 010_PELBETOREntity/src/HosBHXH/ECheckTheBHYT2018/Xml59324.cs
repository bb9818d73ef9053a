/*
 * Holds one record as settable string properties with no logic, validation or shared state, so
 * every value starts as null. Only DienBien, HoiChan, PhauThuat and NgayYl lack
 * Display(AutoGenerateField = false). They are therefore the four fields a DataAnnotations-aware
 * UI generates automatically, and the others stay hidden there.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class Xml59324
    {
        [Display(AutoGenerateField = false)]
        public string Id { get; set; }
        [Display(AutoGenerateField = false)]
        public string MaLk { get; set; }
        [Display(AutoGenerateField = false)]
        public string Stt { get; set; }
        public string DienBien { get; set; }
        public string HoiChan { get; set; }
        public string PhauThuat { get; set; }
        public string NgayYl { get; set; }
        [Display(AutoGenerateField = false)]
        public string HosoId { get; set; }
        [Display(AutoGenerateField = false)]
        public string KygiamdinhId { get; set; }
        /// <summary>
        /// This is typed as string, as in Xml49324, unlike the int CosokcbId and short Trangthai of
        /// Xml39324.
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
        [Display(AutoGenerateField = false)]
        public string Xml19324Id { get; set; }
        [Display(AutoGenerateField = false)]
        public string isXuatToanTP { get; set; }
        [Display(AutoGenerateField = false)]
        public string xuattoan { get; set; }
    }
}
