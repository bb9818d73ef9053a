using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.EDMCLS
{
    public class xetnghiem
    {
        [Display(AutoGenerateField = true, Name = "Mã số cha")]
        public string macha { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã số")]
        public string macls { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên CLS")]
        public string tencls { get; set; }
        [Display(AutoGenerateField = true, Name = "ĐVT")]
        public string dvt { get; set; }
        [Display(AutoGenerateField = true, Name = "Loại Xét nghiệm")]
        public string maloai { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên loại Xét nghiệm")]
        public string tenloai { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã chỉ số")]
        public string ma_chi_so { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên chỉ số")]
        public string ten_chi_so { get; set; }
        [Display(AutoGenerateField = true, Name = "STT Xét nghiệm")]
        public decimal sttxn { get; set; }
        [Display(AutoGenerateField = true, Name = "Đơn vị đo")]
        public string DON_VI_DO { get; set; } = "";

        /// <summary>
        /// It has no Display attribute and no initialiser, so it stays null until filled; check for
        /// null before iterating.
        /// </summary>
        public List<xetnghiemcon> lstXetNghiemCon { get; set; }
    }

    public class xquang
    {
        [Display(AutoGenerateField = true, Name = "Mã số")]
        public string macls { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên CLS")]
        public string tencls { get; set; }
        [Display(AutoGenerateField = true, Name = "ĐVT")]
        public string dvt { get; set; }
        [Display(AutoGenerateField = true, Name = "Số lượng phim thực hiện")]
        public decimal slphimxq { get; set; }
    }
}
