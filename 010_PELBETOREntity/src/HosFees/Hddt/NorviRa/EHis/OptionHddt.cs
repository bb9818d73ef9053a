/*
 * Holds one set of invoice-sending settings: portal login values, two SerialInv series, many enum
 * switches, and one option object per provider API, with v_UseHddtBy picking which provider is in
 * use. The constructor calls CreateNewOptionIfNull so the provider options and the print option
 * exist, and several getters build their value on first read. Both ImportExistOption overloads
 * move settings from an earlier Option or from an OptionHis into this one, and both stop at once
 * when v_InCode is SaveByXFrmHisOption. Enum properties marked with StringEnumConverter are stored
 * in JSON by name; the others are stored by number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosFees.Hddt.Viettak;
using PELBETOR.Entity.HosFees.VnptHddt;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Policy;
using System.Text.RegularExpressions;

namespace PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis
{
    public class Option
    {
        /// <summary>
        /// Builds "|None|KXD|" from the two enum names and returns IsFasle() of whether that text
        /// contains useHddtBy.toVString(), ignoring case. When toVString yields the enum name, the
        /// pipes make only None and KXD match, so those two values take one branch and every other
        /// value takes the other.
        /// </summary>
        public static bool CheckCanIsUseHddtByUseby(PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy useHddtBy)
        {
            var txt = string.Format("|{0}|{1}|", PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.None, PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.KXD);
            return txt.ContainsIgnoreCase(useHddtBy.toVString()).IsFasle();

        }

        /// <summary>
        /// These four fields and urlPortalViewInvoice are the ones RemoveSplashTNRInfoPortal strips
        /// of tabs and line breaks.
        /// </summary>
        public string urlPortal { get; set; } = "";
        public string userName { get; set; } = "";
        public string password { get; set; } = "";
        public string msthue { get; set; } = "";
        public string urlPortalViewInvoice { get; set; } = "";
        public bool sudung { get; set; } = false;

        public v_SendInv VSendHddt { get; set; } = v_SendInv.SendActiveByUser;
        public v_ApproveAndSignWhenSendInv VApproveAndSignWhenSendInv { get; set; } = v_ApproveAndSignWhenSendInv.Co;

        /// <summary>
        /// Stays null until the getter first runs; setting null through the property makes the next
        /// read create a fresh SerialInv.
        /// </summary>
        private SerialInv fSerialInvVienphi = null;
        /// <summary>
        /// When IsNull() holds for the backing field, the getter creates a SerialInv with its
        /// starting values (VATRate -1, MinValueSendWhenSaveOrPrint 200000) and keeps it, so later
        /// reads return that same instance.
        /// </summary>
        public SerialInv SerialInvVienphi
        {
            get
            {
                if (fSerialInvVienphi.IsNull()) fSerialInvVienphi = new SerialInv();
                return fSerialInvVienphi;
            }

            set => fSerialInvVienphi = value;
        }

        private SerialInv fSerialInvNhathuoc = null;
        public SerialInv SerialInvNhathuoc
        {
            get
            {
                if (fSerialInvNhathuoc.IsNull()) fSerialInvNhathuoc = new SerialInv();
                return fSerialInvNhathuoc;
            }

            set => fSerialInvNhathuoc = value;
        }
        public string urlDownloadInvoice { get; set; } = "";
        public int lenghtKeyInvoice { get; set; } = 20;

        public v_QTongHopHoaDonCuoiNgay VQTongHopHoaDonCuoiNgay { get; set; } = v_QTongHopHoaDonCuoiNgay.None;
        public v_GetTokenVat V_GetTokenVat { get; set; } = v_GetTokenVat.GetWhenExpired;
        public v_SendOK_UpdateThuchiAsPortal VSendOK_UpdateThuchiAsPortal { get; set; } = v_SendOK_UpdateThuchiAsPortal.Co;

        #region Viettel

        private PELBETOR.Entity.HosFees.Hddt.Viettel.SellerInfo fSellerInfoViettel = null;
        /// <summary>
        /// Created on first read when the backing field is null and kept afterwards, in the same
        /// way as the SerialInv getters.
        /// </summary>
        public PELBETOR.Entity.HosFees.Hddt.Viettel.SellerInfo SellerInfoViettel
        {
            get
            {
                if (fSellerInfoViettel.IsNull()) fSellerInfoViettel = new PELBETOR.Entity.HosFees.Hddt.Viettel.SellerInfo();
                return fSellerInfoViettel;
            }

            set => fSellerInfoViettel = value;
        }

        public v_UserCreateInvoice VUserCreateInvoice { get; set; } = v_UserCreateInvoice.NotUse;
        public v_TimeFormatViettel VTimeFormatViettel { get; set; } = v_TimeFormatViettel.UnixTime;
        #endregion
        public v_SendNamSinhViettel VSendNamSinhViettel { get; set; } = v_SendNamSinhViettel.Khong;
        public v_UsePhieuthutuin VUsePhieuthutuin { get; set; } = v_UsePhieuthutuin.Khong;
        public v_UseCreateDetailInvoiceKhongBHYT VUseCreateDetailInvoiceKhongBHYT { get; set; } = v_UseCreateDetailInvoiceKhongBHYT.Khong;
        public v_UsePhieuthutuinNhathuoc VUsePhieuthutuinNhathuoc { get; set; } = v_UsePhieuthutuinNhathuoc.Co;
        public v_ShowButtonSyncCuoiNgay VShowButtonSyncCuoiNgay { get; set; } = v_ShowButtonSyncCuoiNgay.ByDateSYS;
        public v_PhieuthuNoiBoSendHddt VPhieuthuNoiBoSendHddt { get; set; } = v_PhieuthuNoiBoSendHddt.Khong;
        public v_SendMabenhnhan VSendMabenhnhan { get; set; } = v_SendMabenhnhan.ByMabn;
        public v_NhathuocOptionInvoice VNhathuocOptionInvoice { get; set; } = v_NhathuocOptionInvoice.NoUseHoahao;
        public int VNhathuocOptionInvoiceCommonVat { get; set; } = 0;

        #region Nam 2023
        /// <summary>
        /// StringEnumConverter makes Newtonsoft.Json write this enum by member name, so renaming a
        /// member stops older saved settings from reading back. Enums without the attribute, such
        /// as VSendHddt, are written as numbers and depend on their numeric values instead.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public v_UseHddtBy v_UseHddtBy { get; set; } = PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.KXD;

        [JsonConverter(typeof(StringEnumConverter))]
        public v_InCode v_InCode { get; set; } = PELBETOR.Entity.HosFees.Hddt.v_InCode.None;

        [JsonConverter(typeof(StringEnumConverter))]
        public v_PhanCachSoTienLydothu v_PhanCachSoTienLydothu { get; set; } = PELBETOR.Entity.HosFees.Hddt.v_PhanCachSoTienLydothu.DauPhay;

        #endregion

        #region Nam 2024 08 tinh tien cho ILB


        /// <summary>
        /// Each V_KindDetailInvoice setting is paired with the string property after it; all four
        /// pairs start at NoUse and an empty string.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public V_KindDetailInvoice V_KindDetailInvoiceNgoaitru { get; set; } = V_KindDetailInvoice.NoUse;

        public string V_KindDetailInvoiceNgoaitruLoaibldv { get; set; } = "";

        [JsonConverter(typeof(StringEnumConverter))]
        public V_KindDetailInvoice V_KindDetailInvoiceNoitru { get; set; } = V_KindDetailInvoice.NoUse;
        public string V_KindDetailInvoiceNoitruLoaibldv { get; set; } = "";

        [JsonConverter(typeof(StringEnumConverter))]
        public V_KindDetailInvoice V_KindDetailInvoiceBANgoaitru { get; set; } = V_KindDetailInvoice.NoUse;
        public string V_KindDetailInvoiceBANgoaitruLoaibldv { get; set; } = "";

        [JsonConverter(typeof(StringEnumConverter))]
        public V_KindDetailInvoice V_KindDetailInvoiceDongboCuoingay { get; set; } = V_KindDetailInvoice.NoUse;
        public string V_KindDetailInvoiceDongboCuoingayLoaibldv { get; set; } = "";
        #endregion

        /// <summary>
        /// Only the DsTypeDownloads getter assigns this field, and it is never cleared, so the list
        /// reflects v_UseHddtBy as it was on the first read.
        /// </summary>
        private List<v_TypeDownloadInvoice> fDsTypeDownloads = null;

        /// <summary>
        /// Gom lại tránh tăng tiết nhiều
        /// </summary>
        [JsonIgnore]
        public List<v_TypeDownloadInvoice> DsTypeDownloads
        {
            get
            {
                if (fDsTypeDownloads.IsNull())
                {
                    fDsTypeDownloads = new List<v_TypeDownloadInvoice>();
                    fDsTypeDownloads.Add(v_TypeDownloadInvoice.ByPdf);
                    switch (this.v_UseHddtBy)
                    {
                        case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Vnpt:
                            fDsTypeDownloads.Add(v_TypeDownloadInvoice.ByHtml);
                            break;
                        case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Vat:
                            fDsTypeDownloads.Add(v_TypeDownloadInvoice.ByPdfRepresentation);
                            break;
                        case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Viettel:
                            fDsTypeDownloads.Add(v_TypeDownloadInvoice.ByPdfRepresentation);
                            break;
                        case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.EasyInvoice:
                            fDsTypeDownloads.Add(v_TypeDownloadInvoice.ByHtml);
                            break;
                        case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Viettak:
                            // This case is listed but adds nothing, so this provider gets only
                            // ByPdf.
                            break;
                        case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.HddtVinhHuy:
                            fDsTypeDownloads.Add(v_TypeDownloadInvoice.ByOpenUrl);
                            break;
                        case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Misa:
                            fDsTypeDownloads.Add(v_TypeDownloadInvoice.ByPdfRepresentation);
                            break;
                    }
                }
                return fDsTypeDownloads;
            }
        }
        public int DoDaiMasoTracuuHoadon { get; set; } = 10;

        [JsonConverter(typeof(StringEnumConverter))]
        public v_CreateAndPrintInvoiceButton V_CreateAndPrintInvoiceButton { get; set; } = v_CreateAndPrintInvoiceButton.NoUse;
        public v_CreateAndPrintInvoiceButtonByProcess V_CreateAndPrintInvoiceButtonByProcess { get; set; } = v_CreateAndPrintInvoiceButtonByProcess.InMain;

        public int? v_CreateAndPrintInvoiceButtonNumberWaitsBeforeDownload { get; set; } = 0;
        /// <summary>
        /// Has no initializer, so it is null until CreateNewOptionIfNull gives it default print
        /// settings.
        /// </summary>
        public PELBETOR.Entity.Common.OptionPrintV2 v_CreateAndPrintInvoiceButtonOptionPrintV2 { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public V_Thutudo_Thuesuat V_Thutudo_Thuesuat { get; set; } = V_Thutudo_Thuesuat.NotUse;
        public V_XoaHD_KhacTaiKhoan V_XoaHD_KhacTaiKhoan { get; set; } = V_XoaHD_KhacTaiKhoan.Chophep;
        public V_Replace_Char_BHYT V_Replace_Char_BHYT { get; set; } = V_Replace_Char_BHYT.Co;
        public V_NhapLyDoXoa V_NhapLyDoXoa { get; set; } = V_NhapLyDoXoa.Khong;
        public V_TuDongLayCCCD V_TuDongLayCCCD { get; set; } = V_TuDongLayCCCD.Khong;
        #region Constructor
        /// <summary>
        /// After CreateNewOptionIfNull, all seven OptionApi properties and the print option are
        /// set; assigning None to v_InCode only repeats its starting value.
        /// </summary>
        public Option()
        {
            CreateNewOptionIfNull();
            v_InCode = v_InCode.None;
        }

        /// <summary>
        /// Maps the enum to a fixed display label; any value other than Co and Khong gets the
        /// fallback label.
        /// </summary>
        public static string v_ApproveAndSignWhenSendInv_dg(v_ApproveAndSignWhenSendInv vApproveAndSignWhenSendInv)
        {
            switch (vApproveAndSignWhenSendInv)
            {
                case v_ApproveAndSignWhenSendInv.Co:
                    return "Có thực hiện";
                case v_ApproveAndSignWhenSendInv.Khong:
                    return "Không thực hiện (Phải lên Portal duyệt và ký)";
                default:
                    return "Chưa xác định";
            }
        }
        /// <summary>
        /// Same label pattern: None and TheoTaiKhoan have their own texts, and any other value gets
        /// the fallback.
        /// </summary>
        public static string v_QTongHopHoaDonCuoiNgay_dg(v_QTongHopHoaDonCuoiNgay vQTongHopHoaDonCuoiNgay)
        {
            switch (vQTongHopHoaDonCuoiNgay)
            {
                case v_QTongHopHoaDonCuoiNgay.None:
                    return "Không phân quyền";
                case v_QTongHopHoaDonCuoiNgay.TheoTaiKhoan:
                    return "Phân quyền theo tài khoản lập phiếu thu";
                default:
                    return "Chưa xác định";
            }
        }
        /// <summary>
        /// Removes every tab, line feed and carriage return anywhere in the five fields, not only
        /// at the ends, while spaces are kept. For example, a pasted value "ab\r\n" becomes "ab".
        /// Each field goes through toVString before the replace.
        /// </summary>
        public void RemoveSplashTNRInfoPortal()
        {
            string strRP = @"\t|\n|\r";
            urlPortal = Regex.Replace(urlPortal.toVString(), strRP, "");
            userName = Regex.Replace(userName.toVString(), strRP, "");
            password = Regex.Replace(password.toVString(), strRP, "");
            msthue = Regex.Replace(msthue.toVString(), strRP, "");
            urlPortalViewInvoice = Regex.Replace(urlPortalViewInvoice.toVString(), strRP, "");
        }
        #endregion

        public OptionApiVinhHuy OptionApiVinhHuy { get; set; }
        public OptionApiEasyInvoice OptionApiEasyInvoice { get; set; }
        public OptionApiViettel OptionApiViettel { get; set; }
        public OptionApiViettak OptionApiViettak { get; set; }
        public OptionApiVat OptionApiVat { get; set; }
        public OptionApiVnpt OptionApiVnpt { get; set; }
        public OptionApiMisa OptionApiMisa { get; set; }
        /// <summary>
        /// Gives each null provider option a new default instance and leaves existing ones
        /// untouched. The nested SellerInfoViettel and DsUsers checks run only when their parent
        /// was just created, so a parent that already exists keeps its nested values as they are,
        /// null included.
        /// </summary>
        public void CreateNewOptionIfNull()
        {
            if (OptionApiEasyInvoice.IsNull()) OptionApiEasyInvoice = new OptionApiEasyInvoice();
            if (OptionApiVat.IsNull()) OptionApiVat = new OptionApiVat();
            if (OptionApiViettak.IsNull()) OptionApiViettak = new OptionApiViettak();
            if (OptionApiViettel.IsNull())
            {
                OptionApiViettel = new OptionApiViettel();
                if (OptionApiViettel.SellerInfoViettel.IsNull()) OptionApiViettel.SellerInfoViettel = new PELBETOR.Entity.HosFees.Hddt.Viettel.SellerInfo();
            }
            if (OptionApiVinhHuy.IsNull())
            {
                OptionApiVinhHuy = new OptionApiVinhHuy();
                if (OptionApiVinhHuy.DsUsers.IsNull()) OptionApiVinhHuy.DsUsers = new List<OptionApiVinhHuyUser>();
            }
            if (OptionApiVnpt.IsNull()) OptionApiVnpt = new OptionApiVnpt();
            if (v_CreateAndPrintInvoiceButtonOptionPrintV2.IsNull())
            {
                // Default print settings: one copy, printing on, no printer name and the
                // Xemtruockhiin method.
                v_CreateAndPrintInvoiceButtonOptionPrintV2 = new Entity.Common.OptionPrintV2()
                {
                    copies = 1,
                    isPrint = true,
                    printername = "",
                    vPrintMethod = Entity.Common.v_PrintMethod.Xemtruockhiin
                };
            }
            if (this.OptionApiMisa.IsNull())
            {
                this.OptionApiMisa = new OptionApiMisa();
            }
        }
        /// <summary>
        /// Copies settings from an earlier Option by property name, then rebuilds one provider
        /// option from the source. The SaveByXFrmHisOption check reads this instance's v_InCode
        /// before the copy, and the copy itself then overwrites v_InCode with the source's value.
        /// </summary>
        public void ImportExistOption(PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option existsOptionHis)
        {
            if (this.v_InCode == PELBETOR.Entity.HosFees.Hddt.v_InCode.SaveByXFrmHisOption) return;
            if (existsOptionHis.IsNull()) return;

            // Reads each public property from the source with GetValueProperty and writes it here
            // with SetValue. Any exception is swallowed, so that property keeps its current value
            // and the loop goes on to the next one.
            foreach (var item in this.GetType().GetProperties())
            {
                try
                {
                    var value = existsOptionHis.GetValueProperty(item.Name);
                    item.SetValue(this, value, null);
                }
                catch { }
            }
            // Switches on v_UseHddtBy as just copied from the source. Four provider values rebuild
            // their option object through a constructor that takes the source Option, replacing
            // what the loop copied; any other value keeps the copied object.
            switch (v_UseHddtBy)
            {
                case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Vat:
                    OptionApiVat = new OptionApiVat(existsOptionHis);
                    break;
                case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Viettel:
                    OptionApiViettel = new OptionApiViettel(existsOptionHis);
                    break;
                case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.EasyInvoice:
                    OptionApiEasyInvoice = new OptionApiEasyInvoice(existsOptionHis);
                    break;
                case PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.Viettak:
                    OptionApiViettak = new OptionApiViettak(existsOptionHis);
                    break;
            }
        }
        /// <summary>
        /// Imports only when OptionApiVnpt is null or its UrlBusinessService is empty, so a
        /// non-empty UrlBusinessService blocks the whole import, not just that one object. During
        /// an import both series are rebuilt from the source's Pattern, Serial and Vatrate (through
        /// toInt16), InvoiceTypeCode is cleared, and MinValueSendWhenSaveOrPrint is set to 0
        /// instead of 200000.
        /// </summary>
        public void ImportExistOption(OptionHis existsOptionHis)
        {
            if (this.v_InCode == PELBETOR.Entity.HosFees.Hddt.v_InCode.SaveByXFrmHisOption) return;
            if (existsOptionHis.IsNull()) return;

            bool isValidCole = false;
            // Once the null case has matched, the !isValidCole guard skips the next test, so
            // UrlBusinessService is read only on a non-null OptionApiVnpt.
            if (!isValidCole && OptionApiVnpt.IsNull()) isValidCole = true;
            if (!isValidCole && OptionApiVnpt.IsNotNull() && OptionApiVnpt.UrlBusinessService.IsEmpty())
            {
                isValidCole = true;
            }
            if (isValidCole)
            {
                OptionApiVnpt = new OptionApiVnpt(existsOptionHis);
                VSendHddt = existsOptionHis.VSendHddt;
                sudung = existsOptionHis.sudung;

                // Both series take VSendHddt from the source's top-level value, not from a
                // per-series value.
                SerialInvVienphi = new SerialInv()
                {
                    TemplateNo = existsOptionHis.SerialInvVienphi.Pattern,
                    SerialNo = existsOptionHis.SerialInvVienphi.Serial,
                    VATRate = existsOptionHis.SerialInvVienphi.Vatrate.toInt16(),
                    InvoiceTypeCode = "",
                    VSendHddt = existsOptionHis.VSendHddt,
                    MinValueSendWhenSaveOrPrint = 0,
                    VSendKyhieuQuyenHoadon = existsOptionHis.SerialInvVienphi.VSendKyhieuQuyenHoadon,
                };
                SerialInvNhathuoc = new SerialInv()
                {
                    TemplateNo = existsOptionHis.SerialInvNhathuoc.Pattern,
                    SerialNo = existsOptionHis.SerialInvNhathuoc.Serial,
                    VATRate = existsOptionHis.SerialInvNhathuoc.Vatrate.toInt16(),
                    InvoiceTypeCode = "",
                    VSendHddt = existsOptionHis.VSendHddt,

                    MinValueSendWhenSaveOrPrint = 0,
                    VSendKyhieuQuyenHoadon = existsOptionHis.SerialInvNhathuoc.VSendKyhieuQuyenHoadon,
                };

                // Only these four flags, together with VSendHddt and sudung above, are copied;
                // every other setting on this instance stays as it was.
                VUsePhieuthutuin = existsOptionHis.VUsePhieuthutuin;
                VNhathuocOptionInvoice = existsOptionHis.VNhathuocOptionInvoice;
                VSendMabenhnhan = existsOptionHis.VSendMabenhnhan;
                VPhieuthuNoiBoSendHddt = existsOptionHis.VPhieuthuNoiBoSendHddt;
            }
        }

        /// <summary>
        /// Has no initializer and CreateNewOptionIfNull does not touch it, so it can be null after
        /// construction.
        /// </summary>
        public List<UserHddt> UserHddts { get; set; }
    }


    /// <summary>
    /// Holds one invoice series: template, serial, type code and VAT rate, plus sending rules.
    /// VATRate, VATRate_PhieuthuTong and RoundNumberTienThue start at -1, and both
    /// SerialInvTheoLoaiBLDV slots are created together with the object.
    /// </summary>
    public class SerialInv
    {
        #region Viettel

        public string TemplateNo { get; set; } = "";
        public string SerialNo { get; set; } = "";
        public string InvoiceTypeCode { get; set; } = "";
        public int VATRate { get; set; } = -1;

        #endregion


        /// <summary>
        /// Starts at 200000; the OptionHis import sets it to 0.
        /// </summary>
        public decimal MinValueSendWhenSaveOrPrint { get; set; } = 200000;

        public v_SendKyhieuQuyenHoadon VSendKyhieuQuyenHoadon { get; set; } = v_SendKyhieuQuyenHoadon.UseByOption;
        public bool UseSerialInvTheoLoaiBLDV { get; set; } = false;
        public SerialInvTheoLoaiBLDV SerialInvTheoLoaiBLDV_0 { get; set; } = new SerialInvTheoLoaiBLDV();

        public SerialInvTheoLoaiBLDV SerialInvTheoLoaiBLDV_1 { get; set; } = new SerialInvTheoLoaiBLDV();
        public v_UseSendInv_Form_XFrmVPNhaThuoc v_UseSendInv_Form_XFrmVPNhaThuoc { get; set; } = PELBETOR.Entity.HosFees.Hddt.v_UseSendInv_Form_XFrmVPNhaThuoc.NoUse;
        public int VATRate_PhieuthuTong { get; set; } = -1;
        public int RoundNumberTienThue { get; set; } = -1;
        public string VATRateCustom { get; set; } = "";
        public bool? IsUseVATRateCustom { get; set; } = false;
        public string VNhathuoc_StrKCT { get; set; } = "";
        #region Constructor
        /// <summary>
        /// Assigns "" again to three strings that their initializers already set; all other
        /// properties keep their initializer values.
        /// </summary>
        public SerialInv()
        {
            TemplateNo = "";
            SerialNo = "";
            InvoiceTypeCode = "";
        }
        #endregion
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value, unlike Option.VSendHddt,
        /// which starts at SendActiveByUser.
        /// </summary>
        public v_SendInv VSendHddt { get; set; }
    }
}
