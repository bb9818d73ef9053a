/*
 * Holds the data for a sheet about one patient's stay. It carries header fields for the patient,
 * ward, dates and diagnoses, eighteen numbered column labels, and a list of item rows. Each
 * OBPhieuCongKhaiChiTiet row describes one item with its unit price, grouping strings, eighteen
 * numbered quantities, eighteen numbered s values and two totals. Both classes hold data only, and
 * no member computes or checks anything.
 */
using License;
using System.Collections.Generic;

namespace PELBETOR.Entity.HosBHXH.OBThongTu
{
    public class OBPhieuCongKhai
    {
        #region PHIEU
        /// <summary>
        /// tensyt and tenbv are read from LicSupport when each instance is created, so every sheet
        /// starts with those names. Assigning them afterwards changes only that instance.
        /// </summary>
        public string tensyt { get; set; } = LicSupport.TenSYT;
        public string tenbv { get; set; } = LicSupport.TenBV;
        public string mabn { get; set; }
        public string makb { get; set; }
        public string maba { get; set; }
        public string sophieu { get; set; }
        public decimal soto { get; set; }
        public string khoa { get; set; }
        public string hotenbn { get; set; }
        public string ngaysinh { get; set; }
        public string gioitinh { get; set; }
        public string giuong { get; set; }
        public string buong { get; set; }
        public string ngayvv { get; set; }
        public string ngayrv { get; set; }

        public string maicd { get; set; }
        public string maicdp { get; set; }

        public string kqcdoan { get; set; }
        public string kqcdoanp { get; set; }
        /// <summary>
        /// kqcdoan_all is a separate field. Nothing here builds it from kqcdoan and kqcdoanp, so
        /// whoever fills the sheet must set all three.
        /// </summary>
        public string kqcdoan_all { get; set; }

        #region n1 ,...,n18
        /// <summary>
        /// n1 to n18 are strings with no defaults and start null. The row class has matching
        /// numbered soluong and s fields, and any link between a label and a row column is made by
        /// the code that fills them.
        /// </summary>
        public string n1 { get; set; }
        public string n2 { get; set; }
        public string n3 { get; set; }
        public string n4 { get; set; }
        public string n5 { get; set; }
        public string n6 { get; set; }
        public string n7 { get; set; }
        public string n8 { get; set; }
        public string n9 { get; set; }
        public string n10 { get; set; }
        public string n11 { get; set; }
        public string n12 { get; set; }
        public string n13 { get; set; }
        public string n14 { get; set; }
        public string n15 { get; set; }
        public string n16 { get; set; }
        public string n17 { get; set; }
        public string n18 { get; set; }
        #endregion

        public string title { get; set; }
        public string thangvv { get; set; }
        public string namvv { get; set; }
        /// <summary>
        /// Chitiet starts null, not empty, so code that adds rows must create the list first.
        /// </summary>
        public List<OBPhieuCongKhaiChiTiet> Chitiet { get; set; }
        #endregion
    }

    public class OBPhieuCongKhaiChiTiet
    {
        public string mahh { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }
        /// <summary>
        /// dongia and every amount in the row are decimal, so sums of them avoid binary
        /// floating-point rounding.
        /// </summary>
        public decimal dongia { get; set; }
        public string muc { get; set; }
        public string phan { get; set; }

        /// <summary>
        /// soluong_n1 to soluong_n18 and s1 to s18 default to 0, so columns that are never filled
        /// read as zero.
        /// </summary>
        public decimal soluong_n1 { get; set; }
        public decimal soluong_n2 { get; set; }
        public decimal soluong_n3 { get; set; }
        public decimal soluong_n4 { get; set; }
        public decimal soluong_n5 { get; set; }
        public decimal soluong_n6 { get; set; }
        public decimal soluong_n7 { get; set; }
        public decimal soluong_n8 { get; set; }
        public decimal soluong_n9 { get; set; }
        public decimal soluong_n10 { get; set; }
        public decimal soluong_n11 { get; set; }
        public decimal soluong_n12 { get; set; }
        public decimal soluong_n13 { get; set; }
        public decimal soluong_n14 { get; set; }
        public decimal soluong_n15 { get; set; }
        public decimal soluong_n16 { get; set; }
        public decimal soluong_n17 { get; set; }
        public decimal soluong_n18 { get; set; }
        public decimal s1 { get; set; }
        public decimal s2 { get; set; }
        public decimal s3 { get; set; }
        public decimal s4 { get; set; }
        public decimal s5 { get; set; }
        public decimal s6 { get; set; }
        public decimal s7 { get; set; }
        public decimal s8 { get; set; }
        public decimal s9 { get; set; }
        public decimal s10 { get; set; }
        public decimal s11 { get; set; }
        public decimal s12 { get; set; }
        public decimal s13 { get; set; }
        public decimal s14 { get; set; }
        public decimal s15 { get; set; }
        public decimal s16 { get; set; }
        public decimal s17 { get; set; }
        public decimal s18 { get; set; }

        /// <summary>
        /// tong and thanhtien are plain stored values. This class does not derive them from dongia
        /// or the numbered fields, so they must be set in step with those.
        /// </summary>
        public string cachuong { get; set; }
        public decimal tong { get; set; }
        public decimal thanhtien { get; set; }
    }
}
