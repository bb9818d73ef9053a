/*
 * Supports checking charges against the TT04 threshold. dsbenhnhan lists patients with their
 * coverage percentage and base wage and derives the threshold, while pshdxn holds one billed item
 * and derives the insurance and patient shares. The derived properties are recomputed on every
 * read from the stored fields and have empty setters, so a grid or serializer can write to them
 * without effect. pshdxn also carries earlier price values and two flags that callers set
 * themselves.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.ETT04
{
    public class dsbenhnhan
    {
        [Display(AutoGenerateField = true, Name = "Mã BN")]
        public string mabn { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã BA")]
        public string maba { get; set; }
        [Display(AutoGenerateField = true, Name = "Họ lót", Description = "Họ lót (holot trong dmbenhnhan)")]
        public string holot { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên", Description = "Tên (ten trong dmbenhnhan)")]
        public string ten { get; set; }
        [Display(AutoGenerateField = false, Name = "G.Tính", Description = "Giới tính (gioitinh trong dmbenhnhan)")]
        public decimal gioitinh { get; set; }
        /// <summary>
        /// Shows "Nam" only for code 1; 0 or any other code shows "Nữ", and the empty setter
        /// discards writes.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "G.Tính", Description = "Giới tính (gioitinh trong dmbenhnhan)")]
        public string gd_gioitinh { get { return gioitinh == 1 ? "Nam" : "Nữ"; } set { } }
        [Display(AutoGenerateField = true, Name = "Ngày sinh", Description = "Ngày sinh (ngaysinh trong dmbenhnhan)")]
        public DateTime ngaysinh { get; set; }
        [Display(AutoGenerateField = true, Name = "Vào viện", Description = "Ngày vào (ngayvv trong bnnoitru)")]
        public DateTime ngayvv { get; set; }
        [Display(AutoGenerateField = true, Name = "Ra viện", Description = "Ngày ra (ngayrv trong bnnoitru)")]
        public DateTime ngayrv { get; set; }
        [Display(AutoGenerateField = true, Name = "Mức hưởng", Description = "100-ptthu (ptthu trong bnnoitru)")]
        public decimal muchuong { get; set; }
        [Display(AutoGenerateField = true, Name = "Lương tối thiểu", Description = " (luongtt trong bnnoitru)")]
        public decimal luongtt { get; set; }
        /// <summary>
        /// Computes 45 × muchuong% × luongtt. With muchuong 80 and luongtt 1,000,000 this gives 45
        /// × 80 × 0.01 × 1,000,000 = 36,000,000, and the result is 0 while either input is 0.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngưỡng thanh toán TT04")]
        public decimal thanhtoanvtyt_tt04 { get { return 45.toDecimal() * muchuong * 0.01.toDecimal() * luongtt; } set { } }
    }
    public class pshdxn
    {
        /// <summary>
        /// No code in this class sets either flag, so isChanged stays false when properties change
        /// unless a caller sets it.
        /// </summary>
        public bool chuyenThanhKoBHYT { get; set; } = false;
        public bool isChanged { get; set; } = false;

        [Display(AutoGenerateField = true, Name = "Oid")]
        public Int64 Oid { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã BN")]
        public string mabn { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã BA")]
        public string makh { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã HH")]
        public string mahh { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên HH")]
        public string tenhh { get; set; }
        [Display(AutoGenerateField = true, Name = "ĐVT")]
        public string dvt { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã BYT")]
        public string mahh_byt { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã Cls")]
        public string macls { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên Cls")]
        public string tencls { get; set; }

        [Display(AutoGenerateField = true, Name = "Số lượng")]
        public decimal soluong { get; set; }
        [Display(AutoGenerateField = true, Name = "Giá Xuất")]
        public decimal giaban { get; set; }
        [Display(AutoGenerateField = true, Name = "Thành tiền")]
        public decimal thanhtien { get; set; }
        [Display(AutoGenerateField = true, Name = "Giá BHYT")]
        public decimal giabhyt { get; set; }
        [Display(AutoGenerateField = true, Name = "Thành tiền BHYT")]
        public decimal thanhtienbhyt { get; set; }

        [Display(AutoGenerateField = true, Name = "Mức hưởng", Description = "100-ptthu (ptthu trong bnnoitru)")]
        public decimal muchuong { get; set; }
        [Display(AutoGenerateField = true, Name = "Lương tối thiểu", Description = " (luongtt trong bnnoitru)")]
        public decimal luongtt { get; set; }

        /// <summary>
        /// Uses giaban when giabhyt is 0, otherwise giabhyt. With giaban 50,000, giabhyt 0, soluong
        /// 2 and muchuong 80 it gives 80 × 50,000 × 2 × 0.01 = 80,000.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "T_BHTT")]
        public decimal T_BHTT { get { if (giabhyt == 0) return (muchuong * giaban * soluong * 0.01.toDecimal()); else return (muchuong * giabhyt * soluong * 0.01.toDecimal()); } set { } }
        /// <summary>
        /// Uses the stored thanhtien, not giaban × soluong. With thanhtien 100,000 and the T_BHTT
        /// above, it is 20,000, and it goes negative when thanhtien is below T_BHTT.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "T_BNCCT")]
        public decimal T_BNCCT { get { return thanhtien - T_BHTT; } set { } }

        /// <summary>
        /// Earlier values kept alongside giabhyt, thanhtienbhyt and bhyt_old, hidden from grids. No
        /// code in this class copies current values into them, so they hold only what is assigned
        /// from outside.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Giá BHYT cũ")]
        public decimal giabhyt_old { get; set; }
        [Display(AutoGenerateField = false, Name = "Thành tiền BHYT cũ")]
        public decimal thanhtienbhyt_old { get; set; }
        [Display(AutoGenerateField = false, Name = "BHYT cũ")]
        public decimal bhyt_old { get; set; }
        [Display(AutoGenerateField = true, Name = "Loại XN")]
        public string loaixn { get; set; }
        [Display(AutoGenerateField = true, Name = "Số HĐ")]
        public string sohd { get; set; }
        [Display(AutoGenerateField = true, Name = "Oid Chứng từ")]
        public Int64 chungtu_oid { get; set; }
    }
}
