/*
 * Flat data row for one stock movement in the stock report, with no logic. It carries the values
 * nhapxuat classifies, such as movement code, KhoChan and KhoLe, TuTruc with ToaTuTruc, MaKH,
 * MaBN, prices, quantity, NhanCT and DaIn, plus the report fields BC_MaKhoCP and vBCXNT.
 */
using System;

namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class PSHDXN_IEV2
    {
        public PSHDXN_IEV2() { }

        public string MaHH { get; set; }

        public string LoaiXN { get; set; }

        public string KhoChan { get; set; }

        public string KhoLe { get; set; }

        public decimal GiaVat { get; set; }

        public decimal GiaNhap { get; set; }

        public decimal GiaXuat { get; set; }

        public decimal SoLuong { get; set; }

        public decimal ThanhTien { get; set; }

        public decimal ToaTuTruc { get; set; }

        public string TuTruc { get; set; }

        public decimal NoiTru { get; set; }

        public string MaKH { get; set; }

        public string MaBN { get; set; }

        public string SoHD { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime NgayHD { get; set; }

        public string KyHieu { get; set; }

        public decimal LoaiToa { get; set; }

        public decimal NhanCT { get; set; }

        public decimal DaIn { get; set; }

        public string LoaiXN_init { get; set; }

        public string BC_MaKhoCP { get; set; }

        /// <summary>
        /// Held as a string, like BCKhoCP.vBCXNTString, not as the v_BCXNT type.
        /// </summary>
        public string vBCXNT { get; set; }

        public string ThangKT { get; set; }

        public string NamKT { get; set; }

        public string KhoCPC { get; set; }


    }
}
