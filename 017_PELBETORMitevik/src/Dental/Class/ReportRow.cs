/*
 * Holds one GetBaocao row. Inherited properties take the dmkhachhang columns, and each added
 * property receives the query column with the same name. The Display attributes supply captions
 * for generated report grids.
 */
using PELBETOR.Common;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Mitevik.Dental.Class
{
    public class ReportRow : dmkhachhang
    {
        [Display(AutoGenerateField = true, Name = "G.Tính", Description = "Giới tính")]
        public string gioitinh_dg { get; set; }

        [Display(AutoGenerateField = true, Name = "Tên xã", Description = "Tên xã")]
        public string tenxa { get; set; }

        [Display(AutoGenerateField = true, Name = "Tên huyện", Description = "Tên huyện")]
        public string tenhuyen { get; set; }

        [Display(AutoGenerateField = true, Name = "Tên tỉnh", Description = "Tên tỉnh")]
        public string tentinh { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã CLS")]
        public string macls { get; set; }

        [Display(AutoGenerateField = true, Name = "Tên CLS", Description = "Tên CLS")]
        public string tencls { get; set; }

        [Display(AutoGenerateField = true, Name = "Âm tính", Description = "Âm tính")]
        public string ketqua_amtinh { get; set; }

        [Display(AutoGenerateField = true, Name = "Dương tính", Description = "Dương tính")]
        public string ketqua_duongtinh { get; set; }

        /// <summary>
        /// No column in the query is aliased ketqua_chiso, so it is filled only if ps.* or kh.*
        /// carries a column of that name.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chỉ số", Description = "Chỉ số")]
        public decimal? ketqua_chiso { get; set; }
    }
}
