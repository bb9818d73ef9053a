/*
 * Defines the option values for insurance data export and submission. EOptionBHXH holds the chosen
 * value of each option, and two classes hold gateway account and endpoint defaults. Each enum has
 * a static ...ToString method in EOptionBHXH that maps a value to a Vietnamese display label
 * through a switch and returns an empty string for any value without a case. Enum members that
 * share a number are aliases: they compare equal, so they get the same label. Enums marked with
 * StringEnumConverter are written to JSON by member name rather than by number.
 */
using PELBETOR.Common;
namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// NoUse is 1, so the uninitialized V_TheTamIsCungTuyen property on EOptionBHXH starts at 0,
    /// which is no member. NgoaiTru also has no case in the label method, so both yield an empty
    /// label.
    /// </summary>
    public enum V_TheTamIsCungTuyen
    {
        NoUse=1,
        UseByConfigMabvdk=2,
        NgoaiTru = 3,
    }
    /// <summary>
    /// DonGiaBHYTManuallyChange has no case in V_SudungGiaBHYTIsDongiaToString, so it shows an
    /// empty label.
    /// </summary>
    public enum V_SudungGiaBHYTIsDongia
    {
        NoUse = 0,
        Use = 1,
        DonGiaBHYTManuallyChange = 2,
    }
    /// <summary>
    /// TheoNgayRa is another name for value 2, so it behaves and is labelled exactly like
    /// LayTheoNgayRavien.
    /// </summary>
    public enum V_NgayKetthucTheTam
    {
        LayTheoNguoidungnhap = 1,
        LayTheoNgayRavien = 2,
        TheoNgayRa = LayTheoNgayRavien,
    }
    /// <summary>
    /// KhongLayGio equals LayTheo4210 (0), so the two cannot be told apart and both get the 4210
    /// label; 0 is also the value of the unset property.
    /// </summary>
    public enum V_GioRa_NGAY_RA_BANT
    {
        LayTheo4210 = 0,
        LayTheoDuLieu =1,
        KhongLayGio = LayTheo4210,
        
    }
    /// <summary>
    /// Only the first three members have labels; KhongCapNhat, ThayThe and NoiThem map to an empty
    /// string. The unset property defaults to 0, which is LayTheoChidinh.
    /// </summary>
    public enum V_XML3_MA_BAC_SI
    {
        LayTheoChidinh = 0,
        LayTheoKetquaXML4 = 1,
        LayTheoChidinhVaTheoKetQua =2,
        KhongCapNhat = 3,
        ThayThe = 4,
        NoiThem = 5,
    }
    /// <summary>
    /// Use takes 1 implicitly, and Checked is an alias of it.
    /// </summary>
    public enum V_XuatXMLToFolder
    {
        NotUse = 0,
        Use,
        Checked = Use,
    }
    public enum V_CheckThongTuyenByDmnhanvien
    {
        NotUse = 0,
        Use
    }
    /// <summary>
    /// YES and IS are aliases of Use (1); the label method treats all three alike.
    /// </summary>
    public enum XML03_DON_GIA_BV_IS_DON_GIA_BH
    {
        NotUse = 0,
        Use,
        YES = Use,
        IS = Use,
    }
    /// <summary>
    /// OBJECT_OR_OPTION (2) has no case in XML03_NGAY_TH_YL_AUTOToString and gets an empty label.
    /// </summary>
    public enum XML03_NGAY_TH_YL_AUTO
    {
        NotUse = 0,
        Use,
        OBJECT_OR_OPTION = 2,
    }
    /// <summary>
    /// de_png (2) has no label case, so only the first two values display text.
    /// </summary>
    public enum XML01_050708_NGAY_RA
    {
        LayTheoQD4750 = 0,
        LayTheoNgayInPhieu = 1,
        de_png = 2,
    }
    public enum V_GUITUDONG_HOSO
    {
        NotUse = 0,
        Use = 1
    }
    public enum V_GUITUDONG_CHECKIN
    {
        NotUse = 0,
        Use = 1
    }
    /// <summary>
    /// StringEnumConverter makes Json.NET write the member name. Renaming a member therefore
    /// changes saved JSON, and text written under an old name no longer reads back.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum V_CHANDOAN_RAVIEN
    {

        /// <summary>
        /// Use is 1 and NotUse is 2, so the unset EOptionBHXH.V_CHANDOAN_RAVIEN property (0)
        /// matches neither and its label is empty.
        /// </summary>
        Use = 1,
        NotUse = 2

    }
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum V_KYSO_XML
    {
        /// <summary>
        /// Numbers do not follow declaration order: Use is 1 and NotUse is 2.
        /// KYSO_FILE_PDF_RIENG1BIENBAN4750 (3) has no label case.
        /// </summary>
        NotUse = 2,
        Use = 1,
        KYSO_FILE_PDF_RIENG1BIENBAN4750 = 3,
    }
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum V_EXCEL_3360_NGAYVAO
    {
        Use_Bang1_NGAY_VAO = 1,
        Use_Bang1_NGAY_VAO_NOI_TRU = 2
    }
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum V_EXCEL_3360_TONGCHI
    {
        Use_Bang1_TONGCHI_BH = 1,
        Use_Bang1_TONGCHI_BV = 2
    }
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum V_C79HD_CHENHLECH_VTYT
    {
        /// <summary>
        /// The C79HD enums start at 0, so their property initializers match the value an unset
        /// field would have anyway.
        /// </summary>
        Use_VTYT_Cot15_BNTT = 0,
        Use_VTYT_Cot18_NGOAI_PHAM_VI = 1
    }
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum V_C79HD_CHENHLECH_CLS
    {
        Use_CLS_Cot15_BNTT = 0,
        Use_CLS_Cot18_NGOAI_PHAM_VI = 1
    }
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum V_C79HD_CHIPHI_1DEN10
    {
        Use_TONGCHI_BH = 0,
        Use_TONGCHI_BV = 1
    }
    public class EOptionBHXH
    {
        /// <summary>
        /// Each ...ToString method here follows this shape: a switch over the value with a default
        /// branch that returns an empty string, so undefined numbers cast to the enum never throw.
        /// This one needs no qualifier because v_GT_THE_DEN_CA_BQP is nested in EOptionBHXH;
        /// KhongCoTTHanThe equals GiaTriRong and gets its label.
        /// </summary>
        public static string v_GT_THE_DEN_CA_BQPToString(v_GT_THE_DEN_CA_BQP vGT_THE_DEN_CA_BQP)
        {
            switch (vGT_THE_DEN_CA_BQP)
            {
                case v_GT_THE_DEN_CA_BQP.GiaTriRong:
                    return "Giá trị rỗng";
                case v_GT_THE_DEN_CA_BQP.GiaTriLayInDatabase:
                    return "Giá trị theo thẻ BHYT của bệnh nhân (nhập ở nhận bệnh)";
                default:
                    return "";
            }
        }
        public static string V_SudungGiaBHYTIsDongiaToString(V_SudungGiaBHYTIsDongia V_SudungGiaBHYTIsDongia)
        {
            switch (V_SudungGiaBHYTIsDongia)
            {
                case HosBHXH.V_SudungGiaBHYTIsDongia.NoUse:
                    return "Không sử dụng (Lấy giá xuất làm đơn giá khi gửi XML)";
                case HosBHXH.V_SudungGiaBHYTIsDongia.Use:
                    return "Sử dụng (Thuốc+VTYT nếu có giá BHYT thanh toán, sẽ lấy giá BHYT thanh toán dùng làm đơn giá khi gửi XML) ";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The UseByConfigMabvdk label refers to registration codes set in configuration, and
        /// MabvdkUseTheTamIsCungTuyen is the EOptionBHXH string of that name. NgoaiTru falls to the
        /// empty default.
        /// </summary>
        public static string V_TheTamIsCungTuyenToString(V_TheTamIsCungTuyen V_TheTamIsCungTuyen)
        {
            switch (V_TheTamIsCungTuyen)
            {
                case HosBHXH.V_TheTamIsCungTuyen.NoUse:
                    return "Không sử dụng";
                case HosBHXH.V_TheTamIsCungTuyen.UseByConfigMabvdk:
                    return "Sử dụng đối với những mã bệnh viện đăng ký ban đầu theo cấu hình ";
                default:
                    return "";
            }
        }
        public static string V_NgayKetthucTheTamToString(V_NgayKetthucTheTam V_NgayKetthucTheTam)
        {
            switch (V_NgayKetthucTheTam)
            {
                case HosBHXH.V_NgayKetthucTheTam.LayTheoNguoidungnhap:
                    return "Lấy theo giá trị người dùng nhập";
                case HosBHXH.V_NgayKetthucTheTam.LayTheoNgayRavien:
                    return "Lấy ngày ra viện làm ngày kết thúc của hạn thẻ";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The LayTheo4210 label describes hour and minute as four characters defaulting to 0000,
        /// while LayTheoDuLieu takes the actual end time of the record. KhongLayGio reaches the
        /// first case.
        /// </summary>
        public static string V_GioRa_NGAY_RA_BANTToString(V_GioRa_NGAY_RA_BANT V_GioRa_NGAY_RA_BANT)
        {
            switch (V_GioRa_NGAY_RA_BANT)
            {
                case HosBHXH.V_GioRa_NGAY_RA_BANT.LayTheo4210:
                    return "Lấy theo qui định 4210 (2 ký tự giờ + 2 ký tự phút mặc định là 0000)";
                case HosBHXH.V_GioRa_NGAY_RA_BANT.LayTheoDuLieu:
                    return "Lấy ngày ra viện (Giờ thực tế kết thúc bệnh án)";
                default:
                    return "";
            }
        }
        public static string V_XML3_MA_BAC_SIToString(V_XML3_MA_BAC_SI V_XML3_MA_BAC_SI)
        {
            switch (V_XML3_MA_BAC_SI)
            {
                case HosBHXH.V_XML3_MA_BAC_SI.LayTheoChidinh:
                    return "Lấy theo thông tin chỉ định";
                case HosBHXH.V_XML3_MA_BAC_SI.LayTheoKetquaXML4:
                    return "Lấy theo thông tin ghi nhận kết quả, nếu không có kết quả sẽ lấy theo thông tin chỉ định";
                case HosBHXH.V_XML3_MA_BAC_SI.LayTheoChidinhVaTheoKetQua:
                    return "Lấy theo thông tin chỉ định và ghi nhận kết quả";
                default:
                    return "";
            }
        }
        public static string V_XuatXMLToFolderToString(V_XuatXMLToFolder V_XuatXMLToFolder)
        {
            switch (V_XuatXMLToFolder)
            {
                case HosBHXH.V_XuatXMLToFolder.NotUse:
                    return "Không sử dụng";
                case HosBHXH.V_XuatXMLToFolder.Use:
                    return "Sử dụng";
                default:
                    return "";
            }
        }
        public static string V_CheckThongTuyenByDmnhanvienToString(V_CheckThongTuyenByDmnhanvien V_CheckThongTuyenByDmnhanvien)
        {
            switch (V_CheckThongTuyenByDmnhanvien)
            {
                case HosBHXH.V_CheckThongTuyenByDmnhanvien.NotUse:
                    return "Không sử dụng";
                case HosBHXH.V_CheckThongTuyenByDmnhanvien.Use:
                    return "Sử dụng";
                default:
                    return "";
            }
        }
        
        public static string XML03_DON_GIA_BV_IS_DON_GIA_BHToString(XML03_DON_GIA_BV_IS_DON_GIA_BH XML03_DON_GIA_BV_IS_DON_GIA_BH)
        {
            switch (XML03_DON_GIA_BV_IS_DON_GIA_BH)
            {
                case HosBHXH.XML03_DON_GIA_BV_IS_DON_GIA_BH.NotUse:
                    return "Không sử dụng";
                case HosBHXH.XML03_DON_GIA_BV_IS_DON_GIA_BH.Use:
                    return "Sử dụng";
                default:
                    return "";
            }
        }
        public static string XML03_NGAY_TH_YL_AUTOToString(XML03_NGAY_TH_YL_AUTO XML03_NGAY_TH_YL_AUTO)
        {
            switch (XML03_NGAY_TH_YL_AUTO)
            {
                case HosBHXH.XML03_NGAY_TH_YL_AUTO.NotUse:
                    return "Không sử dụng";
                case HosBHXH.XML03_NGAY_TH_YL_AUTO.Use:
                    return "Sử dụng";
                default:
                    return "";
            }
        }
        public static string XML01_050708_NGAY_RAToString(XML01_050708_NGAY_RA XML01_050708_NGAY_RA)
        {
            switch (XML01_050708_NGAY_RA)
            {
                case HosBHXH.XML01_050708_NGAY_RA.LayTheoQD4750:
                    return "Lấy theo QĐ4750";
                case HosBHXH.XML01_050708_NGAY_RA.LayTheoNgayInPhieu:
                    return "Lấy theo ngày in phiếu";
                default:
                    return "";
            }
        }

        public static string V_GUITUDONG_HOSOToString(V_GUITUDONG_HOSO V_GUITUDONG_HOSO)
        {
            switch (V_GUITUDONG_HOSO)
            {
                case HosBHXH.V_GUITUDONG_HOSO.NotUse:
                    return "Không gửi";
                case HosBHXH.V_GUITUDONG_HOSO.Use:
                    return "Services gửi tự động";
                default:
                    return "";
            }
        }
        public static string V_GUITUDONG_CHECKINToString(V_GUITUDONG_CHECKIN V_GUITUDONG_CHECKIN)
        {
            switch (V_GUITUDONG_CHECKIN)
            {
                case HosBHXH.V_GUITUDONG_CHECKIN.NotUse:
                    return "Không gửi";
                case HosBHXH.V_GUITUDONG_CHECKIN.Use:
                    return "Services gửi tự động";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Per the labels, Use keeps only the discharge diagnoses and NotUse takes every diagnosis
        /// in the treatment episode; value 0 returns empty.
        /// </summary>
        public static string V_CHANDOAN_RAVIENToString(V_CHANDOAN_RAVIEN V_CHANDOAN_RAVIEN)
        {
            switch (V_CHANDOAN_RAVIEN)
            {
                case HosBHXH.V_CHANDOAN_RAVIEN.Use:
                    return "Sử dụng (Chỉ lấy thông tin chẩn đoán khi Ra viện)";
                case HosBHXH.V_CHANDOAN_RAVIEN.NotUse:
                    return "Không sử dụng (Lấy tất cả thông tin chẩn đoán trong Đợt điều trị)";
                default:
                    return "";
            }
        }
        public static string V_KYSO_XMLToString(V_KYSO_XML V_KYSO_XML)
        {
            switch (V_KYSO_XML)
            {
                case HosBHXH.V_KYSO_XML.Use:
                    return "Sử dụng";
                case HosBHXH.V_KYSO_XML.NotUse:
                    return "Không sử dụng";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The labels show which XML01 field fills the Excel value: ngay_vao or ngay_vao_noi_tru.
        /// </summary>
        public static string V_EXCEL_3360_NGAYVAOToString(V_EXCEL_3360_NGAYVAO V_EXCEL_3360_NGAYVAO)
        {
            switch (V_EXCEL_3360_NGAYVAO)
            {
                case HosBHXH.V_EXCEL_3360_NGAYVAO.Use_Bang1_NGAY_VAO:
                    return "Lấy giá trị theo XML01.ngay_vao";
                case HosBHXH.V_EXCEL_3360_NGAYVAO.Use_Bang1_NGAY_VAO_NOI_TRU:
                    return "Lấy giá trị theo XML01.ngay_vao_noi_tru";
                default:
                    return "";
            }
        }
        public static string V_EXCEL_3360_TONGCHIToString(V_EXCEL_3360_TONGCHI V_EXCEL_3360_TONGCHI)
        {
            switch (V_EXCEL_3360_TONGCHI)
            {
                case HosBHXH.V_EXCEL_3360_TONGCHI.Use_Bang1_TONGCHI_BH:
                    return "Lấy giá trị theo XML01.tongchi_bh";
                case HosBHXH.V_EXCEL_3360_TONGCHI.Use_Bang1_TONGCHI_BV:
                    return "Lấy giá trị theo XML01.tongchi_bv";
                default:
                    return "";
            }
        }
        public static string V_C79HD_CHENHLECH_VTYTToString(V_C79HD_CHENHLECH_VTYT V_C79HD_CHENHLECH_VTYT)
        {
            switch (V_C79HD_CHENHLECH_VTYT)
            {
                // This method and V_C79HD_CHENHLECH_CLSToString return the same two texts; only
                // the enum types differ.
                case HosBHXH.V_C79HD_CHENHLECH_VTYT.Use_VTYT_Cot15_BNTT:
                    return "Thể hiện tại Cột [15]: Người bệnh tự trả";
                case HosBHXH.V_C79HD_CHENHLECH_VTYT.Use_VTYT_Cot18_NGOAI_PHAM_VI:
                    return "Thể hiện tại Cột [18]: Chi phí ngoài phạm vi BHYT";
                default:
                    return "";
            }
        }
        public static string V_C79HD_CHENHLECH_CLSToString(V_C79HD_CHENHLECH_CLS V_C79HD_CHENHLECH_CLS)
        {
            switch (V_C79HD_CHENHLECH_CLS)
            {
                case HosBHXH.V_C79HD_CHENHLECH_CLS.Use_CLS_Cot15_BNTT:
                    return "Thể hiện tại Cột [15]: Người bệnh tự trả";
                case HosBHXH.V_C79HD_CHENHLECH_CLS.Use_CLS_Cot18_NGOAI_PHAM_VI:
                    return "Thể hiện tại Cột [18]: Chi phí ngoài phạm vi BHYT";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The labels name the source fields: BH totals from XML1, XML2 and XML3 for
        /// Use_TONGCHI_BH, and BV totals for Use_TONGCHI_BV.
        /// </summary>
        public static string V_C79HD_CHIPHI_1DEN10ToString(V_C79HD_CHIPHI_1DEN10 V_C79HD_CHIPHI_1DEN10)
        {
            switch (V_C79HD_CHIPHI_1DEN10)
            {
                case HosBHXH.V_C79HD_CHIPHI_1DEN10.Use_TONGCHI_BH:
                    return "Lấy giá trị theo XML1.T_TONGCHI_BH/XML2.THANH_TIEN_BH/XML3.THANH_TIEN_BH";
                case HosBHXH.V_C79HD_CHIPHI_1DEN10.Use_TONGCHI_BV:
                    return "Lấy giá trị theo XML1.T_TONGCHI_BV/XML2.THANH_TIEN_BV/XML3.THANH_TIEN_BV";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Set explicitly because the nested enum starts at 1; leaving it at 0 would match no
        /// member.
        /// </summary>
        public v_GT_THE_DEN_CA_BQP vGT_THE_DEN_CA_BQP { get; set; } = v_GT_THE_DEN_CA_BQP.GiaTriRong;

        public V_TheTamIsCungTuyen V_TheTamIsCungTuyen { get; set; }

        /// <summary>
        /// The default is a single string holding two comma-separated items, paired in name with
        /// UseByConfigMabvdk.
        /// </summary>
        public string MabvdkUseTheTamIsCungTuyen { get; set; } = "HANO25013,01004";

        public V_SudungGiaBHYTIsDongia V_SudungGiaBHYTIsDongia { get; set; } = V_SudungGiaBHYTIsDongia.NoUse;

        public V_NgayKetthucTheTam V_NgayKetthucTheTam { get; set; } = V_NgayKetthucTheTam.LayTheoNguoidungnhap;

        public string MaxtIsChuyenvien { get; set; }

        public V_GioRa_NGAY_RA_BANT V_GioRa_NGAY_RA_BANT { get; set; }

        public V_XML3_MA_BAC_SI V_XML3_MA_BAC_SI { get; set; }
        
        /// <summary>
        /// V_XuatXMLToFolder_PathFolder starts empty. The two are separate properties, and nothing
        /// here ties the path to the Use choice.
        /// </summary>
        public V_XuatXMLToFolder V_XuatXMLToFolder { get; set; }

        public string V_XuatXMLToFolder_PathFolder { get; set; } = "";

        public V_CHANDOAN_RAVIEN V_CHANDOAN_RAVIEN { get; set; }

        /// <summary>
        /// Defaults to Use (1), not to NotUse, the enum's first-declared member.
        /// </summary>
        public V_KYSO_XML V_KYSO_XML { get; set; } = V_KYSO_XML.Use;

        public V_EXCEL_3360_NGAYVAO V_EXCEL_3360_NGAYVAO { get; set; } = V_EXCEL_3360_NGAYVAO.Use_Bang1_NGAY_VAO;

        public V_EXCEL_3360_TONGCHI V_EXCEL_3360_TONGCHI { get; set; } = V_EXCEL_3360_TONGCHI.Use_Bang1_TONGCHI_BH;

        public V_C79HD_CHENHLECH_VTYT V_C79HD_CHENHLECH_VTYT { get; set; } = V_C79HD_CHENHLECH_VTYT.Use_VTYT_Cot15_BNTT;

        public V_C79HD_CHENHLECH_CLS V_C79HD_CHENHLECH_CLS { get; set; } = V_C79HD_CHENHLECH_CLS.Use_CLS_Cot15_BNTT;

        public V_C79HD_CHIPHI_1DEN10 V_C79HD_CHIPHI_1DEN10 { get; set; } = V_C79HD_CHIPHI_1DEN10.Use_TONGCHI_BH;

        /// <summary>
        /// These flat account and endpoint strings start null and are separate from the Daotaoegw
        /// and hososuckhoe_Viettel groups, which carry their own defaults. Nothing here copies
        /// values between the two sets.
        /// </summary>
        public string daotaogdbhyt_username { get; set; }

        public string daotaogdbhyt_password { get; set; }
        
        public string baseUrl { get; set; }

        public string tokenResource { get; set; }

        public string checkInResource { get; set; }

        public string hosoXMLResource { get; set; }
        
        public string gdbhyt_username { get; set; }

        public string gdbhyt_password { get; set; }

        /// <summary>
        /// The per-table export switches run from XML02 to XML15 and all start true; each is an
        /// independent bool.
        /// </summary>
        public bool HasExportXML02 { get; set; } = true;

        public bool HasExportXML03 { get; set; } = true;

        public bool HasExportXML04 { get; set; } = true;

        public bool HasExportXML05 { get; set; } = true;

        public bool HasExportXML06 { get; set; } = true;

        public bool HasExportXML07 { get; set; } = true;

        public bool HasExportXML08 { get; set; } = true;

        public bool HasExportXML09 { get; set; } = true;

        public bool HasExportXML10 { get; set; } = true;

        public bool HasExportXML11 { get; set; } = true;

        public bool HasExportXML12 { get; set; } = true;

        public bool HasExportXML13 { get; set; } = true;

        public bool HasExportXML14 { get; set; } = true;

        public bool HasExportXML15 { get; set; } = true;

        public V_CheckThongTuyenByDmnhanvien V_CheckThongTuyenByDmnhanvien { get; set; } = V_CheckThongTuyenByDmnhanvien.NotUse;

        public string XML11_MAU_SO { get; set; } = "05BV/GRV-01";

        public XML03_DON_GIA_BV_IS_DON_GIA_BH XML03_DON_GIA_BV_IS_DON_GIA_BH { get; set; } = XML03_DON_GIA_BV_IS_DON_GIA_BH.Use;

        public string XML01_PP_DIEU_TRI_NGOAITRU { get; set; } = "Ngoại trú";

        public XML03_NGAY_TH_YL_AUTO XML03_NGAY_TH_YL_AUTO { get; set; } = XML03_NGAY_TH_YL_AUTO.Use;

        /// <summary>
        /// Nullable but defaults to -1 rather than null, so readers can meet three kinds of state:
        /// null, -1 and any other number.
        /// </summary>
        public decimal? XML03_NGAY_TH_YL_SOPHUT { get; set; } = -1;

        public XML01_050708_NGAY_RA XML01_050708_NGAY_RA { get; set; } = XML01_050708_NGAY_RA.LayTheoQD4750;

        /// <summary>
        /// V_GUITUDONG_CHECKIN starts at Use while V_GUITUDONG_HOSO starts at NotUse; both label
        /// methods give the same text for each value.
        /// </summary>
        public V_GUITUDONG_CHECKIN V_GUITUDONG_CHECKIN { get; set; } = V_GUITUDONG_CHECKIN.Use;

        public V_GUITUDONG_HOSO V_GUITUDONG_HOSO { get; set; } = V_GUITUDONG_HOSO.NotUse;

        /// <summary>
        /// Both groups start as new instances, so they are non-null on a fresh option set, though
        /// the setters accept null.
        /// </summary>
        public daotaoegw Daotaoegw { get; set; } = new daotaoegw();

        public hososuckhoe_viettel hososuckhoe_Viettel { get; set; } = new hososuckhoe_viettel();

        /// <summary>
        /// Nested, unlike the other enums, so outside this class it is written
        /// EOptionBHXH.v_GT_THE_DEN_CA_BQP. KhongCoTTHanThe is an alias of GiaTriRong.
        /// </summary>
        public enum v_GT_THE_DEN_CA_BQP
        {
            GiaTriRong = 1,
            GiaTriLayInDatabase = 2,
            KhongCoTTHanThe = GiaTriRong,
        }
    }

    /// <summary>
    /// Daotaoegw.bhxh.gov group
    /// </summary>
    public class daotaoegw
    {
        /// <summary>
        /// A new instance has an empty username while every other member carries a non-empty
        /// default.
        /// </summary>
        public string username { get; set; } = "";

        public string password { get; set; } = "123456";

        public string baseUrl { get; set; } = "https://daotaoegw.baohiemxahoi.gov.vn";

        public string tokenResource { get; set; } = "api/token/take";

        public string checkInResource { get; set; } = "api/qd130/checkInKcbQd4750";

        public string hosoXMLResource { get; set; } = "api/qd130/guiHoSoXmlQD4750";
    }

    /// <summary>
    /// hososuckhoe.com group
    /// </summary>
    public class hososuckhoe_viettel
    {
        /// <summary>
        /// Same layout as daotaoegw but with no check-in resource; the extra GuiByBHXH flag starts
        /// true.
        /// </summary>
        public string username { get; set; } = "";

        public string password { get; set; } = "123456";

        public string baseUrl { get; set; } = "https://api.hososuckhoe.com.vn";

        public string tokenResource { get; set; } = "api/v1/resource/authentication/login";

        public string hosoXMLResource { get; set; } = "api/v1/dataexchange/upload130";

        public bool GuiByBHXH { get; set; } = true;
    }
}
