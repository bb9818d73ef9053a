using LibraryApp;
using PELBETOR.Common;
using PELBETOR.Entity.HosFees;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Entity.HosPrinter.Reports.EPhieuThuNhaThuoc
{
    /// <summary>
    /// One printed receipt line. EPhieuthu builds its header values from a list of these.
    /// </summary>
    public class EChitiet
    {
        public EChitiet() { }

        /// <summary>
        /// Mã hàng hóa
        /// </summary>
        public string mahh { get; set; }

        /// <summary>
        /// Tên hàng hóa
        /// </summary>
        public string tenhh { get; set; }

        /// <summary>
        /// Tên hoạt chất
        /// </summary>
        public string tenhc { get; set; }

        /// <summary>
        /// Đơn vị tính
        /// </summary>
        public string dvt { get; set; }

        /// <summary>
        /// Hàm lượng
        /// </summary>
        public string hamluong { get; set; }

        public string phan { get; set; }

        public string tenphan { get; set; }

        public decimal muc { get; set; }

        /// <summary>
        /// Tên mức
        /// </summary>
        public string tenmuc { get; set; }

        /// <summary>
        /// Mã kho
        /// </summary>
        public string kho { get; set; }

        /// <summary>
        /// Mã loại
        /// </summary>
        public string maloai { get; set; }

        /// <summary>
        /// Số lượng
        /// </summary>
        public decimal soluong { get; set; }

        /// <summary>
        /// Số lượng 1
        /// </summary>
        public decimal soluong1 { get; set; }

        /// <summary>
        /// Theo đơn
        /// </summary>
        public decimal theodon { get; set; }

        /// <summary>
        /// Giá vat
        /// </summary>
        public decimal giavat { get; set; }

        /// <summary>
        /// Đơn giá
        /// </summary>
        public decimal dongia { get; set; }

        /// <summary>
        /// Giá bán
        /// </summary>
        public decimal giaban { get; set; }

        /// <summary>
        /// Giá thanh toán (Bảo hiểm chi trả)
        /// </summary>
        public decimal giabh { get; set; }

        /// <summary>
        /// Số lô
        /// </summary>
        public string solo { get; set; }

        /// <summary>
        /// Hạn dùng
        /// </summary>
        public string handung { get; set; }

        /// <summary>
        /// Chênh lệch
        /// </summary>
        public decimal chenhlech { get; set; }

        /// <summary>
        /// Miễn giảm
        /// </summary>
        public decimal miengiam { get; set; }

        public decimal ptmiengiam { get; set; }

        /// <summary>
        /// Tiền chênh lệch
        /// </summary>
        public decimal tienchenhlech { get; set; }

        /// <summary>
        /// Thành tiền
        /// </summary>
        public decimal thanhtien { get; set; }

        /// <summary>
        /// Đơn giá thanh toán BH
        /// </summary>
        public decimal giabhyt { get; set; }

        public decimal ttgiaban { get; set; }

        public string dath { get; set; }

        public decimal dathu { get; set; }

        /// <summary>
        /// "Đã in"
        /// </summary>
        public decimal dain { get; set; }

        public string cachuong { get; set; }

        /// <summary>
        /// Mã đối tượng
        /// </summary>
        public string madt { get; set; }

        /// <summary>
        /// Kho chẵn
        /// </summary>
        public string khochan { get; set; }

        /// <summary>
        /// Kho lẻ
        /// </summary>
        public string khole { get; set; }

        /// <summary>
        /// Số hóa đơn
        /// </summary>
        public string sohd { get; set; }

        /// <summary>
        /// Ngày hóa đơn
        /// </summary>
        public DateTime ngayhd { get; set; }

        /// <summary>
        /// Ngày lập
        /// </summary>
        public DateTime ngaylap { get; set; }

        /// <summary>
        /// Mã đơn vị
        /// </summary>
        public string madv { get; set; }

        /// <summary>
        /// Mã phòng
        /// </summary>
        public string maphong { get; set; }

        /// <summary>
        /// Khóa sổ
        /// </summary>
        public decimal khoaso { get; set; }

        public string makb { get; set; }

        /// <summary>
        /// Mã bệnh nhân
        /// </summary>
        public string mabn { get; set; }

        /// <summary>
        /// Mã nhân viên
        /// </summary>
        public string manv { get; set; }

        /// <summary>
        /// Tên nhân viên
        /// </summary>
        public string hotennv { get; set; }

        /// <summary>
        /// Không theo đơn
        /// </summary>
        public string khongtheodon { get; set; }

        /// <summary>
        /// Tên kho
        /// </summary>
        public string tenkho { get; set; }

        public decimal toatutruc { get; set; }

        public decimal bhyt { get; set; }


        public decimal thuocsd { get; set; }

        /// <summary>
        /// Số quỹ BHYT chi trả
        /// </summary>
        public decimal quybhyt { get; set; }

        /// <summary>
        /// Chi phí khác
        /// </summary>
        public decimal khac { get; set; }

        /// <summary>
        /// Bệnh nhân trả
        /// </summary>
        public decimal nguoibenh { get; set; }

        /// <summary>
        /// Họ tên người bệnh
        /// </summary>
        public string hoten { get; set; }

        public string cong { get; set; }

        public decimal pttraituyen { get; set; }

        public decimal dachat { get; set; }

        public decimal tienvat { get; set; }

        public long oid { get; set; }

        public string thu { get; set; }

        /// <summary>
        /// Thanh toán
        /// </summary>
        public string tt { get; set; }

        /// <summary>
        /// Thanh toán
        /// </summary>
        public string thanhtoan { get; set; }

        /// <summary>
        /// Ký hiệu
        /// </summary>
        public string kyhieu { get; set; }

        /// <summary>
        /// Ngày uống
        /// </summary>
        public decimal ngayuong { get; set; }

        /// <summary>
        /// Chế độ ăn
        /// </summary>
        public string chedoan { get; set; }

        /// <summary>
        /// Sinh hoạt
        /// </summary>
        public string sinhhoat { get; set; }

        public decimal boan { get; set; }

        public decimal benhnang { get; set; }

        public decimal tresot { get; set; }

        public decimal thobt { get; set; }

        public decimal phancm { get; set; }

        public decimal trekhat { get; set; }

        public string ghichu { get; set; }

        /// <summary>
        /// Mã bệnh chính
        /// </summary>
        public string maicd { get; set; }

        /// <summary>
        /// Kết quả chuẩn đoán chính
        /// </summary>
        public string kqcdoan { get; set; }

        /// <summary>
        /// Mã chẩn đoán bệnh phụ
        /// </summary>
        public string maicdp { get; set; }

        /// <summary>
        /// Chẩn đoán bệnh phụ
        /// </summary>
        public string kqcdoanp { get; set; }

        public decimal nhanct { get; set; }

        /// <summary>
        /// Mã nhân viên người gửi
        /// </summary>
        public string manvg { get; set; }

        /// <summary>
        /// Mã nhân viên nhận
        /// </summary>
        public string manvn { get; set; }

        /// <summary>
        /// Tài khoản người tạo
        /// </summary>
        public string taikhoan { get; set; }

        /// <summary>
        /// Tài khoản máy đang sử dụng
        /// </summary>
        public string tenmay { get; set; }

        /// <summary>
        /// tái khám theo toa thuốc
        /// </summary>
        public decimal taikham { get; set; }

        /// <summary>
        /// loại toa (toa thường, toa chẵn, toa lẽ, theo ngày)
        /// </summary>
        public decimal loaitoa { get; set; }

        /// <summary>
        /// Số lần in
        /// </summary>
        public decimal solanin { get; set; }

        public string userin { get; set; }

        /// <summary>
        /// Bác sĩ ký
        /// </summary>
        public string hotenbs { get; set; }

        /// <summary>
        /// Cờ in mẫu theo bhyt
        /// </summary>
        public decimal inmaubhyt { get; set; }

        /// <summary>
        /// Tiền thuế VAT
        /// </summary>
        public decimal tientvat { get; set; }

        public string ngayss { get; set; }

        /// <summary>
        /// Ngày uống theo hành chính
        /// </summary>
        public decimal ngayuongh { get; set; }

        /// <summary>
        /// Ngày uống theo ngày
        /// </summary>
        public decimal ngayuongn { get; set; }

        /// <summary>
        /// STT theo như thông tư 05
        /// </summary>
        public decimal stt_tt05 { get; set; }

        /// <summary>
        /// Mã Y Học Cổ Truyền
        /// </summary>
        public string mayhct { get; set; }

        /// <summary>
        /// Tên Y Học Cổ Truyền
        /// </summary>
        public string tenyhct { get; set; }

        public string db_tenhh { get; set; }
        public string db_tenhc { get; set; }
        public string db_hamluong { get; set; }
    }


    /// <summary>
    /// Receipt header. Apart from QRPay and the settable patient fields, every value is computed
    /// from Chitiets on each read, with nothing cached, so every read scans the whole list again.
    /// </summary>
    public class EPhieuthu
    {
        /// <summary>
        /// Created inline, so QRPay is never null unless a caller assigns null.
        /// </summary>
        public QRPay QRPay { get; set; } = new QRPay();
        public EPhieuthu() { }

        /// <summary>
        /// Not initialised, so it stays null until assigned. Every derived getter checks
        /// IsNotNullAndAny first and then returns an empty string or null instead of throwing.
        /// </summary>
        public List<EChitiet> Chitiets { get; set; }


        public string Mabn
        {
            get
            {
                // Takes the first non-empty mabn in list order. Later lines with a different mabn
                // are ignored.
                return (Chitiets.IsNotNullAndAny()) ? Chitiets.Where(x => x.mabn.IsNotEmpty()).Select(x => x.mabn).FirstOrNew() : "";
            }
        }

        public string Makb
        {
            get
            {
                // Same rule as Mabn: the first non-empty makb in list order wins.
                return (Chitiets.IsNotNullAndAny()) ? Chitiets.Where(x => x.makb.IsNotEmpty()).Select(x => x.makb).FirstOrNew() : "";
            }
        }

        public string Hotenbn { get; set; }
        public string Tuoibn { get; set; }
        public string Gioitinhbn { get; set; }
        public string Diachibn { get; set; }

        public string Hotenbs
        {
            get
            {
                // Empty names are dropped and duplicates are removed with Distinct before joining
                // with ";". So several lines from one doctor print that name once.
                return (Chitiets.IsNotNullAndAny()) ? Chitiets.Where(x => x.hotenbs.IsNotEmpty()).Select(x => x.hotenbs).Distinct().toJoin(";") : "";
            }
        }

        /// <summary>
        /// Chẩn đoán
        /// </summary>
        public string Chandoan
        {
            get
            {
                if (Chitiets.IsNotNullAndAny())
                {
                    // Each line is wrapped as ";main;secondary;". This keeps the main and
                    // secondary diagnosis of one line, and of adjacent lines, from running
                    // together before the split. Empty pieces created by the extra separators are
                    // dropped just below.
                    string value = Chitiets.Select(x => ";" + x.kqcdoan + ";" + x.kqcdoanp + ";").toJoin(";");
                    // Splitting on "/" as well as ";" turns a diagnosis entered as "A/B" into two
                    // separate entries.
                    List<string> listDelims = new List<string>() { ";", "/" };
                    // Pieces are trimmed before Distinct, so "A" and " A" collapse into one entry.
                    // Example: main "A/B", secondary "C" on one line and main "A" on another gives
                    // the entries A, B, C.
                    string[] qrySplit = value.Split(listDelims.ToArray(), StringSplitOptions.None)
                                        .Where(x => x.IsNotEmpty())
                                        .Select(x => x.trimStartEndForce(" "))
                                        .Distinct()
                                        .ToArray();
                    // Only the entry at index 1 gets a trailing space, so the entries A, B, C
                    // become "A;B ;C". Array.IndexOf returns the first match. This gives each
                    // entry its own position only because Distinct already removed duplicates.
                    return string.Join(";", qrySplit.Select(x => (Array.IndexOf(qrySplit, x).Equals(1)) ? x + " " : x).ToArray());
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Số hóa đơn
        /// </summary>
        public string Sohd
        {
            get
            {
                return (Chitiets.IsNotNullAndAny()) ? Chitiets.Where(x => x.sohd.IsNotEmpty()).Select(x => x.sohd).Distinct().toJoin(";") : "";
            }
        }

        /// <summary>
        /// Số tiền bằng chữ
        /// </summary>
        public string Bangchu
        {
            get
            {
                // Adds thanhtien over every line with no filter, then converts the total to words
                // with rounding through ToStringNumberVNWithRound.
                return (Chitiets.IsNotNullAndAny()) ? Chitiets.Sum(x => x.thanhtien).ToStringNumberVNWithRound() : "";
            }
        }

        /// <summary>
        /// Ngày hóa đơn
        /// </summary>
        public DateTime? Ngayhd
        {
            get
            {
                // Takes the first line whose ngayhd passes the toVString check. If the list is
                // non-empty but no line qualifies, null is returned.
                return (Chitiets.IsNotNullAndAny()) ? Chitiets.Where(x => x.ngayhd.toVString().IsNotEmpty()).Select(x => (DateTime?)x.ngayhd).FirstOrDefault() : (DateTime?)null;
            }
        }

        public string Ngayhd_dg
        {
            get
            {
                // Reads Ngayhd twice, once here and once below, so the line scan runs twice.
                if (Ngayhd.IsNotNull())
                {
                    DateTime dt = Ngayhd.toDateTime();
                    // Uses the formats dd, MM and yyyy, and keeps the trailing space that is in
                    // the format string.
                    return "Ngày {0} tháng {1} năm {2} ".toVFormat(dt.toStringChuan("dd"), dt.toStringChuan("MM"), dt.toStringChuan("yyyy")); ;
                }

                return "";
            }
        }
    }
}
