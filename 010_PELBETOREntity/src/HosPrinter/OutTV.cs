using PELBETOR.Common;
using PELBETOR.Entity.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using PELBETOR.Common.Gas;

namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// Queue-ticket and waiting-screen options for a workstation. The lists are not created by this
    /// class, so either may be null when the option data leaves them out.
    /// </summary>
    public class EOuttvOption
    {
        public decimal MinuteTick { get; set; }
        public string TextForm { get; set; }
        public decimal NumberOfMoinhanthuoc { get; set; }
        public bool StartupWithWindow { get; set; }
        public bool PrintSothutu { get; set; }
        public bool ShowUutien { get; set; }
        public bool PlaysoundDingdong { get; set; }

        public decimal NCopiesSothutu { get; set; }

        public string TenMayUseEnter { get; set; }
        public decimal NumberGreaterIsUutien { get; set; }
        public float SizeRow { get; set; }

        /// <summary>
        /// Nhập tên máy (hostname của máy để tự động in)
        /// </summary>
        public string TenMayAutoPrintSothutu { get; set; }


        /// <summary>
        /// Bắt tuộc in phiếu số thứ tự ưu tiên
        /// </summary>
        public bool AutoPrintSothutuUutien { get; set; }

        public string MaChuCaiUuTien { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays distinguishable from zero.
        /// </summary>
        public decimal? NumberOfMinuteRestartApplication { get; set; }

        public List<EOuttvOption_Donvi> OptionDonvis { get; set; }

        /// <summary>
        /// Cho phép in phiếu số thứ tự ưu tiên của tất cả các phòng chỉ trên 01 máy in duy nhất
        /// </summary>
        public List<EOuttvOption_Donvi> OneMachineInPhieuForMultiDonvis { get; set; }
        public bool PlayMediaFileMoinhanthuocStt { get; set; }

        public bool? PrintSothutuTVT1 { get; set; }

        /// <summary>
        /// Finds the first unit entry whose tenmayw contains this computer's Windows name and
        /// returns its madonvi. When the list is null or empty, or nothing matches, the given
        /// fallback is returned instead. Because the match is by containment, list order decides
        /// which entry wins if several match.
        /// </summary>
        public string getMadonviActive(string madonvi = "")
        {
            if (OptionDonvis.IsNotNullAndAny())
            {
                var listMach = OptionDonvis.Where(x => x.tenmayw.forceContains(ClsAppRun.tenMayWindow));
                if (listMach.Any())
                    return listMach.First().madonvi;
            }
            return madonvi;
        }

        public List<string> getOneMachineMultiDonvis()
        {
            if(OneMachineInPhieuForMultiDonvis.IsNotNullAndAny())
            {
                var listMach = OneMachineInPhieuForMultiDonvis.Where(x => x.tenmayw.forceContains(ClsAppRun.tenMayWindow));
                // madonvi may hold several unit codes separated by '|'. A trailing '|' is added
                // before splitting, and empty pieces are dropped. Example: "K01|K02" gives
                // ["K01","K02"], and "" gives an empty list.
                if (listMach.Any())
                    return (listMach.First().madonvi + "|").Split('|').Where(x => x.IsNotEmpty()).ToList();
            }
            // A new empty list is returned instead of null, so callers can iterate the result
            // without checking it.
            return new List<string>();
        }

        public bool IsPrintSothutuOnBangKeKCB { get; set; }

        /// <summary>
        /// True : In theo cấu hình máy in lựa chọn trong cấu hình Máy In
        /// False : In theo cách thức trước đây (in theo cấu hình máy in mặc định và in theo cấu hình ưu tiêng có tên máy in)
        /// </summary>
        public bool? PrintSothutuByOptionChoosenPrinter { get; set; }

        public bool? IsNotUseTrangThaiSOAN_THUOC { get; set; }
    }


    public class EOuttvOption_Donvi
    {
        public string madonvi { get; set; } = "";
        public string tenmayw { get; set; } = "";

        public EOuttvOption_Donvi()
        {
            madonvi = "";
            tenmayw = "";
        }
    }

    public class EOuttv_Thuoc
    {
        public decimal stt { get; set; } = 1;
        public string tenhh { get; set; } = "";
        private decimal fSoluong = 0;
        public decimal soluong { get => fSoluong; set => fSoluong = value; }
    }

    /// <summary>
    /// Holds the per-department settings for the dispensing department (Khoaduoc) and the pharmacy
    /// (Nhathuoc). The static helpers turn enum values into display labels.
    /// </summary>
    public class OptionPrinter
    {
        #region "Lye sluong toa cho phep"
        /// <summary>
        /// Each ToString helper returns an empty string for any enum value that has no case, so a
        /// newly added enum member shows blank until it gets its own case.
        /// </summary>
        public static string v_AllowMoKhoaCTDathuToString(V_AllowMoKhoaCTDathu v_AllowMoKhoaCTDathu)
        {
            switch (v_AllowMoKhoaCTDathu)
            {
                case V_AllowMoKhoaCTDathu.Co:
                    return "Cho phép";
                case V_AllowMoKhoaCTDathu.Khong:
                    return "Không cho phép";
                case V_AllowMoKhoaCTDathu.Unknow:
                    return "Không cấu hình";
            }
            return "";
        }
        #endregion

        public static string V_AllowInphieuByMinSophutNhanbenhToInPhieuToString(V_AllowInphieuByMinSophutNhanbenhToInPhieu V_AllowInphieuByMinSophutNhanbenhToInPhieu)
        {
            switch (V_AllowInphieuByMinSophutNhanbenhToInPhieu)
            {
                case V_AllowInphieuByMinSophutNhanbenhToInPhieu.Co:
                    return "Cho phép";
                case V_AllowInphieuByMinSophutNhanbenhToInPhieu.Khong:
                    return "Không cho phép";
                case V_AllowInphieuByMinSophutNhanbenhToInPhieu.CoVaCanhBao:
                    return "Cho phép và cảnh báo";
                case V_AllowInphieuByMinSophutNhanbenhToInPhieu.CoVaTangThoigianInphieu:
                    return "Cho phép và tự động tăng giời gian kết thúc";
            }
            return "";
        }

        public static string V_AllowInphieuByNgayKQToString(V_AllowInphieuByNgayKQ V_AllowInphieuByNgayKQ)
        {
            switch (V_AllowInphieuByNgayKQ)
            {
                case V_AllowInphieuByNgayKQ.Co:
                    return "Cho phép in phiếu";
                case V_AllowInphieuByNgayKQ.Khong:
                    return "Không cho phép in phiếu";
                case V_AllowInphieuByNgayKQ.CoVaCanhBao:
                    return "Cảnh báo và cho phép in phiếu";
            }
            return "";
        }

        public static string v_PrintMethodToString(v_PrintMethod v_PrintMethod)
        {
            switch (v_PrintMethod)
            {
                case v_PrintMethod.Chonmayin:
                    return "Chọn máy in";
                case v_PrintMethod.Tructiep:
                    return "In trực tiếp";
                case v_PrintMethod.TructiepBangtenmayin:
                    return "In trực tiếp với tên máy in";
                case v_PrintMethod.Xemtruockhiin:
                    return "Xem trước khi in";
            }
            return "";
        }

        public static string V_QuanlyKhoTheoLoHangHoaToString(V_QuanlyKhoTheoLoHangHoa v_QuanlyKhoTheoLoHangHoa)
        {
            switch (v_QuanlyKhoTheoLoHangHoa)
            {
                case V_QuanlyKhoTheoLoHangHoa.Khong:
                    return "Không";
                case V_QuanlyKhoTheoLoHangHoa.Co:
                    return "Có";
            }
            return "";
        }

        public static string V_BanLe_NhapdiachiToString(V_BanLe_Nhapdiachi V_BanLe_Nhapdiachi)
        {
            switch (V_BanLe_Nhapdiachi)
            {
                case V_BanLe_Nhapdiachi.Batbuoc:
                    return "Bắt buộc";
                case V_BanLe_Nhapdiachi.Canhbao:
                    return "Cảnh báo";
                case V_BanLe_Nhapdiachi.Khong:
                    return "Không bắt buộc";
            }
            return "";
        }

        public static string V_CapNhatDinhSuatKhiIn01ToString(V_CapNhatDinhSuatKhiIn01 V_CapNhatDinhSuatKhiIn01)
        {
            switch (V_CapNhatDinhSuatKhiIn01)
            {
                case V_CapNhatDinhSuatKhiIn01.Co:
                    return "Có sử dụng";
                case V_CapNhatDinhSuatKhiIn01.Khong:
                    return "Không sử dụng";
            }
            return "";
        }

        public static string V_CanhBaoSoLuongToaThuocKhiLonHon1ToString(V_CanhBaoSoLuongToaThuocKhiLonHon1 V_CanhBaoSoLuongToaThuocKhiLonHon1)
        {
            switch (V_CanhBaoSoLuongToaThuocKhiLonHon1)
            {
                case V_CanhBaoSoLuongToaThuocKhiLonHon1.Co:
                    return "Có cảnh báo";
                case V_CanhBaoSoLuongToaThuocKhiLonHon1.Khong:
                    return "Không cảnh báo";
            }
            return "";
        }

        public static string V_CanhBaoBenhNhanPhatSinhThuTienToString(V_CanhBaoBenhNhanPhatSinhThuTien V_CanhBaoBenhNhanPhatSinhThuTien)
        {
            switch (V_CanhBaoBenhNhanPhatSinhThuTien)
            {
                case V_CanhBaoBenhNhanPhatSinhThuTien.LuonCanhBao:
                    return "Luôn thực hiện cảnh báo";
                case V_CanhBaoBenhNhanPhatSinhThuTien.CanhBaoKhiChuaThu:
                    return "Chỉ Cảnh báo khi chưa thu tiền";
                case V_CanhBaoBenhNhanPhatSinhThuTien.KhongCanhBao:
                    return "Không cảnh báo";
            }
            return "";
        }

        public static string V_BANTQuanlyDoituongBNTheoKhoCPToString(V_BANTQuanlyDoituongBNTheoKhoCP V_BANTQuanlyDoituongBNTheoKhoCP)
        {
            switch(V_BANTQuanlyDoituongBNTheoKhoCP)
            {
                case V_BANTQuanlyDoituongBNTheoKhoCP.Khong:
                    return "Không sử dụng";
                case V_BANTQuanlyDoituongBNTheoKhoCP.LoadDoiTuongBNTheoKhocp:
                    return "Sử dụng (quản lý bệnh nhân theo cấu hình kho cấp phát trên Danh mục đối tượng)";
            }
            return "";
        }

        public static string V_ChinhToaBacSiToString(V_ChinhToaBacSi V_ChinhToaBacSi)
        {
            switch (V_ChinhToaBacSi)
            {
                case V_ChinhToaBacSi.TuDo:
                    return "Tự do (mặc định)";
                case V_ChinhToaBacSi.SoluongNhohonToaBacsi:
                    return "Số lượng NHỎ HƠN theo toa của bác sĩ";
            }
            return "";
        }

        public static string V_XuatBanLe_KhacNgayHeThongToString(V_XuatBanLe_KhacNgayHeThong V_XuatBanLe_KhacNgayHeThong)
        {
            switch (V_XuatBanLe_KhacNgayHeThong)
            {
                case V_XuatBanLe_KhacNgayHeThong.Khong:
                    return "Không cho phép";
                case V_XuatBanLe_KhacNgayHeThong.Co:
                    return "Cho phép";
            }
            return "";
        }

        public static string V_KhoaDuocInToaNghienHTWhenkdtoathuoc0ToString(V_KhoaDuocInToaNghienHTWhenkdtoathuoc0 V_KhoaDuocInToaNghienHTWhenkdtoathuoc0)
        {
            switch (V_KhoaDuocInToaNghienHTWhenkdtoathuoc0)
            {
                case V_KhoaDuocInToaNghienHTWhenkdtoathuoc0.Khong:
                    return "Không in";
                case V_KhoaDuocInToaNghienHTWhenkdtoathuoc0.Co:
                    return "Có in (mặc định)";
            }
            return "";
        }

        public V_CanhBaoSoLuongToaThuocKhiLonHon1 V_CanhBaoSoLuongToaThuocKhiLonHon1 { get; set; } = V_CanhBaoSoLuongToaThuocKhiLonHon1.Co;
        public OptionKhoaduoc Khoaduoc { get; set; }
        public OptionNhathuoc Nhathuoc { get; set; }

        public OptionPrinter()
        {
            // Both sections are created here so that a fresh instance never has null section
            // properties.
            Khoaduoc = new OptionKhoaduoc();
            Nhathuoc = new OptionNhathuoc();
        }

        /// <summary>
        /// Shared static lookup table, the same for every OptionPrinter instance. It stays null
        /// until something assigns it.
        /// </summary>
        public static Dictionary<string, current.dmdoituong> DicDmdoituong { get; set; }
        public static current.dmdoituong FindDmdoituongForce(string madt)
        {
            if (madt.IsNotEmpty() && DicDmdoituong.IsNotNullAndAny() && DicDmdoituong.ContainsKey(madt))
                return DicDmdoituong[madt];
            // A lookup that misses, or gets an empty code, returns a new blank dmdoituong rather
            // than null, so callers can read its fields directly.
            return new current.dmdoituong();
        }

        private static List<PELBETOR.Entity.Common.ESelectItem> fDsPrintMethods;
        public static List<PELBETOR.Entity.Common.ESelectItem> DsPrintMethods
        {
            get
            {
                // Built on first use. It is rebuilt whenever the list is null or empty, and the
                // check-then-fill is not synchronised across threads.
                if (fDsPrintMethods.IsNullOrNotAny())
                {
                    fDsPrintMethods = new List<PELBETOR.Entity.Common.ESelectItem>();
                    var enums = ClsExtensionMethodsv2.ToListEnum<v_PrintMethod>();
                    enums.ForEach(x =>
                    {
                        // maso stores the enum name, which matches the text format that
                        // ConfigPrinterByDoituong.PrintMethodStr parses.
                        fDsPrintMethods.Add(new PELBETOR.Entity.Common.ESelectItem() { maso = x.ToString(), diengiai = v_PrintMethodToString(x) });
                    });
                }
                return fDsPrintMethods;
            }
        }
    }

    public class OptionKhoaduoc
    {
        /// <summary>
        /// Cho phép mở khóa số lượng có thể phát sinh
        /// </summary>
        public V_AllowMoKhoaCTDathu V_AllowMoKhoaCTDathu { get; set; } = V_AllowMoKhoaCTDathu.Unknow;

        /// <summary>
        /// Read together with V_AllowInphieuByMinSophutNhanbenhToInPhieu. Zero is the default.
        /// </summary>
        public int MinSophutNhanbenhToInphieu { get; set; } = 0;
        public V_AllowInphieuByMinSophutNhanbenhToInPhieu V_AllowInphieuByMinSophutNhanbenhToInPhieu { get; set; } = V_AllowInphieuByMinSophutNhanbenhToInPhieu.Co;
        public V_QuanlyKhoTheoLoHangHoa V_QuanlyKhoTheoLoHangHoa { get; set; } = V_QuanlyKhoTheoLoHangHoa.Khong;

        public V_AllowInphieuByNgayKQ V_AllowInphieuByNgayKQ { get; set; } = V_AllowInphieuByNgayKQ.Co;

        /// <summary>
        /// +Có sử dụng : Khi thực hiện IN01 thì : cập nhật thông tin số ngày điều trị + ngày bđ điều trị (xuatkhotong) + loại bn + chẩn đoán  -> xuất excel  , Khi tiếp nhận duyệt thẻ BHYT Nhân hộ thì : cập nhật số ngày điều trị + ngày ngày ben điều trị (xxuatkhotong.xbd)
        /// ■ Không sử dụng : Khi thực hiện IN01 thì : không cập nhật thông tin số ngày điều trị + ngày bđ điều trị (xuatkhotong) + loại bn + chẩn đoán  -> xuất excel
        /// Khi thực hiện IN01 thì : không cập nhật thông tin số ngày điều trị + ngày bđ điều trị (xuatkhotong) + loại bn + chẩn đoán  -> xuất excel
        /// </summary>
        public V_CapNhatDinhSuatKhiIn01 V_CapNhatDinhSuatKhiIn01 { get; set; } = V_CapNhatDinhSuatKhiIn01.Co;

        /// <summary>
        /// - Chỉ cảnh báo khi chưa thu tiền : Khi bệnh nhân phát sinh : chỉ thực hiện cảnh báo khi bệnh nhân chưa thu tiền.
        /// - Luôn thực hiện cảnh báo  : Khi bệnh nhân phát sinh luôn thực hiện cảnh báo thu tiền cho bệnh nhân
        /// - Không cảnh báo : Khi bệnh nhân phát sinh không thực hiện cảnh báo thu tiền cho bệnh nhân
        /// </summary>
        public V_CanhBaoBenhNhanPhatSinhThuTien V_CanhBaoBenhNhanPhatSinhThuTien { get; set; } = V_CanhBaoBenhNhanPhatSinhThuTien.LuonCanhBao;

        /// <summary>
        /// Lấy loại đối tượng bệnh nhân từ cấu hình kho cấp phát + cấu hình thông tin kho chuẩn từ mã sổ
        /// </summary>
        public V_BANTQuanlyDoituongBNTheoKhoCP V_BANTQuanlyDoituongBNTheoKhoCP { get; set; } = V_BANTQuanlyDoituongBNTheoKhoCP.Khong;

        /// <summary>
        /// Cấu hình được chọn đối tượng (phiếu khám) theo cấu hình 
        /// </summary>
        public DsConfigPrinterByDoituong DsDoituong { get; set; }
        public V_KhoaDuocInToaNghienHTWhenkdtoathuoc0 V_KhoaDuocInToaNghienHTWhenkdtoathuoc0 { get; set; } = V_KhoaDuocInToaNghienHTWhenkdtoathuoc0.Co;

        public bool IsUseQRCodeBanLe { get; set; } = false;

        /// <summary>
        /// Repeats the property initialisers and also creates DsDoituong, so that list is never
        /// null on a fresh instance.
        /// </summary>
        public OptionKhoaduoc()
        {
            V_AllowMoKhoaCTDathu = V_AllowMoKhoaCTDathu.Unknow;
            MinSophutNhanbenhToInphieu = 0;
            V_AllowInphieuByMinSophutNhanbenhToInPhieu = V_AllowInphieuByMinSophutNhanbenhToInPhieu.Co;
            V_AllowInphieuByNgayKQ = V_AllowInphieuByNgayKQ.Co;
            V_CapNhatDinhSuatKhiIn01 = V_CapNhatDinhSuatKhiIn01.Co;
            DsDoituong = new DsConfigPrinterByDoituong();
            V_BANTQuanlyDoituongBNTheoKhoCP = V_BANTQuanlyDoituongBNTheoKhoCP.Khong;
        }
    }

    public class OptionNhathuoc
    {
        /// <summary>
        /// Cho phép thay đổi số lượng có thể phát sinh
        /// </summary>
        public V_AllowMoKhoaCTDathu V_AllowMoKhoaCTDathu { get; set; } = V_AllowMoKhoaCTDathu.Unknow;

        /// <summary>
        /// Quản lý theo lô = 1 thì khi xuất thuốc người dùng phải chọn lô hàng trước khi xuất thuốc.
        /// Quản lý theo lô = 0 không cần chọn lô hàng trước khi suất bán lẻ (Cấu hình tại khoaduocura.mabando = 0)
        /// </summary>
        public V_QuanlyKhoTheoLoHangHoa V_QuanlyKhoTheoLoHangHoa { get; set; } = V_QuanlyKhoTheoLoHangHoa.Khong;

        public V_BanLe_Nhapdiachi V_BanLe_Nhapdiachi { get; set; } = V_BanLe_Nhapdiachi.Khong;


        /// <summary>
        /// Chỉ load theo đối tượng trên "vtDmDoituongbnByMakho"
        /// </summary>
        public V_BANTQuanlyDoituongBNTheoKhoCP V_BANTQuanlyDoituongBNTheoKhoCP { get; set; } = V_BANTQuanlyDoituongBNTheoKhoCP.Khong;

        /// <summary>
        /// Không giới hạn : Thực hiện tự do chính toa của bs;
        /// Số lượng phải nhỏ hơn toa của bác sĩ
        /// </summary>
        public V_ChinhToaBacSi V_ChinhToaBacSi { get; set; } = V_ChinhToaBacSi.TuDo;

        public V_XuatBanLe_KhacNgayHeThong V_XuatBanLe_KhacNgayHeThong { get; set; } = V_XuatBanLe_KhacNgayHeThong.Co;

        public bool IsUseQRCodeBanLe { get; set; } = false;

        public OptionNhathuoc()
        {
            V_AllowMoKhoaCTDathu = V_AllowMoKhoaCTDathu.Unknow;
            V_BANTQuanlyDoituongBNTheoKhoCP = V_BANTQuanlyDoituongBNTheoKhoCP.Khong;
            V_ChinhToaBacSi = V_ChinhToaBacSi.TuDo;
            V_XuatBanLe_KhacNgayHeThong = V_XuatBanLe_KhacNgayHeThong.Co;
        }
    }

    /// <summary>
    /// Print settings for one patient category, keyed by Madt.
    /// </summary>
    public class ConfigPrinterByDoituong
    {
        public string Madt { get; set; } = "";
        /// <summary>
        /// Tendt is looked up from the static category table each time it is read and is never
        /// written to JSON, so it falls back to whatever FindDmdoituongForce returns when that
        /// table is unset.
        /// </summary>
        [JsonIgnore]
        public string Tendt { get => OptionPrinter.FindDmdoituongForce(Madt).tendt; }
        public string PrintMethodStr { get; set; }

        private v_PrintMethod fPrintMethod = v_PrintMethod.Tructiep;
        /// <summary>
        /// Only PrintMethodStr is written to JSON. This getter re-parses it on every read and
        /// overwrites the cached field each time.
        /// </summary>
        [JsonIgnore]
        public v_PrintMethod PrintMethod { get {
                try
                {

                    // If the string is missing or does not parse, the catch falls back to
                    // Tructiep.
                    fPrintMethod = PrintMethodStr.ToEnum<v_PrintMethod>();
                }catch
                {
                    fPrintMethod = v_PrintMethod.Tructiep;
                }
                return fPrintMethod;
            } set {
                fPrintMethod = value;
                // The setter keeps the stored string in step with the enum, so the value survives
                // serialization.
                PrintMethodStr = fPrintMethod.ToString();
            }
        }
        public bool IsPrint { get; set; } = true;
        public int Copies { get; set; } = 1;
        public ConfigPrinterByDoituong()
        {
            Madt = "";
            PrintMethodStr = v_PrintMethod.Tructiep.ToString();
            IsPrint = true;
            Copies = 1;
        }

    }


    /// <summary>
    /// Lookups match Madt ignoring case. When several entries share a code, only the first one is
    /// used.
    /// </summary>
    public class DsConfigPrinterByDoituong
    {
        public List<ConfigPrinterByDoituong> DanhSach { get; set; }

        public DsConfigPrinterByDoituong()
        {
            DanhSach = new List<ConfigPrinterByDoituong>();
        }

        public bool IsContainsMadt(string madt)
        {
            if (DanhSach.IsNullOrNotAny()) return false;
            return DanhSach.Where(x => x.Madt.EqualsIgnoreCase(madt)).Any();
        }

        public ConfigPrinterByDoituong FindConfigBy(string madt)
        {
            // Returns null both when the list is empty and when no entry matches, so callers must
            // check for null.
            if (DanhSach.IsNullOrNotAny()) return null;
            var curlist = DanhSach.Where(x => x.Madt.EqualsIgnoreCase(madt));
            if (curlist.IsNotNullAndAny()) return curlist.First();
            return null;
        }
    }


}
