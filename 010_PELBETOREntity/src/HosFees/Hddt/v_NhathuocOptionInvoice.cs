/*
 * Invoice options written to JSON by name. The first four take implicit values 0 to 3, and the
 * explicitly numbered members run from 4 to 19 with no gaps or aliases.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_NhathuocOptionInvoice
    {
        NoUseHoahao,

        UseNoDetail,

        UseDetailByCommonVat,

        UseDetailByVatDmthuoc,
        /// <summary>
        /// Numbering continues from 3. An implicit member added above this line would silently
        /// share 4 with CommonVat.
        /// </summary>
        CommonVat = 4,
        THay_bang_1_dong_thue_10_nhap = 5,
        DetailCommonVat = 6,
        PhieuBanLe = 7,
        PhieuBanLeV2 = 8,
        Dienbien = 9,
        DetailItemVat = 10,
        CommonThuchi = 11,
        THay_bang_1_dong_UUVxx = 12,
        OneLineCommonVat = 13,
        theo_dongia_khongvat_vat_hoadonbanle = 14,
        matdinh_vat_hoadonbanle = 15,
        SendByChungtu = 16,
        SendCommonVat = 17,
        SendCommonVat_And_DmkhoVat = 18,
        SendOneItem = 19,
    }
}
