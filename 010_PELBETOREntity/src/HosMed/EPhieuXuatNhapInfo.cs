/*
 * Defines plain data holders for stock issue and receipt documents. BKThuocDaTongHop holds one row
 * of a consolidated drug list, with display metadata for generated columns. EPhieuXuatNhapInfo
 * bundles staff, system parameters, document header and print template for one document.
 * checkTonKho holds the batch keys and quantities of a stock check. The only behaviour is in
 * Esystem's constructor, which reads parameters through ClsThamSo.GetThamSo and
 * License.LicSupport, so creating an EPhieuXuatNhapInfo performs those lookups; every other member
 * is a settable property with no validation.
 */
using LibraryApp;
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.HosMed
{
    /// <summary>
    /// One row of a consolidated drug list. Each Display attribute sets AutoGenerateField = true,
    /// so auto-generating grids or forms create a column headed by Name, with Description as its
    /// descriptive text.
    /// </summary>
    public class BKThuocDaTongHop
    {
        public BKThuocDaTongHop() { }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Mã HH"
                                , Description = "Mã số hàng hóa"
                                )]
        public string mahh { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Tên hàng hóa"
                                , Description = "Tên số hàng hóa"
                                )]
        public string tenhh { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "ĐVT"
                                , Description = "Đơn vị tính"
                                )]
        public string dvt { get; set; }

        /// <summary>
        /// The unit price is a string here, while checkTonKho holds giavat as a decimal, so moving
        /// a value between the two needs a parse or format step.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Đơn giá"
                                , Description = "Đơn giá (giá vat)"
                                )]
        public string giavat { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Số lượng"
                                , Description = "Số lượng"
                                )]
        public decimal soluong { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Thành tiền"
                                , Description = "Thành tiền"
                                )]
        public decimal thanhtien { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Số HĐ"
                                , Description = "Số hóa đơn"
                                )]
        public string sohd { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Ngày HĐ"
                                , Description = "Ngày hóa đơn"
                                )]
        public DateTime ngayhd { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Mã BN"
                                , Description = "Mã số bệnh nhân"
                                )]
        public string mabn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Mã KH"
                                , Description = "Mã số khách hàng"
                                )]
        public string makh { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Họ tên"
                                , Description = "Họ tên khách hàng"
                                )]
        public string hoten { get; set; }

        /// <summary>
        /// This has the same Name, "Thành tiền", as thanhtien, so generated columns for both get
        /// identical headings and only Description differs; thanhtien sits with soluong on the
        /// line, this one with the invoice fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Thành tiền"
                                , Description = "Thành tiền (hóa đơn)"
                                )]
        public decimal thanhtienhd { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Số tổng hợp"
                                , Description = "Số tổng hợp"
                                )]
        public string soctnb { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Kho"
                                , Description = "Kho"
                                )]
        public string kho { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Diễn giải"
                                , Description = "Diễn giải"
                                )]
        public string diengiai { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Mã ĐV"
                                , Description = "Mã đơn vị"
                                )]
        public string madv { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true
                                , Name = "Tên ĐV"
                                , Description = "Tên đơn vị"
                                )]
        public string tendv { get; set; }
    }

    public class EPhieuXuatNhapInfo
    {
        /// <summary>
        /// The EThamso initializer runs first and builds one Esystem, then this constructor assigns
        /// a second one. Esystem's parameter lookups therefore run twice per instance, and the
        /// second result is the one that remains.
        /// </summary>
        public EPhieuXuatNhapInfo()
        {
            ENhanvien = new Nhanvien();
            EThamso = new Esystem();
            this.Chungtu = new Chungtu();
        }

        public Nhanvien ENhanvien { get; set; }
        public Esystem EThamso { get; set; } = new Esystem();
        public Chungtu Chungtu { get; set; }

        /// <summary>
        /// Mẫu trang in
        /// </summary>
        public enum MauTrangIn
        {
            /// <summary>
            /// Mẫu in báo cáo theo danh sách dạng landscape = Mẫu thông tư 20
            /// </summary>
            C20 = 0,
            /// <summary>
            /// Mẫu in dạng danh sách = Mẫu thông tư 21
            /// </summary>
            C21 = 1,
            /// <summary>
            /// C30 and C31 have no description. Their values 2 and 3 are explicit, so reordering
            /// the members does not change stored or compared numbers.
            /// </summary>
            C30 = 2,
            C31 = 3,
        }
        /// <summary>
        /// Not set in the constructor, so it starts at the enum's zero value, C20.
        /// </summary>
        public MauTrangIn MauIn { get; set; }
    }


    /// <summary>
    /// Staff fields for stock documents. This is a different class from
    /// PELBETOR.Entity.HosPre.Nhanvien, so it must be qualified when both namespaces are imported.
    /// </summary>
    public class Nhanvien
    {
        /// <summary>
        /// Each staff field starts as an empty string, so reading one before it is set gives ""
        /// rather than null.
        /// </summary>
        public string taikhoan { get; set; } = "";
        public string manvnhan { get; set; } = "";
        public string tennguoinhan { get; set; } = "";
        public string manvlap { get; set; } = "";
        public string tennguoilap { get; set; } = "";
    }

    public class Esystem
    {
        /// <summary>
        /// The three values are read once, at construction; an existing instance keeps them even if
        /// the underlying parameters change later.
        /// </summary>
        public Esystem()
        {
            // Only this field is coalesced to an empty string; mabvbh keeps whatever GetThamSo
            // returns, including null.
            this.tachkhoxuattt = ClsThamSo.GetThamSo("tachkhoxuattt") ?? "";
            this.tenbvbh = License.LicSupport.TenSYT;
            this.mabvbh = ClsThamSo.GetThamSo("mabvbh");
        }
        public string tachkhoxuattt { get; set; }
        public string tenbvbh { get; set; }
        public string mabvbh { get; set; }
    }

    /// <summary>
    /// Header fields for a printed stock document. The constructor sets nothing, so every string
    /// starts as null and ptongtienhd as 0.
    /// </summary>
    public class Chungtu
    {
        public Chungtu()
        {

        }

        public string ptenbv { get; set; }
        public string ptendv { get; set; }

        public string pmadvsd { get; set; }

        public string pngaythang { get; set; }

        public string pnguoinhan { get; set; }

        public string ptenbaocao { get; set; }

        public string pdonvinhan { get; set; }

        public string plydo { get; set; }

        public string psoctkemtheo { get; set; }

        public string psohd { get; set; }

        public string ptenkhoxuat { get; set; }
        /// <summary>
        /// ptienbangchu is stored text, separate from ptongtienhd. Nothing here derives one from
        /// the other, so a caller that sets one must set the other to match.
        /// </summary>
        public string ptienbangchu { get; set; }
        public decimal ptongtienhd { get; set; }
    }

    /// <summary>
    /// Key fields and quantities for one stock check line. Strings default to null and decimals to
    /// 0, and no field is checked or computed here.
    /// </summary>
    public class checkTonKho
    {
        public checkTonKho() { }

        // Gíá trị check tồn kho thông qua mã hàng hóa, make kho, giá bán, hạn dùng, visa, solo, tháng kt, năm kt, xoa, số lượng hd, số lượng tồn kho
        public string mahh { get; set; }
        public string makh { get; set; }
        public decimal giavat { get; set; }
        public decimal giaban { get; set; }
        public string handung { get; set; }
        public string visa { get; set; }
        public string solo { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
        public decimal xoa { get; set; }

        /// <summary>
        /// pshdxn_soluong and tonkho_nhap are plain decimals set by the caller; this class does not
        /// compare them.
        /// </summary>
        public decimal pshdxn_soluong { get; set; }
        public decimal tonkho_nhap { get; set; }
    }
}
