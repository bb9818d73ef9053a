/*
 * Configuration objects for several electronic-invoice service connections. Each class groups
 * portal URLs, credentials, a tax code and behaviour switches, and property initialisers supply
 * most defaults, so string fields start as "" rather than null. Most classes also have a
 * constructor that copies the five shared connection fields (urlPortal, userName, password,
 * msthue, urlPortalViewInvoice) from an existing Option. When that argument fails IsNotNull(), the
 * instance keeps its defaults. Nested option objects are created eagerly, lazily or not at all,
 * depending on the class, so callers must check which ones can be null.
 */
using System.Collections.Generic;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis
{
    public class OptionApiVinhHuy
    {
        /// <summary>
        /// Shared default download template containing a brace placeholder that nothing here
        /// substitutes. Instances copy it when they are constructed, so reassigning this static
        /// field later affects only instances created afterwards.
        /// </summary>
        public static string downloadInvoiceByMaTracuuDefault = "https://ehoadondientu.com/Tracuu.aspx?ma={matracuuhoadon}";
        public string downloadInvoiceByMaTracuu { get; set; } = downloadInvoiceByMaTracuuDefault;

        /// <summary>
        /// Both the property initialiser and this constructor assign the same template. The
        /// constructor's assignment runs after the initialiser, so the result is identical either
        /// way.
        /// </summary>
        public OptionApiVinhHuy()
        {
            // AdminUser is always non-null after default construction. DsUsers has no initialiser
            // and stays null until a caller assigns a list.
            AdminUser = new OptionApiVinhHuyUser();
            downloadInvoiceByMaTracuu = downloadInvoiceByMaTracuuDefault;
        }

        public string account { get; set; }
        public string accountpwd { get; set; }
        public string linkWS { get; set; }
        public List<OptionApiVinhHuyUser> DsUsers { get; set; }
        public string portalUrl { get; set; }
        public OptionApiVinhHuyUser AdminUser { get; set; }
    }
    /// <summary>
    /// Plain credential holder with no defaults, so all three strings are null until set.
    /// </summary>
    public class OptionApiVinhHuyUser
    {
        public OptionApiVinhHuyUser()
        {
        }

        public string username { get; set; }
        public string password { get; set; }
        public string serial { get; set; }
    }
    public class OptionApiEasyInvoice
    {
        public string urlPortal { get; set; } = "";
        public string userName { get; set; } = "";
        public string password { get; set; } = "";
        public string msthue { get; set; } = "";
        public string urlPortalViewInvoice { get; set; } = "";
        /// <summary>
        /// Nullable flag that defaults to true. The Option constructor below does not copy it, so
        /// it stays true there as well.
        /// </summary>
        public bool? is_sent_serial { get; set; } = true;
        public OptionApiEasyInvoice()
        {
        }

        /// <summary>
        /// Copies only the five shared connection fields. If existOption fails IsNotNull(), every
        /// string stays "" and is_sent_serial stays true.
        /// </summary>
        public OptionApiEasyInvoice(Option existOption)
        {
            if (existOption.IsNotNull())
            {
                this.urlPortal = existOption.urlPortal;
                this.userName = existOption.userName;
                this.password = existOption.password;
                this.msthue = existOption.msthue;
                this.urlPortalViewInvoice = existOption.urlPortalViewInvoice;
            }
        }
    }
    public class OptionApiViettel
    {
        /// <summary>
        /// KindAuth defaults to Basic both here and in the parameterless constructor.
        /// V_PortalNhaThuoc defaults to SuDungChungBenhVien.
        /// </summary>
        public V_Viettel_KindAuth KindAuth { get; set; } = V_Viettel_KindAuth.Basic;
        public string urlPortal { get; set; } = "";
        public string userName { get; set; } = "";
        public string password { get; set; } = "";
        public string msthue { get; set; } = "";
        public string urlPortalViewInvoice { get; set; } = "";
        public V_PortalNhaThuoc V_PortalNhaThuoc { get; set; } = V_PortalNhaThuoc.SuDungChungBenhVien;

        /// <summary>
        /// The nested drugstore options start as null, and no constructor here creates them.
        /// </summary>
        public OptionApiViettelNhathuoc OptionApiViettelNhathuoc { get; set; } = null;
        /// <summary>
        /// The initialiser leaves this list null. Only the parameterless constructor replaces it
        /// with an empty list, so an instance built from an Option still has null here.
        /// </summary>
        public List<Hddt.Viettel.Metadatav2Option> Metadatav2Options { get; set; } = null;

        /// <summary>
        /// Backing field for the lazily created SellerInfoViettel below.
        /// </summary>
        private Hddt.Viettel.SellerInfo fSellerInfoViettel = null;

        public OptionApiViettel()
        {
            this.KindAuth = V_Viettel_KindAuth.Basic;
            Metadatav2Options = new List<Hddt.Viettel.Metadatav2Option>();
        }

        /// <summary>
        /// Copies the five shared fields, while KindAuth, V_PortalNhaThuoc and the nested drugstore
        /// options keep their initialiser values.
        /// </summary>
        public OptionApiViettel(Option existOption)
        {
            if (existOption.IsNotNull())
            {
                this.urlPortal = existOption.urlPortal;
                this.userName = existOption.userName;
                this.password = existOption.password;
                this.msthue = existOption.msthue;
                this.urlPortalViewInvoice = existOption.urlPortalViewInvoice;
                if (existOption.SellerInfoViettel.IsNotNull())
                {
                    // Passes the source seller info through ToJsonNewtonSerialize and then
                    // ToJsonNewtonDeSerialize into a SellerInfo, rather than assigning the source
                    // object's reference.
                    SellerInfoViettel = existOption.SellerInfoViettel.ToJsonNewtonSerialize().ToJsonNewtonDeSerialize<Hddt.Viettel.SellerInfo>();
                }
            }
        }

        /// <summary>
        /// The getter creates an empty SellerInfo on first read whenever
        /// fSellerInfoViettel.IsNull() holds, so reads never return null. Setting null resets the
        /// field, and the next read creates a fresh empty instance.
        /// </summary>
        public Hddt.Viettel.SellerInfo SellerInfoViettel
        {
            get
            {
                if (fSellerInfoViettel.IsNull()) fSellerInfoViettel = new Hddt.Viettel.SellerInfo();

                return fSellerInfoViettel;
            }
            set
            {
                fSellerInfoViettel = value;
            }
        }
    }
    /// <summary>
    /// Drugstore variant with the same credential fields and the same lazy seller info. It has no
    /// portal selector, no metadata list and no copy constructor.
    /// </summary>
    public class OptionApiViettelNhathuoc
    {
        public V_Viettel_KindAuth KindAuth { get; set; } = V_Viettel_KindAuth.Basic;
        public string urlPortal { get; set; } = "";
        public string userName { get; set; } = "";
        public string password { get; set; } = "";
        public string msthue { get; set; } = "";
        public string urlPortalViewInvoice { get; set; } = "";

        private Hddt.Viettel.SellerInfo fSellerInfoViettel = null;

        public OptionApiViettelNhathuoc()
        {

        }

        /// <summary>
        /// Same lazy pattern as the hospital class: when the field is null, a read creates and
        /// stores a new empty SellerInfo.
        /// </summary>
        public Hddt.Viettel.SellerInfo SellerInfoViettel
        {
            get
            {
                if (fSellerInfoViettel.IsNull()) fSellerInfoViettel = new Hddt.Viettel.SellerInfo();

                return fSellerInfoViettel;
            }
            set
            {
                fSellerInfoViettel = value;
            }
        }
    }
    public class OptionApiViettak
    {
        public string urlPortal { get; set; } = "";
        public string userName { get; set; } = "";
        public string password { get; set; } = "";
        public string msthue { get; set; } = "";
        public string urlPortalViewInvoice { get; set; } = "";

        public OptionApiViettak()
        {
        }

        /// <summary>
        /// Copies only the five shared fields and leaves them "" when existOption fails
        /// IsNotNull().
        /// </summary>
        public OptionApiViettak(Option existOption)
        {
            if (existOption.IsNotNull())
            {
                this.urlPortal = existOption.urlPortal;
                this.userName = existOption.userName;
                this.password = existOption.password;
                this.msthue = existOption.msthue;
                this.urlPortalViewInvoice = existOption.urlPortalViewInvoice;
            }
        }
    }
    public class OptionApiVat
    {
        public string urlPortal { get; set; } = "";
        public string userName { get; set; } = "";
        public string password { get; set; } = "";
        public string msthue { get; set; } = "";
        public string urlPortalViewInvoice { get; set; } = "";
        /// <summary>
        /// Behaviour switches with their defaults. Hospital and drugstore each get their own
        /// ImportAndPublishInv and LoaiHDLap values, and both start at the same members.
        /// </summary>
        public V_VAT_UseCreateAndDownloadInv V_VAT_UseCreateAndDownloadInv { get; set; } = V_VAT_UseCreateAndDownloadInv.Co;
        public V_VAT_SendTuoiBn V_VAT_SendTuoiBn { get; set; } = V_VAT_SendTuoiBn.Khong;
        public V_VAT_usernamecreator V_VAT_usernamecreator { get; set; } = V_VAT_usernamecreator.Taikhoan;
        public V_VAT_DetailLyDoThuongVaDichVu V_VAT_DetailLyDoThuongVaDichVu { get; set; } = V_VAT_DetailLyDoThuongVaDichVu.Khong;
        public V_VATApDungTT78 V_VATApDungTT78 { get; set; } = V_VATApDungTT78.Khong;
        public V_VATImportAndPublishInv V_VATImportAndPublishInv { get; set; } = V_VATImportAndPublishInv.ImportAndPublishInv;
        public V_VATImportAndPublishInv V_VATImportAndPublishInvNhaThuoc { get; set; } = V_VATImportAndPublishInv.ImportAndPublishInv;
        public V_VATLoaiHDLap V_VATLoaiHDLap { get; set; } = V_VATLoaiHDLap.Sale;
        public V_VATLoaiHDLap V_VATLoaiHDLapNhaThuoc { get; set; } = V_VATLoaiHDLap.Sale;


        /// <summary>
        /// These fields and the rounding setting below are never filled by the Option constructor,
        /// so callers must assign them directly.
        /// </summary>
        public string urlMTT { get; set; } = "";
        public string clientIdMTT { get; set; } = "";
        public string clientSecretMTT { get; set; } = "";
        public string msthueMTT { get; set; } = "";
        public string msthueMTTNhaThuoc { get; set; } = "";
        /// <summary>
        /// Integer setting that defaults to 0.
        /// </summary>
        public int VATRoundNumberTienThueNhaThuoc { get; set; } = 0;

        public string urlInvoiceRepresentationPdf { get; set; } = "";

        public OptionApiVat()
        {
        }

        /// <summary>
        /// Copies only the five shared connection fields. All enum switches, MTT fields and
        /// urlInvoiceRepresentationPdf keep their initialiser defaults.
        /// </summary>
        public OptionApiVat(Option existOption)
        {
            if (existOption.IsNotNull())
            {
                this.urlPortal = existOption.urlPortal;
                this.userName = existOption.userName;
                this.password = existOption.password;
                this.msthue = existOption.msthue;
                this.urlPortalViewInvoice = existOption.urlPortalViewInvoice;
            }
        }
    }
    public class OptionApiVnpt
    {
        public string UrlPublishService { get; set; } = "";
        public string UrlBusinessService { get; set; } = "";
        public string UrlPortalService { get; set; } = "";
        public string UrlPortal { get; set; } = "";
        public string Wsusername { get; set; } = "";
        public string Wspassword { get; set; } = "";
        public string CAdminusername { get; set; } = "";
        public string CAdminpassword { get; set; } = "";
        public string UrlCAdmin { get; set; } = "";
        public v_PrintInvoice vPrintInvoice { get; set; } = v_PrintInvoice.Phieuthu;
        public v_PrintDirect vPrintDirect { get; set; } = v_PrintDirect.Direct;

        /// <summary>
        /// Nullable copy count that defaults to 1. The OptionHis constructor overwrites it with
        /// optionHis.Copies, which may be null.
        /// </summary>
        public int? Copies { get; set; } = 1;

        public V_VNPTImportKhachhang V_VNPTImportKhachhang { get; set; } = V_VNPTImportKhachhang.Co;

        public V_VNPTValueOfKindOfService V_VNPTValueOfKindOfService { get; set; } = V_VNPTValueOfKindOfService.Rong;

        public V_VNPTChangeXMLProduct_AmoutToTotal V_VNPTChangeXMLProduct_AmoutToTotal { get; set; } = V_VNPTChangeXMLProduct_AmoutToTotal.Khong;

        public V_VNPTImportAndPublishInv V_VNPTImportAndPublishInv { get; set; } = V_VNPTImportAndPublishInv.ImportAndPublishInv;

        public V_VNPTLoaiHD V_VNPTLoaiHD { get; set; } = V_VNPTLoaiHD.BinhThuong;
        public string MTT32_ComName { get; set; } = "";
        public string MTT32_ComAddress { get; set; } = "";
        public string MTT32_ComTaxCode { get; set; } = "";

        /// <summary>
        /// Drugstore counterparts of the hospital settings above. No constructor shown fills them,
        /// so they stay "" or at their enum defaults until assigned.
        /// </summary>
        public V_VNPTImportAndPublishInv V_VNPTImportAndPublishInv_Nhathuoc { get; set; } = V_VNPTImportAndPublishInv.ImportAndPublishInv;
        public string MTT32_ComName_Nhathuoc { get; set; } = "";
        public string MTT32_ComAddress_Nhathuoc { get; set; } = "";
        public string MTT32_ComTaxCode_Nhathuoc { get; set; } = "";
        public string UrlPublishService_Nhathuoc { get; set; } = "";
        public string UrlBusinessService_Nhathuoc { get; set; } = "";
        public string UrlPortalService_Nhathuoc { get; set; } = "";
        public string UrlPortal_Nhathuoc { get; set; } = "";
        public string Wsusername_Nhathuoc { get; set; } = "";
        public string Wspassword_Nhathuoc { get; set; } = "";
        public string CAdminusername_Nhathuoc { get; set; } = "";
        public string CAdminpassword_Nhathuoc { get; set; } = "";
        public string UrlCAdmin_Nhathuoc { get; set; } = "";

        public OptionApiVnpt()
        {
        }

        /// <summary>
        /// Copies the connection, credential and print fields from optionHis. The import-customer
        /// switch, kind of service, amount-to-total switch, MTT32 company fields and every
        /// _Nhathuoc field keep their initialiser values.
        /// </summary>
        public OptionApiVnpt(VnptHddt.OptionHis optionHis)
        {
            if (optionHis.IsNotNull())
            {
                this.UrlPublishService = optionHis.UrlPublishService;
                this.UrlBusinessService = optionHis.UrlBusinessService;
                this.UrlPortalService = optionHis.UrlPortalService;
                this.UrlPortal = optionHis.UrlPortal;
                this.Wsusername = optionHis.Wsusername;
                this.Wspassword = optionHis.Wspassword;
                this.CAdminusername = optionHis.CAdminusername;
                this.CAdminpassword = optionHis.CAdminpassword;
                this.UrlCAdmin = optionHis.UrlCAdmin;
                this.vPrintInvoice = optionHis.vPrintInvoice;
                this.vPrintDirect = optionHis.vPrintDirect;
                this.Copies = optionHis.Copies;
                // These three assignments repeat the initialiser defaults, so the publish mode and
                // invoice kind stay at their defaults whatever optionHis holds.
                this.V_VNPTImportAndPublishInv = V_VNPTImportAndPublishInv.ImportAndPublishInv;
                this.V_VNPTImportAndPublishInv_Nhathuoc = V_VNPTImportAndPublishInv.ImportAndPublishInv;
                this.V_VNPTLoaiHD = V_VNPTLoaiHD.BinhThuong;
            }
        }
    }
    public class OptionApiMisa
    {
        public string appid { get; set; } = "";
        public string taxcode { get; set; } = "";
        public string username { get; set; } = "";
        public string password { get; set; } = "";

        /// <summary>
        /// The e-sign options are created by this initialiser and then replaced by a second fresh
        /// instance in the constructor. The seller options are created only here. Neither starts
        /// null.
        /// </summary>
        public OptionApiMisaESign OptionApiMisaESign { get; set; } = new OptionApiMisaESign();
        public OptionApiMisaSeller OptionApiMisaSeller { get; set; } = new OptionApiMisaSeller();

        public string MEAPIV3URL { get; set; } = "";
        public string MECODEAPIV3URL { get; set; } = "";
        public string MEDownloadURL { get; set; } = "";
        public string MESearchURL { get; set; } = "";
        /// <summary>
        /// Nullable feature flags. Only IsInvoiceCode starts true; the other four start false.
        /// </summary>
        public bool? IsInvoiceCode { get; set; } = true;
        public bool? UseGetCertificateFromStore { get; set; } = false;
        public bool? IsUseCalThueSuat { get; set; } = false;
        public bool? IsUseMTT { get; set; } = false;
        public bool? IsUseHSM { get; set; } = false;

        public OptionApiMisa()
        {
            this.OptionApiMisaESign = new OptionApiMisaESign();
        }

        /// <summary>
        /// Unlike the other strings in this class, urlPortal has no initialiser and is null by
        /// default.
        /// </summary>
        public string urlPortal { get; set; }
    }
    public class OptionApiMisaESign
    {
        public string username { get; set; } = "";
        public string pass { get; set; } = "";
        public string passcode { get; set; } = "";
        public string certBase64 { get; set; } = "";
        public string certPass { get; set; } = "";

        public OptionApiMisaESign()
        {
        }
    }
    public class UserHddt
    {
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Builds one asterisk per character of Password.toVString(), so a four-character value
        /// becomes four asterisks. The real characters are never returned.
        /// </summary>
        public string PasswordShow
        {
            get
            {
                return new string('*', Password.toVString().Length);
            }
        }
        public string UsernameHddt { get; set; } = "";
        public UserHddt()
        {
        }
    }
    /// <summary>
    /// Seller identity strings, all defaulting to "".
    /// </summary>
    public class OptionApiMisaSeller
    {
        public string SellerLegalName { get; set; } = "";
        public string SellerAddressLine { get; set; } = "";
        public string SellerBankAccount { get; set; } = "";
        public string SellerBankName { get; set; } = "";
    }
}
