/*
 * Plain data row for an item catalog entry, every field a string and no logic. nhapxuat documents
 * its dvt, tenhh, kho, diengiai, tennhom and tenkho as read from this catalog.
 */
namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class DMThuoc
    {
        public DMThuoc() { }
        /// <summary>
        /// Item code; the same name MaHH appears in DMKho, PSHDXN_IEV2 and TonKho_IEV2.
        /// </summary>
        public string MaHH { get; set; }

        public string HamLuong { get; set; }

        public string TenHH { get; set; }

        public string TenHC { get; set; }

        public string DVT { get; set; }

        public string GhiChu { get; set; }

        public string STT_BYT { get; set; }

        public string Ten_BYT { get; set; }

        public string MaHH_BYT { get; set; }

        public string SoDK { get; set; }

        public string Ao { get; set; }

        public string Kho { get; set; }

        public string KhoQL { get; set; }

        public string NhaSX { get; set; }

        public string NuocSX { get; set; }

        public string TenNoiNgoai { get; set; }

        public string NoiNgoai { get; set; }

        public string TenKho { get; set; }

        public string TenKhoQL { get; set; }

        public string TenNhom { get; set; }

        public string MaNhom { get; set; }

        public string TenNhaPP { get; set; }

        public string MaHHThau { get; set; }

        public string Ma_Hoat_Chat { get; set; }

        public string MaLoai { get; set; }

        public string NghienHT { get; set; }

    }
}
