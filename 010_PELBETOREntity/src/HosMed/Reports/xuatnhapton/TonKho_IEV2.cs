/*
 * Flat stock balance row per item and price, holding opening, inbound, outbound, closing and TonTT
 * quantities plus report store fields. Nothing here computes TonCuoi or checks it against TonDau,
 * Nhap and Xuat.
 */
namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class TonKho_IEV2
    {
        public TonKho_IEV2() { }

        public string MaHH { get; set; }

        public decimal GiaVat { get; set; }

        public decimal GiaXuat { get; set; }

        public decimal TonDau { get; set; }

        public decimal Nhap { get; set; }

        public decimal Xuat { get; set; }

        public decimal TonCuoi { get; set; }

        public decimal TonTT { get; set; }

        public string KhoCP { get; set; }

        public string MaDV { get; set; }

        public string BC_MaKhoCP { get; set; }

        public string vBCXNT { get; set; }

        public string HanDung { get; set; }

        public string ThangKT { get; set; }

        public string NamKT { get; set; }

        public string KhoCPC { get; set; }




    }
}
