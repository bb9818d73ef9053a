/*
 * Holds one doctor's turn counts: a total plus one count for each role named in the captions
 * (chair, proposer, secretary). Each count sits beside a list of current.hoichan records.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.EHoiChan
{
    public class dsbacsi
    {
        [Display(AutoGenerateField = true, Name = "Mã NV")]
        public string manv { get; set; }
        [Display(AutoGenerateField = true, Name = "Họ tên")]
        public string hoten { get; set; }
        [Display(AutoGenerateField = true, Name = "Tổng lượt")]
        public decimal luot { get; set; }
        [Display(AutoGenerateField = true, Name = "Lượt chủ tọa")]
        public decimal luot_chutoa { get; set; }
        [Display(AutoGenerateField = true, Name = "Lượt đề xuất")]
        public decimal luot_dexuat { get; set; }
        [Display(AutoGenerateField = true, Name = "Lượt thư ký")]
        public decimal luot_thuky { get; set; }



        /// <summary>
        /// Nothing ties a count to the length of its list, so whoever fills the object must set
        /// both, and each list stays null until assigned.
        /// </summary>
        public List<current.hoichan> lstTongLuot { get; set; }
        public List<current.hoichan> lstLuotChuToa { get; set; }
        public List<current.hoichan> lstLuotDeXuat { get; set; }
        public List<current.hoichan> lstLuotThuKy { get; set; }
    }
}
