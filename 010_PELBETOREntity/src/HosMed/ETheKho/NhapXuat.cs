using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosMed.ETheKho
{
    /// <summary>
    /// One receipt or issue line on a stock card, with the running balance before and after it.
    /// </summary>
    public class NhapXuat
    {
        /// <summary>
        /// Holds no state of its own; the grid fields are filled by the caller.
        /// </summary>
        public NhapXuat() {
        }

        /// <summary>
        /// OID Phiếu xuất nhập(pshdxn)
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long oid { get; set; }


        /// <summary>
        /// Ngày hóa đơn (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày", Description = "Ngày hóa đơn (pshdxn)")]
        public DateTime ngayhd { get; set; }

        /// <summary>
        /// Mã số khách hàng (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã số KH", Description = "Mã số khách hàng (pshdxn)")]
        public string makh { get; set; }

        /// <summary>
        /// Nội dung xuất nhập
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Nội dung", Description = "Nội dung xuất nhập")]
        public string noidung { get; set; }

        /// <summary>
        /// SỐ HÓA ĐƠN
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số HĐ", Description = "Số hóa đơn")]
        public string sohd { get; set; }

        /// <summary>
        /// SỐ HÓA ĐƠN NHẬP
        /// </summary>
        [Display(AutoGenerateField = false,  Name = "Số HĐ nhập", Description = "Số hóa đơn nhập kho")]
        public string sohdnhap { get { return this.slnhap > 0 ? this.sohd : ""; } }

        /// <summary>
        /// SỐ HÓA ĐƠN XUẤT
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Số HĐ xuất", Description = "Số hóa đơn xuất kho")]
        public string sohdxuat { get { return this.slxuat > 0 ? this.sohd : ""; } }
        

        /// <summary>
        /// Số lượng nhập
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Nhập", Description = "Số lượng nhập")]
        public decimal slnhap { get; set; }

        /// <summary>
        /// Số lượng xuất
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Xuất", Description = "Số lượng xuất")]
        public decimal slxuat { get; set; }

        /// <summary>
        /// Giá vat trong pshdxn
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Đơn giá", Description = "Giá vat trong pshdxn")]
        public decimal giavat { get; set; }

        /// <summary>
        /// Loaixn trong pshdxn
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loại", Description = "Loaixn trong pshdxn")]
        public string loaixn { get; set; }

        /// <summary>
        /// Số lô (solo) trong pshdxn
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Số lô", Description = "Số lô (solo) trong pshdxn")]
        public string solo { get; set; }

        /// <summary>
        /// Hạn dùng (handung) trong pshdxn
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Hạn dùng", Description = "Hạn dùng (handung) trong pshdxn")]
        public string handung { get; set; }


        /// <summary>
        /// Tồn đầu (tính toán)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tồn đầu", Description = "Tồn đầu (tính toán)")]
        public decimal tondau { get; set; }

        /// <summary>
        /// Tồn cuối (tính toán)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tồn cuối", Description = "Tồn cuối (tính toán)")]
        public decimal toncuoi { get; set; }



        /// <summary>
        /// Số lô, Hạn dùng
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Số lô, Hạn dùng", Description = "Số lô, Hạn dùng")]
        public string solo_handung { get { return ClsExtensionMethods.toJoin(";", new string[] { solo, handung }); } }
    }
}
