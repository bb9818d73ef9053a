/*
 * TatCa is 0, ChiVienPhi 1 and ChiNhaThuoc 2, with two aliases. A larger enum in TongHopDV shares
 * this name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiVPNhaThuoc
    {
        TatCa,

        ChiVienPhi,

        ChiNhaThuoc,
        NhaThuoc = ChiNhaThuoc,
        BV = ChiVienPhi,
    }
}
