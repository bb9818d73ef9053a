/*
 * Carries one flat row in which every property is tagged with a DisplayAttribute set to
 * AutoGenerateField = true. A grid or form that reads DataAnnotations therefore generates a column
 * for each property, with its caption from Name and its description from Description. Nothing is
 * computed or checked: values are set from outside, decimals read 0 and ngayhd reads
 * DateTime.MinValue when unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;
using System.ComponentModel;

namespace PELBETOR.Entity.HosMed.ECheckKho
{
    /// <summary>
    /// Category("current") tags the whole class for any tool that groups items by
    /// CategoryAttribute.
    /// </summary>
    [Category("current")]
    public class pshdxn
    {
        public pshdxn() { }

        /// <summary>
        /// Changing a Name here changes only the caption shown; the property name stays the key
        /// that reflection-based binding uses.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số HĐ", Description = "Số hóa đơn (sohd trong pshdxn)")]
        public string sohd { get; set; }

        [Display(AutoGenerateField = true, Name = "Ngày HĐ", Description = "Ngày hóa đơn (ngayhd trong pshdxn)")]
        public DateTime ngayhd { get; set; }

        [Display(AutoGenerateField = true, Name = "Loại", Description = "Loại xuất nhập (loaixn trong pshdxn)")]
        public string loaixn { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân (mabn trong pshdxn)")]
        public string mabn { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã KH", Description = "Mã khách hàng (makh trong pshdxn)")]
        public string makh { get; set; }

        [Display(AutoGenerateField = true, Name = "Kho CP", Description = "Kho cấp phát (khole trong pshdxn)")]
        public string khole { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã ĐV", Description = "Mã đơn vị (madv trong pshdxn)")]
        public string madv { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã phòng", Description = "Mã phòng (maphong trong pshdxn)")]
        public string maphong { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã HH", Description = "Mã hàng hóa (mahh trong pshdxn)")]
        public string mahh { get; set; }

        /// <summary>
        /// giavat, giaban, soluong and thanhtien are separate stored decimals, and thanhtien is not
        /// recomputed from soluong and a price here.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Giá VAT", Description = "Giá VAT (giavat trong pshdxn)")]
        public decimal giavat { get; set; }

        [Display(AutoGenerateField = true, Name = "Giá bán", Description = "Giá bán (giaban trong pshdxn)")]
        public decimal giaban { get; set; }

        /// <summary>
        /// handung is a string, not a DateTime, so sorting or comparing it follows text order.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Hạn dùng", Description = "Hạn dùng (handung trong pshdxn)")]
        public string handung { get; set; }

        [Display(AutoGenerateField = true, Name = "Số lượng", Description = "Số lượng (soluong trong pshdxn)")]
        public decimal soluong { get; set; }

        [Display(AutoGenerateField = true, Name = "Thành tiền", Description = "Thành tiền (thanhtien trong pshdxn)")]
        public decimal thanhtien { get; set; }

        [Display(AutoGenerateField = true, Name = "Tháng KT", Description = "Tháng kế toán (thangkt trong pshdxn)")]
        public string thangkt { get; set; }

        [Display(AutoGenerateField = true, Name = "Năm KT", Description = "Năm kế toán (thangkt trong pshdxn)")]
        public string namkt { get; set; }

        [Display(AutoGenerateField = true, Name = "Tủ trực", Description = "Mã tủ trực (tutruc trong pshdxn)")]
        public string tutruc { get; set; }

        /// <summary>
        /// toatutruc, dain and nhanct are decimals, so a check on them compares numbers, with 0 as
        /// the unset value.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Toa tủ trực", Description = "Toa tủ trực (toatutruc trong pshdxn)")]
        public decimal toatutruc { get; set; }

        [Display(AutoGenerateField = true, Name = "Đã in", Description = "Đã in (dain trong pshdxn)")]
        public decimal dain { get; set; }

        [Display(AutoGenerateField = true, Name = "Nhận CT", Description = "Nhận CT (nhanct trong pshdxn)")]
        public decimal nhanct { get; set; }
    }
}
