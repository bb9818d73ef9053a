using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System;
using System.Linq;

namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    /// <summary>
    /// Header data for one printed cost statement. The title and its code are derived from the
    /// statement type and two subtype fields.
    /// </summary>
    public class ReportHeader
    {
        /// <summary>
        /// Tên sở y tế
        /// </summary>
        public string TenSYT { get; set; } = "";

        /// <summary>
        /// Tên bệnh viện
        /// </summary>
        public string TenBV { get; set; } = "";

        /// <summary>
        /// Tên khoa
        /// </summary>
        public string TenKhoa { get; set; } = "";

        /// <summary>
        /// Mã khoa thanh toán TT
        /// </summary>
        public string MaKhoa { get; set; } = "";

        /// <summary>
        /// Loại bảng kê
        /// </summary>
        public v_LoaiBangKe vLoaiBangKe { get; set; } = v_LoaiBangKe.KhamBenh;

        /// <summary>
        /// Loại BANT hàng ngày ra thanh toán là khám bệnh hay ngoại trú
        /// </summary>
        public v_BangKeBANTHangNgayThanhToan vBangKeBANTHangNgayThanhToan { get; set; } = v_BangKeBANTHangNgayThanhToan.IsKhamBenh;

        /// <summary>
        /// Loại bảng kê khám bệnh
        /// </summary>
        public v_LoaiBangKeKhambenh vLoaiBangKeKhambenh { get; set; } = v_LoaiBangKeKhambenh.IsKhamBenh;

        /// <summary>
        /// Mã bệnh nhân (fake UI)
        /// </summary>
        public string MA_BN { get; set; } = "";

        /// <summary>
        /// Mã bệnh án
        /// </summary>
        public string MA_LK { get; set; } = "";

        public string MA_LK_4210 { get; set; } = "";

        public ReportHeader()
        {
        }

        public ReportHeader(v_LoaiBangKe vLoaiBangKe)
        {
            // Only the statement type is set. The examination subtype and the daily-outpatient
            // payment type keep their examination defaults.
            this.vLoaiBangKe = vLoaiBangKe;
        }

        /// <summary>
        /// Tiêu đề in theo loại bảng kê
        /// </summary>
        public string TieuDe
        {
            get
            {
                string chu = "";
                switch (this.vLoaiBangKe)
                {
                    case v_LoaiBangKe.KhamBenh:
                        // On an examination statement, a vLoaiBangKeKhambenh other than these two
                        // leaves chu empty, so the title ends in "CHI PHÍ " with a trailing space.
                        if (this.vLoaiBangKeKhambenh == v_LoaiBangKeKhambenh.IsKhamBenh)// Bảng kê khám bệnh
                        {
                            chu = "KHÁM BỆNH";
                        }
                        else if (this.vLoaiBangKeKhambenh == v_LoaiBangKeKhambenh.IsBANTHangNgay) //Bảng kê ra BANT hàng ngày
                        {
                            // A daily outpatient record keeps the examination title unless it is
                            // paid as outpatient treatment.
                            if (this.vBangKeBANTHangNgayThanhToan == v_BangKeBANTHangNgayThanhToan.IsKhamBenh)// Thanh toán bảng kê khám bệnh
                                chu = "KHÁM BỆNH";
                            else
                                chu = "ĐIỀU TRỊ NGOẠI TRÚ"; //Thanh toán bảng kê ngoại trú
                        }
                        break;
                    case v_LoaiBangKe.DieuTriNgoaiTru:
                        chu = "ĐIỀU TRỊ NGOẠI TRÚ";
                        break;
                    case v_LoaiBangKe.DieuTriNoiTru:
                        chu = "ĐIỀU TRỊ NỘI TRÚ";
                        break;
                    case v_LoaiBangKe.DieuTriBanNgay:
                        chu = "ĐIỀU TRỊ BAN NGÀY";
                        break;
                    default:
                        break;
                }
                return string.Format("BẢNG KÊ CHI PHÍ {0}", chu);
            }
        }

        public int TieuDe_Mahoaso
        {
            get
            {
                // A daily outpatient record paid as outpatient treatment always gets code 2,
                // whatever vLoaiBangKe holds. This check does not look at vLoaiBangKe.
                if (this.vLoaiBangKeKhambenh == v_LoaiBangKeKhambenh.IsBANTHangNgay
                    && this.vBangKeBANTHangNgayThanhToan == v_BangKeBANTHangNgayThanhToan.IsDieuTriNgoaiTru)
                    return 2;
                // Otherwise the code is the integer value of the statement type.
                return (int)this.vLoaiBangKe;
            }
        }
    }

    /// <summary>
    /// Administrative part of the statement. Several read-only properties derive printed text from
    /// the stored fields, so the stored fields must be filled before printing.
    /// </summary>
    public class PhanHanhChanh
    {
        public PhanHanhChanh()
        {
        }

        public PhanHanhChanh(v_LoaiBangKe vLoaiBangKe)
        {
            this.vLoaiBangKe = vLoaiBangKe;
        }

        private decimal? fMaxSoNgayUong;

        public v_LoaiBangKe vLoaiBangKe { get; set; }
        /// <summary>
        /// Họ tên bệnh nhân
        /// </summary>
        public string HO_TEN { get; set; }
        /// <summary>
        /// Upper-case form of the patient name, used where the name is printed in capitals.
        /// </summary>
        public string HO_TEN_UPPER { get { return HO_TEN.toVString().ToUpper(); } }
        /// <summary>
        /// Ngày sinh bệnh nhân
        /// </summary>
        public DateTime? NGAY_SINH { get; set; }
        public string NGAY_SINH_ChiCoNamSinh
        {
            get
            {
                // Only the value 1 prints the year alone. Null or any other value prints the full
                // date.
                if (this.benhnhan_onlynamsinh == 1)
                    return NGAY_SINH.toStringChuan("yyyy");
                else
                    return NGAY_SINH.toStringChuan("dd/MM/yyyy");
            }
        }
        /// <summary>
        /// Giới tính
        /// </summary>
        public decimal GIOI_TINH { get; set; }
        /// <summary>
        /// Giới tính dạng chữ
        /// </summary>
        public string GIOI_TINH_String
        {
            get
            {
                // 1 is male and 2 is female. Every other value, 0 included, prints as not
                // determined.
                if (GIOI_TINH == 1)
                    return "Nam";
                else if (GIOI_TINH == 2)
                    return "Nữ";
                else
                    return "Chưa xác định";
            }
        }

        /// <summary>
        /// Địa chỉ
        /// </summary>
        public string DIA_CHI { get; set; }

        /// <summary>
        /// Mã khu vực
        /// </summary>
        public string MA_KHUVUC { get; set; }

        #region Mã thẻ

        /// <summary>
        /// Mã thẻ
        /// </summary>
        public string MA_THE { get; set; }
        /// <summary>
        /// Mã thẻ: Chữ cái đầu
        /// </summary>
        public string MA_THE_Chucai
        {
            get
            {
                // Each part returns an empty string unless MA_THE is strictly longer than that
                // part's end position.
                if (MA_THE.IsNotEmpty() && MA_THE.Length > 2)
                    return MA_THE.Substring(0, 2);
                return "";
            }
        }

        /// <summary>
        /// Mã thẻ: Mã quyền lợi
        /// </summary>
        public string MA_THE_MaQuyenloi
        {
            get
            {
                if (MA_THE.IsNotEmpty() && MA_THE.Length > 3)
                    return MA_THE.Substring(2, 1);
                return "";
            }
        }
        /// <summary>
        /// Mã thẻ: Mã nơi cấp
        /// </summary>
        public string MA_THE_MaNoicap
        {
            get
            {
                if (MA_THE.IsNotEmpty() && MA_THE.Length > 5)
                    return MA_THE.Substring(3, 2);
                return "";
            }
        }
        /// <summary>
        /// Mã thẻ: Số thẻ
        /// </summary>
        public string MA_THE_Sothe
        {
            get
            {
                // For a 15-character card, the parts are characters 0-1, character 2, characters
                // 3-4, and characters 5-14 (10 characters) for this part.
                if (MA_THE.IsNotEmpty() && MA_THE.Length > 6)
                    return MA_THE.Substring(5, MA_THE.Length - 5);
                return "";
            }
        }
        /// <summary>
        /// Ngày thẻ hợp lệ
        /// </summary>
        public DateTime? GT_THE_TU { get; set; }
        public DateTime? GT_THE_DEN { get; set; }

        #endregion

        #region Nơi đăng ký ban đầu KCB BHYT

        /// <summary>
        /// Mã nơi đăng ký ban đầu khám chữa bệnh BHYT
        /// </summary>
        public string MA_DKBD { get; set; }

        /// <summary>
        /// Tên nơi đăng ký ban đầu khám chữa bệnh BHYT
        /// </summary>
        public string TEN_DKBD { get; set; }
        #endregion

        #region Thông tin đến và rời bệnh viện

        /// <summary>
        /// Ngày giờ vào (Bệnh nhân đến bệnh viện)
        /// </summary>
        public DateTime? NGAY_VAO { get; set; }
        /// <summary>
        /// Ngày vào dạng giờ phút ngày
        /// </summary>
        public string NGAY_VAO_giophutngay
        {
            get
            {
                return ToStringFormatGioPhutNgay(NGAY_VAO);
            }
        }

        /// <summary>
        /// Ngày giờ ra (Bệnh nhân rời khỏi bệnh viện)
        /// </summary>
        public DateTime? NGAY_RA { get; set; }
        /// <summary>
        /// Ngày giờ ra dạng giờ phút ngày
        /// </summary>
        public string NGAY_RA_giophutngay
        {
            get
            {
                // Unlike the admission time, a missing discharge time or the database's null-date
                // value prints as an empty string.
                if (NGAY_RA.IsNull() || NGAY_RA.IsNullDateInDB())
                    return "";
                return ToStringFormatGioPhutNgay(NGAY_RA);
            }
        }


        /// <summary>
        /// Ngày nhập viện (chỉ áp dụng mới trường hợp nội trú)
        /// </summary>
        public DateTime? NGAY_NHAP_VIEN { get; set; }
        /// <summary>
        /// Ngày nhập viện dạng giờ phút ngày
        /// </summary>
        public string NGAY_NHAP_VIEN_giophutngay
        {
            get
            {
                return ToStringFormatGioPhutNgay(NGAY_NHAP_VIEN);
            }
        }

        /// <summary>
        /// Số ngày điều trị (trường hợp ngoại trú, nội trú)
        /// </summary>
        public string SO_NGAY_DTRI
        {
            get
            {
                // Examination statements and the database's null-date value for NGAY_RA both leave
                // the count blank, even when both dates are set.
                if (this.vLoaiBangKe == v_LoaiBangKe.KhamBenh
                    || this.NGAY_RA.IsNullDateInDB())
                    return "";
                else if (this.NGAY_VAO.IsNotNull() && this.NGAY_RA.IsNotNull())
                {
                    /// Phải bỏ phút giây đi, chỉ lấy dầy đủ ngày thôi
                    DateTime ngayVao = this.NGAY_VAO.toDateTime();
                    DateTime ngayRa = this.NGAY_RA.toDateTime();

                    // Time is fixed to 01:01:01 on both dates so the subtraction gives whole
                    // calendar days whatever the clock times were.
                    DateTime ngayVao_butTimeDi = new DateTime(ngayVao.Year, ngayVao.Month, ngayVao.Day, 1, 1, 1);
                    DateTime ngayRa_butTimeDi = new DateTime(ngayRa.Year, ngayRa.Month, ngayRa.Day, 1, 1, 1);

                    var info = ngayRa_butTimeDi - ngayVao_butTimeDi;

                    // Counts both the admission day and the discharge day. Admitted 23:00 one day
                    // and discharged 01:00 the next gives 1 + 1 = 2; the same day gives 1. With
                    // the "###,###" format a result of 0 prints as an empty string.
                    return (info.Days + 1).ToString("###,###");
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// CHECK tình trạng cấp cứu có: X
        /// </summary>
        public string CHECK_Capcuu { get; set; }
        /// <summary>
        /// CHECK tình trạng điều trị đúng tuyến: X
        /// </summary>
        public string CHECK_Dungtuyen { get; set; }
        /// <summary>
        /// CHECK tình trạng thông tuyến: X
        /// </summary>
        public string CHECK_Thongtuyen { get; set; }
        /// <summary>
        /// CHECK tình trạng trái tuyến: X
        /// </summary>
        public string CHECK_Traituyen { get; set; }

        /// <summary>
        /// Nơi chuyển đến điều trị
        /// </summary>
        public string NOI_CHUYEN_DEN { get; set; }
        public string MA_NOI_CHUYEN_DEN { get; set; }
        /// <summary>
        /// Nơi chuyển đi điều trị
        /// </summary>
        public string NOI_CHUYEN_DI { get; set; }
        public string MA_NOI_CHUYEN_DI { get; set; }

        #endregion

        #region Cấp cứu và mắc bệnh

        /// <summary>
        /// Tên bệnh
        /// </summary>
        public string TEN_BENH { get; set; }
        /// <summary>
        /// Có ghép tên bệnh YHCT không - lấy từ TEN_BENH_CO_YHCT
        /// </summary>
        public bool IS_GHEP_TEN_BENH_CO_YHCT { get; set; }
        /// <summary>
        /// Tên bệnh có YHCT ghép vào phía trước tên bệnh chính
        /// </summary>
        public string TEN_BENH_CO_YHCT
        {
            get
            {
                // With joining off, or with no traditional-medicine name, the plain disease name
                // is returned.
                if (!IS_GHEP_TEN_BENH_CO_YHCT)
                    return TEN_BENH;
                else
                {
                    if (this.psdangky_tenyhct.IsNotEmpty())
                    {
                        /// kiem tra có tìm thấy [ và ] không... Nếu thấy cả 2 thì nghĩa là đang có YHCT nó bên trong nỗi trú hoặc dắt kèm.
                        if (TEN_BENH.ContainsIgnoreCaseByAnd(new string[] { "[", "]" }))
                            return TEN_BENH;

                        // Gives "<psdangky_tenyhct> [<TEN_BENH>]", with the traditional-medicine
                        // name in front and the main disease name in brackets.
                        return psdangky_tenyhct + " [" + TEN_BENH + "]";
                    }
                    else
                        return TEN_BENH;
                }
            }
        }

        /// <summary>
        /// Tên bệnh kèm theo
        /// </summary>
        public string TEN_BENH_KEM_THEO { get; set; }

        /// <summary>
        /// Mã ICD
        /// </summary>
        public string MA_BENH { get; set; }
        /// <summary>
        /// Mã bệnh kèm theo
        /// </summary>
        public string MA_BENH_KEM_THEO { get; set; }
        #endregion

        #region Miễn cùng chi trả trong năm

        /// <summary>
        /// Ngày miễn cùng chi trả trong năm
        /// </summary>
        public DateTime? MIEN_CUNG_CT { get; set; }
        /// <summary>
        /// Ngày miễn cùng chi trả trong năm - cơ chế mới
        /// </summary>
        public DateTime? MIEN_CUNG_CT_TRONGNAM { get; set; }

        private string ToStringFormatGioPhutNgay(DateTime? date)
        {
            if (date.IsNotNull())
            {
                DateTime d = date.toDateTime();
                // The output looks like "08 giờ 05 phút, ngày dd/MM/yyyy " with a 24-hour clock,
                // two-digit fields and a trailing space. A null date gives "".
                return d.toStringChuan("HH") + " giờ " + d.toStringChuan("mm") +  " phút, ngày " + d.toStringChuan("dd/MM/yyyy") +  " ";
            }
            return "";
    }
        #endregion

        #region Ghi nhận thông tin khác

        /// <summary>
        /// Set thông tin tuyến
        /// </summary>
        /// <param name="MA_LYDO_VVIEN"></param>
        /// <param name="ma_lydo_vvien_bkchiphi"></param>
        public void SetThongTinTuyen(string MA_LYDO_VVIEN, string ma_lydo_vvien_bkchiphi)
        {
            // All four flags are cleared first so a repeated call never leaves an "X" from an
            // earlier reason. At most one flag is set afterwards.
            CHECK_Capcuu = "";
            CHECK_Dungtuyen = "";
            CHECK_Thongtuyen = "";
            CHECK_Traituyen = "";

            string maLydo = MA_LYDO_VVIEN;
            // The code is checked as a substring of the list, so "1" to "4" keep MA_LYDO_VVIEN.
            // A null or empty value, or one that does not occur in the list, falls back to
            // ma_lydo_vvien_bkchiphi.
            if (string.IsNullOrEmpty(maLydo) || !"|1|2|3|4|".Contains(maLydo))
                maLydo = ma_lydo_vvien_bkchiphi;

            switch (maLydo)
            {
                case "1":
                    this.CHECK_Dungtuyen = "X";
                    break;
                case "2":
                    this.CHECK_Capcuu = "X";
                    break;
                case "3":
                    this.CHECK_Traituyen = "X";
                    break;
                case "4":
                    this.CHECK_Thongtuyen = "X";
                    break;
                // An unknown reason leaves every flag empty.
                default:
                    break;
            }
        }
        /// <summary>
        /// Mức hưởng
        /// </summary>
        public decimal? MUC_HUONG { get; set; }

        /// <summary>
        /// Tình trạng ra viện
        /// </summary>
        public short TINH_TRANG_RV { get; set; }


        //==============================================
        #region 14.4 Nhận bộ 4210

        /// <summary>
        /// Tên bệnh và mã ICD nhận lại từ bộ 4210
        /// </summary>
        public string TEN_BENH_Cuoi { get; set; }
        /// <summary>
        /// Tên bệnh>>>> kèm theo
        /// </summary>
        public string TEN_BENH_KEM_THEO_Cuoi { get; set; }
        /// <summary>
        /// Thể bệnh ứng với mã ICD
        /// </summary>
        public string MA_BENH_Cuoi { get; set; }
        /// <summary>
        /// Kèm theo
        /// </summary>
        public string MA_BENH_KEM_THEO_Cuoi { get; set; }

        #endregion
        //==============================================



        /// <summary>
        /// Bệnh nhân chỉ chọn nhập năm sinh dc nhen
        /// </summary>
        public decimal? benhnhan_onlynamsinh { get; set; }

        /// <summary>
        /// Đối tượng BN
        /// </summary>
        public decimal? dtbhyt { get; set; }

        /// <summary>
        /// Loại đối tượng bệnh nhân
        /// </summary>
        public v_LoaiDoituongBN vLoaiDoituongBN
        {
            get
            {
                // dtbhyt is cast straight to the enum, so a number with no named member still
                // passes through and TenDoituong then gives "".
                return (v_LoaiDoituongBN)dtbhyt.toToInt32();
            }
        }

        public string TenDoituong
        {
            get
            {
                switch (this.vLoaiDoituongBN)
                {
                    case v_LoaiDoituongBN.Thuphi:
                        return "THU PHÍ";
                    case v_LoaiDoituongBN.BHYT:
                        return "BHYT";
                    case v_LoaiDoituongBN.Treem:
                        return "TRẺ EM";
                    case v_LoaiDoituongBN.Mienphi:
                        return "MIỄN PHÍ";
                    case v_LoaiDoituongBN.Khamsuckhoe:
                        return "KHÁM SỨC KHỎE";
                    case v_LoaiDoituongBN.None:
                        return "KHÔNG XÁC ĐỊNH";
                    // Values outside the named members print as an empty string.
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Bảng kê chi tiết chi phí thanh toán BHYT bệnh nhân ra viện
        /// </summary>
        public decimal? ravien { get; set; }

        public decimal? MaxSoNgayUong
        {
            get
            {
                // For examination statements the stored value is ignored and the figure is read
                // from SO_NGAY_DTRI. For other types the setter's value is returned.
                if (this.vLoaiBangKe == v_LoaiBangKe.KhamBenh)
                    return this.SO_NGAY_DTRI.toDecimal();
                return fMaxSoNgayUong;
            }
            set
            {
                fMaxSoNgayUong = value;
            }
        }

        /// <summary>
        /// Ngày ra tính theo số ngày theo TOA thuốc (MaxSoNgayUong)
        /// </summary>
        public DateTime? NgayRaTheoMaxSoNgayUong
        {
            get
            {
                // Examination statements use the recorded discharge date instead of the
                // prescription length in all three variants.
                if (this.vLoaiBangKe == v_LoaiBangKe.KhamBenh)
                    return NGAY_RA;
                // The discharge date is the admission date plus the prescription days, keeping the
                // admission time of day. With 5 days, admission on day D gives D+5, the _Tru1
                // variant gives D+4 and _Cong1 gives D+6.
                return this.NGAY_VAO.toDateTime().AddDays(this.MaxSoNgayUong.toDecimal().toInt16());
            }
        }

        public DateTime? NgayRaTheoMaxSoNgayUong_Tru1
        {
            get
            {
                if (this.vLoaiBangKe == v_LoaiBangKe.KhamBenh)
                    return NGAY_RA;

                /// Nếu R = V tức NỘI TRÚ thì tăng 1 ngày ngược lại NGOẠI TRÚ thì tính ngày R = V mà lỡ tăng 1 ngày thì ngày tàu xe sẽ bị oan từ toa thuốc
                /// Do vậy trường hợp này tăng 1 nghĩa là ngầm hiểu đã tính R = V là tăng 1 ngày 2 ngoài trú trước khi tính toán tàu xe
                return this.NGAY_VAO.toDateTime().AddDays(this.MaxSoNgayUong.toDecimal().toInt16() - 1);
            }
        }

        public DateTime? NgayRaTheoMaxSoNgayUong_Cong1
        {
            get
            {
                if (this.vLoaiBangKe == v_LoaiBangKe.KhamBenh)
                    return NGAY_RA;

                /// Nếu R = V tức NỘI TRÚ thì tăng 1 ngày ngược lại NGOẠI TRÚ thì tính ngày R = V mà lỡ tăng 1 ngày thì ngày tàu xe sẽ bị oan từ toa thuốc
                /// Do vậy trường hợp này tăng 1 nghĩa là ngầm hiểu đã tính R = V là tăng 1 ngày 2 ngoài trú trước khi tính toán tàu xe
                return this.NGAY_VAO.toDateTime().AddDays(this.MaxSoNgayUong.toDecimal().toInt16() + 1);
            }
        }

        public decimal? sdnguonkhac { get; set; }

        /// <summary>
        /// in BCP tổng thì ngày giờ khám là Max, nếu là Min in gửi BHYT
        /// </summary>
        public DateTime? NgayGioKhambenh_Max { get; set; }
        /// <summary>
        /// Ngày Giờ khám Max dạng string
        /// </summary>
        public string NgayGioKhambenh_Max_giophutngay
        {
            get
            {
                return ToStringFormatGioPhutNgay(NgayGioKhambenh_Max);
            }
        }
        /// <summary>
        /// in BKT thanh toán/BKCP thì ngày giờ khám là Min, nếu Max in gửi BHYT
        /// </summary>
        public DateTime? NgayGioKhambenh_Min { get; set; }
        /// <summary>
        /// Ngày giờ khám Min dạng string
        /// </summary>
        public string NgayGioKhambenh_Min_giophutngay
        {
            get
            {
                return ToStringFormatGioPhutNgay(NgayGioKhambenh_Min);
            }
        }

        public string psdangky_mayhct { get; set; }

        public string psdangky_tenyhct { get; set; }

        /// <summary>
        /// Quầy thuốc
        /// </summary>
        public QuayPhatThuoc QuayPhatThuoc { get; set; }

        /// <summary>
        /// Phân khu bệnh nhân: STT quầy thuốc ordinal
        /// </summary>
        public decimal? PhanKhu_Monitor_Sott { get; set; }
        #endregion
    }
}
