using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosMed.ETongHopToaNoiTru
{
    /// <summary>
    /// One line of an inpatient prescription summary; a header row can carry its voucher lines in
    /// lstChungTu.
    /// </summary>
    public class pshdxn
    {
        public pshdxn() { }

        /// <summary>
        /// Số tổng hợp (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số tổng hợp", Description = "Số tổng hợp (pshdxn)")]
        public string soctnb { get; set; }

        /// <summary>
        /// Ngày tổng hợp (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày tổng hợp", Description = "Ngày tổng hợp (pshdxn)")]
        public DateTime ngayth { get; set; }

        /// <summary>
        /// Mã đơn vị (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã ĐV", Description = "Mã đơn vị (pshdxn)")]
        public string madv { get; set; }

        /// <summary>
        /// Tên đơn vị (dmdonvi)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên ĐV", Description = "Tên đơn vị (dmdonvi)")]
        public string tendv { get; set; }

        /// <summary>
        /// Số hóa đơn (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số HĐ", Description = "Số hóa đơn (pshdxn)")]
        public string sohd { get; set; }

        /// <summary>
        /// Ngày hóa đơn (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày HĐ", Description = "Ngày hóa đơn (pshdxn)")]
        public DateTime ngayhd { get; set; }

        /// <summary>
        /// Loại xn (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loại xn", Description = "Loại xn (pshdxn)")]
        public string loaixn { get; set; }

        /// <summary>
        /// Mã bệnh nhân (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân (pshdxn)")]
        public string mabn { get; set; }

        /// <summary>
        /// Mã khách hàng (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã KH", Description = "Mã khách hàng (pshdxn)")]
        public string makh { get; set; }

        /// <summary>
        /// Mã hàng hóa (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã hàng hóa", Description = "Mã hàng hóa (pshdxn)")]
        public string mahh { get; set; }

        /// <summary>
        /// Tên hàng hóa (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên hàng hóa", Description = "Tên hàng hóa (dmthuoc)")]
        public string tenhh { get; set; }

        /// <summary>
        /// Đơn vị tính (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ĐVT", Description = "Đơn vị tính (dmthuoc)")]
        public string dvt { get; set; }

        /// <summary>
        /// Số lô (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số lô", Description = "Số lô (pshdxn)")]
        public string solo { get; set; }

        /// <summary>
        /// Hạn dùng (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Hạn dùng", Description = "Hạn dùng (pshdxn)")]
        public string handung { get; set; }

        /// <summary>
        /// Số lượng (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Số lượng", Description = "Số lượng (pshdxn)")]
        public decimal soluong { get; set; }

        /// <summary>
        /// Giá Vat (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Giá Vat", Description = "Giá Vat (pshdxn)")]
        public decimal giavat { get; set; }

        /// <summary>
        /// Giá bán (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Giá bán", Description = "Giá bán (pshdxn)")]
        public decimal giaban { get; set; }

        /// <summary>
        /// Thành tiền (pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Thành tiền", Description = "Thành tiền (pshdxn)")]
        public decimal thanhtien { get; set; }

        /// <summary>
        /// lientuc and trungso have no description, so a grid shows only their names.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Liên tục", Description = "")]
        public bool lientuc { get; set; }

        [Display(AutoGenerateField = true, Name = "Trùng số", Description = "")]
        public decimal trungso { get; set; }

        /// <summary>
        /// Child voucher lines of the same type; it is left null unless the caller fills it.
        /// </summary>
        public List<pshdxn> lstChungTu { get; set; }

        /// <summary>
        /// Tổng thành tiền (SUM(thanhtien) trong pshdxn)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tổng thành tiền", Description = "Tổng thành tiền (SUM(thanhtien) trong pshdxn)")]
        public decimal tongtien
        {
            // Returns 0 when lstChungTu is null or empty instead of throwing, so rows without
            // children show a total of zero.
            get {
                if (this.lstChungTu.IsNotNull() && this.lstChungTu.Count > 0)
                    return this.lstChungTu.Sum(x => x.thanhtien);
                return 0;
            }
        }


    }
}
