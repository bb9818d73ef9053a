/*
 * Flat data class for one row, where each settable property sits on one line with its SQL type
 * text in Display GroupName. Unlike the other classes here, the numeric and date properties are
 * nullable, so a missing value stays null instead of collapsing to 0 or DateTime.MinValue. The
 * only logic is hotennv, which joins two stored name parts into one display string.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmnhanvien
    {
        public dmnhanvien() { }
        /// <summary>
        /// Attribute and property share a line, and the GroupName string is the only place in this
        /// class where a column's type and length are recorded, so changing a column means editing
        /// that text.
        /// </summary>
        [Display(GroupName = "varchar(20)")] public string manv { get; set; }
        [Display(GroupName = "varchar(255)")] public string holot { get; set; }
        [Display(GroupName = "varchar(255)")] public string holot_thuan { get; set; }
        [Display(GroupName = "varchar(255)")] public string ten { get; set; }
        [Display(GroupName = "varchar(20)")] public string taikhoan { get; set; }
        /// <summary>
        /// matkhau is sized varchar(500), far wider than taikhoan's varchar(20), so the stored form
        /// may run to 500 characters.
        /// </summary>
        [Display(GroupName = "varchar(500)")] public string matkhau { get; set; }
        [Display(GroupName = "varchar(255)")] public string diachi { get; set; }
        [Display(GroupName = "varchar(255)")] public string dienthoainb { get; set; }
        [Display(GroupName = "varchar(255)")] public string mobile { get; set; }
        [Display(GroupName = "varchar(255)")] public string dienthoair { get; set; }
        [Display(GroupName = "varchar(255)")] public string email { get; set; }
        /// <summary>
        /// bytea maps to byte[], so chuky, like hinhnv below, holds raw bytes with no size limit
        /// from the column type and is null when absent.
        /// </summary>
        [Display(GroupName = "bytea")] public byte[] chuky { get; set; }
        [Display(GroupName = "varchar(2)")] public string loai { get; set; }
        [Display(GroupName = "varchar(20)")] public string macv { get; set; }
        [Display(GroupName = "varchar(20)")] public string matd { get; set; }
        [Display(GroupName = "varchar(20)")] public string mack { get; set; }
        [Display(GroupName = "varchar(20)")] public string madv { get; set; }
        /// <summary>
        /// decimal? here, unlike the non-nullable flags in dmbenhvien, so null means no value set
        /// while 0 is a stored digit of this numeric(1,0) column.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")] public decimal? icd { get; set; }
        [Display(GroupName = "varchar(2)")] public string trangthai { get; set; }
        [Display(GroupName = "varchar(2)")] public string duockham { get; set; }
        [Display(GroupName = "varchar(50)")] public string manvnb { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? gioitinh { get; set; }
        /// <summary>
        /// madantoc has the same varchar(20) type as dmdantoc.madt.
        /// </summary>
        [Display(GroupName = "varchar(20)")] public string madantoc { get; set; }

        [Display(GroupName = "varchar(10)")] public string ma_medisoft { get; set; }

        [Display(GroupName = "varchar(50)")] public string bidanh { get; set; }
        [Display(GroupName = "bytea")] public byte[] hinhnv { get; set; }
        /// <summary>
        /// A date column holds no time of day, and null here means unset rather than
        /// DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "date")] public DateTime? ngaysinh { get; set; }
        [Display(GroupName = "varchar(255)")] public string noisinh { get; set; }
        [Display(GroupName = "varchar(20)")] public string maxa { get; set; }
        [Display(GroupName = "varchar(255)")] public string quequan { get; set; }
        [Display(GroupName = "varchar(255)")] public string tamtru { get; set; }
        [Display(GroupName = "varchar(20)")] public string cmnd { get; set; }
        [Display(GroupName = "date")] public DateTime? ngaycap { get; set; }
        [Display(GroupName = "varchar(255)")] public string noicap { get; set; }
        /// <summary>
        /// comuabhxh and the other numeric(1,0) values hold a single digit, -9 to 9, or null.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")] public decimal? comuabhxh { get; set; }
        [Display(GroupName = "varchar(20)")] public string sobhxh { get; set; }
        [Display(GroupName = "date")] public DateTime? ngaycapsobhxh { get; set; }
        [Display(GroupName = "date")] public DateTime? ngaythamgiabhxh { get; set; }
        [Display(GroupName = "varchar(255)")] public string noicapsobhxh { get; set; }
        [Display(GroupName = "date")] public DateTime? ngayvaolam { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? thuviec { get; set; }
        [Display(GroupName = "varchar(20)")] public string mabc { get; set; }
        [Display(GroupName = "varchar(20)")] public string maqg { get; set; }
        [Display(GroupName = "varchar(20)")] public string matg { get; set; }
        [Display(GroupName = "varchar(20)")] public string mahn { get; set; }
        [Display(GroupName = "varchar(20)")] public string matpgd { get; set; }
        [Display(GroupName = "varchar(20)")] public string matp { get; set; }
        [Display(GroupName = "varchar(20)")] public string macs { get; set; }
        [Display(GroupName = "varchar(20)")] public string mahv { get; set; }
        [Display(GroupName = "varchar(20)")] public string maxltd { get; set; }
        [Display(GroupName = "varchar(20)")] public string tinhoc { get; set; }
        [Display(GroupName = "varchar(20)")] public string mact { get; set; }
        [Display(GroupName = "varchar(20)")] public string maql { get; set; }
        [Display(GroupName = "varchar(20)")] public string mahe { get; set; }
        [Display(GroupName = "varchar(20)")] public string mahechuyenmon { get; set; }
        [Display(GroupName = "varchar(20)")] public string mavanbang { get; set; }
        [Display(GroupName = "varchar(255)")] public string sotruong { get; set; }
        [Display(GroupName = "varchar(255)")] public string congviec { get; set; }
        [Display(GroupName = "varchar(20)")] public string msthue { get; set; }
        [Display(GroupName = "varchar(20)")] public string sotk { get; set; }
        [Display(GroupName = "varchar(255)")] public string ghichusotk { get; set; }
        [Display(GroupName = "varchar(20)")] public string manh { get; set; }
        [Display(GroupName = "date")] public DateTime? ngaynhapngu { get; set; }
        [Display(GroupName = "date")] public DateTime? ngayxuatngu { get; set; }
        [Display(GroupName = "varchar(20)")] public string maquanham { get; set; }
        [Display(GroupName = "varchar(20)")] public string maquandoi { get; set; }
        [Display(GroupName = "varchar(20)")] public string madanhhieu { get; set; }
        [Display(GroupName = "varchar(20)")] public string hangthuongbinh { get; set; }
        [Display(GroupName = "varchar(255)")] public string suckhoe { get; set; }
        [Display(GroupName = "varchar(20)")] public string nhommau { get; set; }
        /// <summary>
        /// numeric(6,2) allows four integer digits and two decimals, so chieucao and cannang go up
        /// to 9999.99, and the column rounds finer values to hundredths.
        /// </summary>
        [Display(GroupName = "numeric(6,2)")] public decimal? chieucao { get; set; }
        [Display(GroupName = "numeric(6,2)")] public decimal? cannang { get; set; }
        /// <summary>
        /// varchar with no length is unbounded, so the free-text properties from here through
        /// tunhanxet take text of any length.
        /// </summary>
        [Display(GroupName = "varchar")] public string quatrinhcongtac { get; set; }
        [Display(GroupName = "varchar")] public string lichsubanthantruoc { get; set; }
        [Display(GroupName = "varchar")] public string lichsubanthansau { get; set; }
        [Display(GroupName = "varchar")] public string vochongcon { get; set; }
        [Display(GroupName = "varchar")] public string giadinh { get; set; }
        [Display(GroupName = "varchar")] public string giadinhvochong { get; set; }
        [Display(GroupName = "varchar")] public string kinhte { get; set; }
        [Display(GroupName = "varchar")] public string tunhanxet { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? hrm { get; set; }
        /// <summary>
        /// numeric(3,0) caps stt at three digits, -999 to 999.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")] public decimal? stt { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? dongbhtn { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? dongbhxh_bhyt { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? qlbv { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? qldd { get; set; }
        [Display(GroupName = "varchar(255)")] public string chungchikhac { get; set; }
        [Display(GroupName = "date")] public DateTime? ngaytuyendung { get; set; }
        [Display(GroupName = "varchar(255)")] public string noituyendung { get; set; }
        [Display(GroupName = "varchar(255)")] public string hotenkhongdau { get; set; }
        /// <summary>
        /// ptgiupviec, ptphu and ptchinh share numeric(6,2), up to 9999.99 with two decimals.
        /// </summary>
        [Display(GroupName = "numeric(6,2)")] public decimal? ptgiupviec { get; set; }
        [Display(GroupName = "numeric(6,2)")] public decimal? ptphu { get; set; }
        [Display(GroupName = "numeric(6,2)")] public decimal? ptchinh { get; set; }
        [Display(GroupName = "varchar(50)")] public string macc_hanhnghe_cv2348 { get; set; }
        /// <summary>
        /// numeric(6,0) holds up to six digits, so userenrollnumber stays within -999999 to 999999
        /// though decimal? allows more.
        /// </summary>
        [Display(GroupName = "numeric(6,0)")] public decimal? userenrollnumber { get; set; }
        /// <summary>
        /// The staff member's account at the insurance gateway, and whether the card check may use it
        /// for the whole unit (api_bhxh_donvi) or the whole hospital (api_bhxh_benhvien).
        /// </summary>
        [Display(GroupName = "varchar(255)")] public string api_bhxh_username { get; set; }
        [Display(GroupName = "varchar(255)")] public string api_bhxh_password { get; set; }
        /// <summary>
        /// api_bhxh_donvi and api_bhxh_benhvien are nullable numeric(1,0) digits, so each is null,
        /// 0 or another single digit.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")] public decimal? api_bhxh_donvi { get; set; }
        [Display(GroupName = "numeric(1,0)")] public decimal? api_bhxh_benhvien { get; set; }

        /// <summary>
        /// hotennv is computed on each read, has no setter and no Display GroupName, and joins
        /// holot and ten with one space. For example, holot "A" and ten "B" give "A B". A null part
        /// becomes empty, so holot null and ten "B" give " B" with a leading space, and both null
        /// give " ".
        /// </summary>
        public string hotennv => holot + " " + ten;
    }
}
