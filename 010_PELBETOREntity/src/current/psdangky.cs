/*
 * Holds one row of the ps_dangky table as a plain object with a public get/set property per
 * column, and one derived read-only property. Most stored properties carry a Display attribute
 * whose GroupName records the column's SQL type, such as varchar(20), numeric(6,2) or timestamp
 * without time zone, and any code that reads the attribute can get that type from it. The C# types
 * do not enforce those lengths or ranges. The class is partial, so other declarations of psdangky
 * can add members to the same type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Bảng ps_dangky của PELBETOR
    /// </summary>
    [Category("current")]
    public partial class psdangky
    {

        /// <summary>
        /// The parameterless constructor sets nothing, so every string property starts as null,
        /// every non-nullable decimal as 0 and every non-nullable DateTime as DateTime.MinValue
        /// until the caller assigns real values.
        /// </summary>
        public psdangky() { }

        /// <summary>
        /// mabn, makb and maba are plain strings; the varchar(20) tag records the column width, but
        /// nothing in this class checks the length, so a longer string is accepted here.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        /// <summary>
        /// numeric(10,0) allows whole numbers of up to ten digits, and decimal holds that whole
        /// range where int would overflow above 2147483647.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal sott { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string mathe { get; set; }
        /// <summary>
        /// Columns tagged date map to DateTime, so ngaybd and ngaykt can carry a time of day in
        /// memory even though a date column keeps only the day.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime ngaybd { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaykt { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabvdk { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string macc { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madt { get; set; }
        /// <summary>
        /// tuoi is a numeric(3,0) count of at most three digits, and dvttuoi selects its unit;
        /// tuoibn below combines the two.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal tuoi { get; set; }
        /// <summary>
        /// dvttuoi is a single digit; tuoibn treats 1 and 2 as distinct units and reads any other
        /// value, including the default 0, as the third unit.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal dvttuoi { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string noigt { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string cdoantd { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string loaiqh { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string hotenqh { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string dienthoaiqh { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string diachiqh { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string huyetap { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal mach { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal nhiptho { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal khamdv { get; set; }
        /// <summary>
        /// tienck holds whole amounts up to 999999, and a seven-digit value fits the decimal here
        /// but exceeds the column's precision.
        /// </summary>
        [Display(GroupName = "numeric(6,0)")]
        public decimal tienck { get; set; }
        /// <summary>
        /// timestamp without time zone carries no offset, so ngaydk keeps whatever clock value is
        /// assigned, and this class does no conversion.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaydk { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ttkham { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maphong { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string sogiuong { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string tiepnhan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string tenmay { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        /// <summary>
        /// thangkt and namkt are strings of at most 2 and 4 characters, so they compare as text: a
        /// month written "5" does not equal one written "05".
        /// </summary>
        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }
        /// <summary>
        /// numeric(6,2) keeps two decimals and at most four digits before the point, so chieucao,
        /// vongdau, vongnguc and cannang can reach 9999.99.
        /// </summary>
        [Display(GroupName = "numeric(6,2)")]
        public decimal chieucao { get; set; }
        [Display(GroupName = "numeric(6,2)")]
        public decimal vongdau { get; set; }
        [Display(GroupName = "numeric(6,2)")]
        public decimal vongnguc { get; set; }
        [Display(GroupName = "numeric(6,2)")]
        public decimal cannang { get; set; }
        /// <summary>
        /// numeric(4,2) leaves two integer digits: 37.25 fits nhietdo, but 100.00 exceeds the
        /// column precision.
        /// </summary>
        [Display(GroupName = "numeric(4,2)")]
        public decimal nhietdo { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dathu { get; set; }
        [Display(GroupName = "numeric(6,0)")]
        public decimal tienskb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manvvv { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabvkb { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tuyen { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manoicap { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal themoi { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayrv { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ravien { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal cothe { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal giaycv { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal luongtt { get; set; }
        [Display(GroupName = "numeric(8,2)")]
        public decimal tienthu { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal luubenh { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal taikham { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaybdhen { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaytaikham { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal cotk { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manoigt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal psphaitra { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal hangbv { get; set; }
        [Display(GroupName = "numeric(5,2)")]
        public decimal ptthu { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal uutien { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tngt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal cbsv { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime giodk { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal nhanphieu { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madvhd { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal vanchuyen { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal tienthu_ktc { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string bacluong { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bant { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal namsinh { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal lydoct { get; set; }
        /// <summary>
        /// A bare varchar tag, as on ghichu, chuyenmon, kqcdoan and the ksk conclusion fields
        /// below, gives no length bound, unlike the sized columns.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string ghichu { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal chuyentuyenduoi { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal chandoanphuhop { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal chandoankhacbiet { get; set; }
        [Display(GroupName = "varchar")]
        public string chuyenmon { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal phanhoi { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maicdtd { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tuyenbv { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string mahongheo { get; set; }
        [Display(GroupName = "numeric(5,2)")]
        public decimal ptngansach { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal mienchitra { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string dtss { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal cv2384 { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string giayxacnhan { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string giaychungsinh { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bntaikham { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thang_qt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string nam_qt { get; set; }
        [Display(GroupName = "varchar")]
        public string kqcdoan { get; set; }
        [Display(GroupName = "varchar(15)")]
        public string maicd { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string maicdp { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tinhtrang { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayinphieu { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string madv_inphieu { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal dain { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xuat_xml_917 { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal daguibyt { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal daguibhxh { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maphonghd { get; set; }
        [Display(GroupName = "varchar")]
        public string ketluan_ksk { get; set; }
        [Display(GroupName = "varchar")]
        public string phanloai_ksk { get; set; }
        [Display(GroupName = "varchar")]
        public string manv_ketluan_ksk { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal trangthai_ketluan_ksk { get; set; }
        [Display(GroupName = "varchar")]
        public string manv_dang_ket_luan { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dieutriopc { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaymienct { get; set; }
        [Display(GroupName = "varchar(40)")]
        public string taikhoan_inphieu { get; set; }
        /// <summary>
        /// tuoibn has only a getter and is recomputed on every read from tuoi and dvttuoi. A
        /// dvttuoi of 1 picks "Tuổi" and 2 picks "Tháng"; any other value, including the default 0,
        /// picks "Ngày". The pattern "{0} {1}", tuoi and that word are passed to the toVFormat
        /// extension from PELBETOR.Common, so for tuoi 5 and dvttuoi 2 the arguments are 5 and
        /// "Tháng". It has no setter and no Display attribute, unlike the column properties.
        /// </summary>
        public string tuoibn { get { return "{0} {1}".toVFormat(tuoi, dvttuoi.Equals(1) ? "Tuổi" : dvttuoi.Equals(2) ? "Tháng" : "Ngày"); } }
        [Display(GroupName = "varchar(50)")]
        public string mayhct { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenyhct { get; set; }
        /// <summary>
        /// From here several properties are nullable, so an unset value stays null instead of
        /// becoming 0 or DateTime.MinValue, and readers must check for null before using .Value.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime? ngay5nam { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? sdnguonkhac { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? tuyenxml { get; set; }
        /// <summary>
        /// kqcdoanp has no Display attribute, so, as with tuoibn, no column type is recorded for
        /// it.
        /// </summary>
        public string kqcdoanp { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal? thetam { get; set; }
        /// <summary>
        /// Tuberculosis fields of the visit, read by the insurance XML (AGiamDinh).
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? benhnhan_lao { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabv_dieutri_lao { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaychungnhan_lao { get; set; }
    }
}
