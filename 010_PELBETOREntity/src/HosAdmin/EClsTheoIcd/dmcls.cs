/*
 * Holds rows for two lookup lists, one for clinical tests and services and one for ICD diagnosis
 * codes. Both are plain property bags, and their DataAnnotations Display attributes give each
 * column its caption and tooltip when a grid builds its columns automatically.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.EClsTheoIcd
{
    /// <summary>
    /// One test or service row. The code, name, unit, store code and type code each name their
    /// dmcls column, while tenkho and tenloai name no source column.
    /// </summary>
    public class dmcls
    {
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng, dịch vụ (macls trong dmcls)")]
        public string macls { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên CLS", Description = "Tên cận lâm sàng, dịch vụ (tencls trong dmcls)")]
        public string tencls { get; set; }
        [Display(AutoGenerateField = true, Name = "ĐVT", Description = "Đơn vị tính (dvt trong dmcls)")]
        public string dvt { get; set; }
        [Display(AutoGenerateField = true, Name = "Kho ", Description = "Kho CLS,DV (kho trong dmcls)")]
        public string kho { get; set; }
        [Display(AutoGenerateField = true, Name = "Loại ", Description = "Loại CLS,DV (maloai trong dmcls)")]
        public string maloai { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên kho ", Description = "Tên kho cận lâm sàng, dịch vụ")]
        public string tenkho { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên loại ", Description = "Tên loại cận lâm sàng, dịch vụ")]
        public string tenloai { get; set; }
    }
    public class dmicd
    {
        [Display(AutoGenerateField = true, Name = "Mã ICD", Description = "Mã ICD (maicd trong dmicd)")]
        public string maicd { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên ICD", Description = "Tên ICD (tenviet trong dmicd)")]
        public string tenviet { get; set; }
    }
}
