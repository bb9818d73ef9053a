using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
    #region [ Database Entities ]
    // Declare a database entity.
    [Category("current")]
    public partial class bnnoitru
    {
        // Empty-parameter constructor.
        public bnnoitru()
        {
        }

        #region [ Properties ]
        /// <summary>
        /// Display.GroupName holds the column's database type, not a display group; changing it can
        /// change how the value is mapped to the inpatient table.
        /// </summary>
        [Display(GroupName = "varchar(20)")] public String mabn { get; set; }
        [Display(GroupName = "varchar(20)")] public String makb { get; set; }
        [Display(GroupName = "varchar(20)")] public String maba { get; set; }
        [Display(GroupName = "varchar(20)")] public String madv { get; set; }
        [Display(GroupName = "varchar(20)")] public String maphong { get; set; }
        [Display(GroupName = "varchar(20)")] public String maicd { get; set; }
        [Display(GroupName = "varchar")] public String kqcdoan { get; set; }
        [Display(GroupName = "varchar")] public String maicdp { get; set; }
        [Display(GroupName = "varchar")] public String kqcdoanp { get; set; }
        [Display(GroupName = "varchar")] public String maicdvv { get; set; }
        [Display(GroupName = "varchar")] public String kqcdoanvv { get; set; }
        [Display(GroupName = "varchar")] public String maicdpvv { get; set; }
        [Display(GroupName = "varchar")] public String kqcdoanpvv { get; set; }
        /// <summary>
        /// numeric(4,0) takes whole numbers from -9999 to 9999, so a fractional value or one of
        /// five digits will not fit the column.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")] public Decimal ngaybenh { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset date is DateTime.MinValue rather than null; the
        /// column has no time zone, so no offset is stored with the value.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")] public DateTime ngayvv { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngayrv { get; set; }
        [Display(GroupName = "varchar(20)")] public String soluu { get; set; }
        [Display(GroupName = "varchar(255)")] public String noigt { get; set; }
        [Display(GroupName = "varchar(20)")] public String makq { get; set; }
        [Display(GroupName = "varchar(20)")] public String mappdt { get; set; }
        [Display(GroupName = "varchar(20)")] public String mattdt { get; set; }
        [Display(GroupName = "varchar(20)")] public String matttv { get; set; }
        [Display(GroupName = "varchar(20)")] public String matgtv { get; set; }
        [Display(GroupName = "varchar(255)")] public String nguyennhantv { get; set; }
        [Display(GroupName = "varchar(20)")] public String maicdgp { get; set; }
        [Display(GroupName = "varchar")] public String kqcdoangp { get; set; }
        /// <summary>
        /// numeric(1,0) columns hold one digit, 0 to 9, even though the property is a full Decimal;
        /// a value such as 10 or 0.5 is wider than the column.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")] public Decimal namvien { get; set; }
        [Display(GroupName = "varchar(20)")] public String mahsba { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal ravien { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal khoahsba { get; set; }
        [Display(GroupName = "varchar(20)")] public String mabnc { get; set; }
        [Display(GroupName = "varchar(20)")] public String mabac { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal xoa { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngayxoa { get; set; }
        /// <summary>
        /// Month and year are kept as text of two and four characters, for example "07" and "2024";
        /// a longer string exceeds the column width.
        /// </summary>
        [Display(GroupName = "varchar(2)")] public String thangkt { get; set; }
        [Display(GroupName = "varchar(4)")] public String namkt { get; set; }
        [Display(GroupName = "varchar(255)")] public String cdoantd { get; set; }
        [Display(GroupName = "varchar(20)")] public String sogiuong { get; set; }
        [Display(GroupName = "varchar(255)")] public String tinhtrangvv { get; set; }
        [Display(GroupName = "varchar(255)")] public String lydovv { get; set; }
        [Display(GroupName = "varchar(20)")] public String huyetap { get; set; }
        /// <summary>
        /// numeric(6,2) keeps two decimal places and at most four digits before the point, for
        /// example 37.50, so 10000.00 does not fit.
        /// </summary>
        [Display(GroupName = "numeric(6,2)")] public Decimal nhietdo { get; set; }
        [Display(GroupName = "numeric(4,0)")] public Decimal mach { get; set; }
        [Display(GroupName = "numeric(6,2)")] public Decimal nhiptho { get; set; }
        [Display(GroupName = "varchar(500)")] public String dienbien { get; set; }
        [Display(GroupName = "varchar(20)")] public String manv { get; set; }
        [Display(GroupName = "varchar(20)")] public String maxt { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngaykcb { get; set; }
        [Display(GroupName = "varchar(20)")] public String manvvv { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal taibien { get; set; }
        [Display(GroupName = "varchar(20)")] public String matb { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal bienchung { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal giaiphau { get; set; }
        [Display(GroupName = "varchar(20)")] public String magp { get; set; }
        [Display(GroupName = "varchar(500)")] public String loidan { get; set; }
        [Display(GroupName = "varchar(20)")] public String maicdkgp { get; set; }
        [Display(GroupName = "varchar")] public String kqcdoankgp { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal tuvong { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngaygiotv { get; set; }
        [Display(GroupName = "varchar(20)")] public String buong { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal toangoaitru { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngaytoangoaitru { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal daintoangoaitru { get; set; }
        [Display(GroupName = "numeric(6,2)")] public Decimal chieucao { get; set; }
        [Display(GroupName = "numeric(6,2)")] public Decimal cannang { get; set; }
        [Display(GroupName = "varchar(40)")] public String iddienbien { get; set; }
        [Display(GroupName = "varchar(2)")] public String thangrv { get; set; }
        [Display(GroupName = "varchar(4)")] public String namrv { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal gioithieu { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal lannhapvien { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngayvao { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal khamnghiemtt { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngaytv { get; set; }
        [Display(GroupName = "varchar(20)")] public String maicdtv { get; set; }
        [Display(GroupName = "varchar(20)")] public String madvvv { get; set; }
        [Display(GroupName = "varchar(200)")] public String ghichu { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal travedieutri { get; set; }
        /// <summary>
        /// Declared as varchar(1000), not a timestamp, so any date text in it is kept as written
        /// and never read as a DateTime.
        /// </summary>
        [Display(GroupName = "varchar(1000)")] public String ngaytrave { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal phauthuat { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal thuthuat { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngayhen { get; set; }
        [Display(GroupName = "varchar(20)")] public String madvhen { get; set; }
        [Display(GroupName = "varchar(20)")] public String manvhen { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal henrv { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngaylap { get; set; }
        [Display(GroupName = "varchar(20)")] public String madt { get; set; }
        [Display(GroupName = "varchar(20)")] public String mathe { get; set; }
        /// <summary>
        /// The date column type stores no time of day, so any time part set on this DateTime has no
        /// place in the column.
        /// </summary>
        [Display(GroupName = "date")] public DateTime ngaybd { get; set; }
        [Display(GroupName = "date")] public DateTime ngaykt { get; set; }
        [Display(GroupName = "varchar(20)")] public String macc { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal tuyen { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal hangbv { get; set; }
        [Display(GroupName = "varchar(20)")] public String mabvdk { get; set; }
        [Display(GroupName = "varchar(20)")] public String mabvkb { get; set; }
        [Display(GroupName = "varchar(20)")] public String manoicap { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal themoi { get; set; }
        [Display(GroupName = "varchar(20)")] public String manoigt { get; set; }
        /// <summary>
        /// numeric(5,2) allows up to 999.99 with two decimals, for example 80.00; the type alone
        /// does not hold the value to 100.
        /// </summary>
        [Display(GroupName = "numeric(5,2)")] public Decimal ptthu { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal tngt { get; set; }
        [Display(GroupName = "varchar(20)")] public String socv { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal cbsv { get; set; }
        /// <summary>
        /// numeric(8,2) caps the amount at 999999.99, so a fee of a million or more does not fit.
        /// </summary>
        [Display(GroupName = "numeric(8,2)")] public Decimal tienthu { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal nhanphieu { get; set; }
        [Display(GroupName = "varchar(255)")] public String keluu { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal vanchuyen { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal nhanphieuxv { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal nhanbenhan { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal nkho { get; set; }
        /// <summary>
        /// This amount and the next differ in width: numeric(10,2) tops out at 99999999.99,
        /// numeric(14,2) at 999999999999.99.
        /// </summary>
        [Display(GroupName = "numeric(10,2)")] public Decimal tienhotro { get; set; }
        [Display(GroupName = "numeric(14,2)")] public Decimal tthotro { get; set; }
        /// <summary>
        /// numeric(10,0) keeps whole numbers only, so an amount with decimals does not fit this
        /// column.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")] public Decimal tienthu_ktc { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal bant { get; set; }
        /// <summary>
        /// Though declared numeric(1,0), this column holds a single digit, so a full year value of
        /// four digits does not fit.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")] public Decimal namsinh { get; set; }
        [Display(GroupName = "numeric(5,2)")] public Decimal ptthuxv { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal tuyenbv { get; set; }
        [Display(GroupName = "varchar(255)")] public String mahongheo { get; set; }
        [Display(GroupName = "numeric(5,2)")] public Decimal ptngansach { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal mienchitra { get; set; }
        [Display(GroupName = "varchar(10)")] public String dtss { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal cv2384 { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngaytaikham { get; set; }
        [Display(GroupName = "varchar(20)")] public String mayhct { get; set; }
        [Display(GroupName = "varchar(255)")] public String tenyhct { get; set; }
        [Display(GroupName = "numeric(3,0)")] public Decimal dain { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngayinphieu { get; set; }
        [Display(GroupName = "varchar(2)")] public String thang_qt { get; set; }
        [Display(GroupName = "varchar(4)")] public String nam_qt { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Decimal xuat_xml_917 { get; set; }
        /// <summary>
        /// Declared numeric(10,0), wider than the one-digit flags, so values up to 9999999999 fit.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")] public Decimal daguibyt { get; set; }
        [Display(GroupName = "numeric(10,0)")] public Decimal daguibhxh { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngaytachthe { get; set; }
        [Display(GroupName = "varchar(20)")] public String mabenhan { get; set; }
        [Display(GroupName = "numeric(6,2)")] public Decimal vongdau { get; set; }
        [Display(GroupName = "numeric(6,2)")] public Decimal vongnguc { get; set; }
        /// <summary>
        /// Plain varchar with no length, like the diagnosis text columns, so no width limit is
        /// declared here.
        /// </summary>
        [Display(GroupName = "varchar")] public String tvtruoc24h { get; set; }
        /// <summary>
        /// Unlike the dates above, these are Nullable, so an unset value is null instead of
        /// DateTime.MinValue; code reading them has to handle null.
        /// </summary>
        [Display(GroupName = "date")] public Nullable<DateTime> ngaymienct { get; set; }
        [Display(GroupName = "date")] public Nullable<DateTime> ngay5nam { get; set; }
        /// <summary>
        /// A nullable one-digit value: null is kept apart from 0, which a plain Decimal property
        /// could not do.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")] public Nullable<Decimal> sdnguonkhac { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Nullable<Decimal> tuyenxml { get; set; }
        /// <summary>
        /// The diagnosis sent in the insurance XML (AGiamDinh reads and writes these columns).
        /// </summary>
        [Display(GroupName = "varchar(500)")] public String kqcdoanxml { get; set; }
        [Display(GroupName = "varchar(255)")] public String maicdpxml { get; set; }
        [Display(GroupName = "varchar(20)")] public String maicdxml { get; set; }
        [Display(GroupName = "numeric(1,0)")] public Nullable<Decimal> thetam { get; set; }
        #endregion
    }
    #endregion
}
