using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosMed.ETheKho
{
    /// <summary>
    /// One item on a stock card, with catalogue details and the opening, in, out and closing
    /// balances of the period.
    /// </summary>
    public class DMHangHoa
    {
       
        public DMHangHoa() { }
        //Thông kho:
        /// <summary>
        /// Mã số hàng hóa (pstonkho)
        /// </summary>
        [Display(AutoGenerateField = true,Name ="Mã HH",Description ="Mã số hàng hóa (pstonkho)")]
        public string mahh { get; set; }

        /// <summary>
        /// Tên số hàng hóa (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên hàng hóa", Description = "Tên số hàng hóa (dmthuoc)")]
        public string tenhh { get; set; }

        /// <summary>
        /// Đơn vị tính (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ĐVT", Description = "Đơn vị tính (dmthuoc)")]
        public string dvt { get; set; }

        /// <summary>
        /// Mã nhà phân phối(dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã nhà PP", Description = "Mã nhà phân phối(dmthuoc)")]
        public string manpp { get; set; }

        /// <summary>
        /// Nước sản xuất (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Nước sản xuất", Description = "Nước sản xuất (dmthuoc)")]
        public string nuocsx { get; set; }

        /// <summary>
        /// Nhà sản xuất (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Nhà sản xuất", Description = "Nhà sản xuất (dmthuoc)")]
        public string nhasx { get; set; }


        /// <summary>
        /// Tồn đầu (pstonkho)
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Tồn đầu", Description = "Tồn đầu (pstonkho)")]
        public decimal tk_tondau { get; set; }


        /// <summary>
        /// Nhập (pstonkho)
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Nhập", Description = "Nhập (pstonkho)")]
        public decimal tk_nhap { get; set; }


        /// <summary>
        /// Xuất (pstonkho)
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Xuất", Description = "Xuất (pstonkho)")]
        public decimal tk_xuat { get; set; }


        /// <summary>
        /// Tồn cuối (pstonkho)
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Tồn cuối", Description = "Tồn cuối (pstonkho)")]
        public decimal tk_toncuoi { get; set; }


        /// <summary>
        /// Kho (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Kho", Description = "Kho (dmthuoc)")]
        public string thuoc_kho { get; set; }

        /// <summary>
        /// Mã nhóm (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã nhóm", Description = "Mã nhóm (dmthuoc)")]
        public string thuoc_manhom { get; set; }

        /// <summary>
        /// Hàm lượng (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Hàm lượng", Description = "Hàm lượng (dmthuoc)")]
        public string thuoc_hamluong { get; set; }

        /// <summary>
        /// QC đóng gói (dmthuoc)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "QC đóng gói", Description = "QC đóng gói (dmthuoc)")]
        public string thuoc_quicachdg { get; set; }

        /// <summary>
        /// Looại quản lý (Nghiện hưướng thần)(HT: Hướng thần N: Nghiện TC: Thuốc thành phẩm có chứa chất gây nghiện, hướng thần, tiền chất )
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã loại", Description = "Looại quản lý (Nghiện hưướng thần)(HT: Hướng thần N: Nghiện TC: Thuốc thành phẩm có chứa chất gây nghiện, hướng thần, tiền chất )")]
        public string thuoc_maloai { get; set; }
    }
}
