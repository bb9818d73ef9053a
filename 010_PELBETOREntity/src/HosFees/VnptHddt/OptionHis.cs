/*
 * Holds the invoice-integration settings as one serializable object: enum options with defaults,
 * service URLs and account fields, and two SerialInv blocks. The constructor and the getters keep
 * both SerialInv properties filled even after an empty value is assigned.
 * RemoveSplashTNRInfoPortal runs only when called and strips tab, line-feed and carriage-return
 * characters from the connection and account strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Common;
using PELBETOR.Entity.HosFees.Hddt;
using System.Text.RegularExpressions;

namespace PELBETOR.Entity.HosFees.VnptHddt
{
    public class OptionHis
    {
        public bool sudung { get; set; } = false;

        public OptionHis()
        {
            SerialInvVienphi = new SerialInv();
            SerialInvNhathuoc = new SerialInv();
            // Here v_UseHddtBy.Vnpt names the enum member. When a property shares its type's name,
            // C# lets a member access after that name resolve to the type.
            v_UseHddtBy = v_UseHddtBy.Vnpt;
        }

        public v_SendInv VSendHddt { get; set; } = v_SendInv.SendActiveByUser;

        public v_PrintInvoice vPrintInvoice { get; set; } = v_PrintInvoice.Phieuthu;

        public v_PrintDirect vPrintDirect { get; set; } = v_PrintDirect.Direct;

        public int? Copies { get; set; } = 1;

        public v_UsePhieuthutuin VUsePhieuthutuin { get; set; } = v_UsePhieuthutuin.Khong;

        public v_PhieuthuNoiBoSendHddt VPhieuthuNoiBoSendHddt { get; set; } = v_PhieuthuNoiBoSendHddt.Khong;

        public v_SendMabenhnhan VSendMabenhnhan { get; set; } = v_SendMabenhnhan.ByMabn;

        public v_NhathuocOptionInvoice VNhathuocOptionInvoice { get; set; } = v_NhathuocOptionInvoice.NoUseHoahao;

        public int VNhathuocOptionInvoiceCommonVat { get; set; } = 0;

        /// <summary>
        /// The converter writes and reads this enum by member name rather than by number, so
        /// renaming a member breaks settings JSON that is already stored.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public v_UseHddtBy v_UseHddtBy { get; set; } = v_UseHddtBy.Vnpt;

        public string UrlPublishService { get; set; }

        public string UrlBusinessService { get; set; }

        public string UrlPortalService { get; set; }

        public string UrlPortal { get; set; }

        public string Wsusername { get; set; }

        public string Wspassword { get; set; }

        public string CAdminusername { get; set; }

        public string CAdminpassword { get; set; }

        public string UrlCAdmin { get; set; }

        private SerialInv fSerialInvVienphi = null;

        public SerialInv SerialInvVienphi
        {
            get
            {
                // When IsNull() reports the backing field empty, whether at the start or after a
                // later assignment, it is replaced with a new SerialInv before being returned.
                if (fSerialInvVienphi.IsNull()) SerialInvVienphi = new SerialInv();
                return fSerialInvVienphi;
            }
            set { fSerialInvVienphi = value; }
        }

        private SerialInv fSerialInvNhathuoc = null;

        public SerialInv SerialInvNhathuoc
        {
            get
            {
                if (fSerialInvNhathuoc.IsNull()) fSerialInvNhathuoc = new SerialInv();
                return fSerialInvNhathuoc;
            }
            set { fSerialInvNhathuoc = value; }
        }

        public void RemoveSplashTNRInfoPortal()
        {
            // As a C# string this becomes the regex \t|\n|\r, which matches single tab, LF and CR
            // characters anywhere in a value, not only at its ends.
            var os = "\\t|\\n|\\r";
            // Each value goes through toVString before the replace, and the result is written
            // back, so after the call each property holds the stripped text.
            UrlPublishService = Regex.Replace(UrlPublishService.toVString(), os, "");
            UrlBusinessService = Regex.Replace(UrlBusinessService.toVString(), os, "");
            UrlPortalService = Regex.Replace(UrlPortalService.toVString(), os, "");
            UrlPortal = Regex.Replace(UrlPortal.toVString(), os, "");
            Wsusername = Regex.Replace(Wsusername.toVString(), os, "");
            Wspassword = Regex.Replace(Wspassword.toVString(), os, "");
            CAdminusername = Regex.Replace(CAdminusername.toVString(), os, "");
            CAdminpassword = Regex.Replace(CAdminpassword.toVString(), os, "");
            UrlCAdmin = Regex.Replace(UrlCAdmin.toVString(), os, "");
        }
    }
}
