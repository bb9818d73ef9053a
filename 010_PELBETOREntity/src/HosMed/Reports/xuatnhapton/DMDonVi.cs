/*
 * Plain data row for a unit catalog entry, with no logic: codes, names and contact fields as
 * strings, and flags and types as decimal. nhapxuat documents its tendv as coming from this table.
 */
namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class DMDonVi
    {
        public DMDonVi() { }

        public string MaDV { get; set; }

        public string TenDV { get; set; }

        public string DiaChi { get; set; }

        public string DienThoai { get; set; }

        public string Fax { get; set; }

        public string MaThue { get; set; }

        public decimal BaoCao { get; set; }

        public string VietNgan { get; set; }

        public decimal LoaiDV { get; set; }

        public decimal TrangThai { get; set; }

        public decimal KhoaDuoc { get; set; }

        public string DieuTri { get; set; }

        public string KhoCP { get; set; }

        public decimal CC { get; set; }

        public decimal KhuVucDacBiet { get; set; }

        public decimal KhoaKB { get; set; }

    }
}
