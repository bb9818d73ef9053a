/*
 * Invoice providers, serialized by name. The first nine take 0 to 8, with None at 7 rather than 0,
 * so the default is Vnpt. ADInvPos onward are numbered 9 to 19.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [Serializable]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_UseHddtBy
    {
        Vnpt,

        Vat,

        Viettel,

        EasyInvoice,

        Viettak,

        HddtVinhHuy,

        Misa,

        None,

        KXD,
        VNPTHddtPortal = Vnpt,
        VNPT = Vnpt,
        VatPortal = Vat,
        VAT = Vat,
        ViettakInvoice = Viettak,
        HddtEasyInvoice = EasyInvoice,
        Unknown = KXD,
        NotUsedHddt = None,
        ADInvPos = 9,
        HdmKhac = 10,
        MInvoice = 11,
        By_Cong = 12,
        PmYeuCau_52 = 13,
        Office365 = 14,
        MPOS = 15,
        PmChoPhep_51 = 16,
        UseByPortal = 17,
        UseGroupHddt = 18,
        UseHddt = 19,
        VnptEfy = Vnpt,
        ViettelApi = Viettel,
        /// <summary>
        /// VnptPortal equals Vat (1), not Vnpt (0), unlike VNPTHddtPortal and VnptEfy.
        /// </summary>
        VnptPortal = Vat,
        ViettakPos = Viettak,
    }
}
