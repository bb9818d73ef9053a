/*
 * Holds one row of the dmcls record as a flat set of properties, each tagged through
 * Display.GroupName with the text of its column type. The first four properties are int and
 * default to 0, so they are never null; every other numeric property is Nullable<decimal>, where
 * null marks an absent value. The class only stores data: its amounts, flags, limits and
 * alternative codes are independent fields, and nothing here checks that they agree with one
 * another or with their declared precision.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmcls
    {

        /// <summary>
        /// int with a default of 0, while the column is numeric(5,0); that column holds at most
        /// five digits, so values must stay within -99999 to 99999 even though int allows far
        /// larger ones. sophuttraketqua below has the same limit.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public int sophutthuchienylenh { get; set; } = 0;

        [Display(GroupName = "numeric(5,0)")]
        public int sophuttraketqua { get; set; } = 0;

        /// <summary>
        /// Also defaults to 0; numeric(1,0) limits inphieuchuan to a single digit, -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public int inphieuchuan { get; set; } = 0;

        /// <summary>
        /// numeric(3,0) limits sttphieuchuan to -999 through 999.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public int sttphieuchuan { get; set; } = 0;

        public dmcls()
        {

        }


        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }

        /// <summary>
        /// macha has the same varchar(20) width as macls, so a value copied from one to the other
        /// always fits.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string macha { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string tencls { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string dvt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> bhyt { get; set; }

        /// <summary>
        /// giabh, giadan and giadv are numeric(20,0): whole numbers of up to 20 digits, so a column
        /// with scale 0 rounds any fractional part away; the ...07 and ...03 fields further down
        /// keep six decimals instead.
        /// </summary>
        [Display(GroupName = "numeric(20,0)")]
        public Nullable<decimal> giabh { get; set; }

        [Display(GroupName = "numeric(20,0)")]
        public Nullable<decimal> giadan { get; set; }

        [Display(GroupName = "numeric(20,0)")]
        public Nullable<decimal> giadv { get; set; }

        /// <summary>
        /// numeric(14,6) keeps six decimal places and up to eight digits before the point, so
        /// 12345678.123456 is the widest value it accepts.
        /// </summary>
        [Display(GroupName = "numeric(14,6)")]
        public Nullable<decimal> giausd { get; set; }

        [Display(GroupName = "numeric(20,0)")]
        public Nullable<decimal> stt { get; set; }

        [Display(GroupName = "numeric(20,0)")]
        public Nullable<decimal> mau { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mabl { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string kho { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string trisobt { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string ketqua { get; set; }

        /// <summary>
        /// min and max are numeric(10,5): five digits before the point and five after, up to
        /// 99999.99999; nothing in this class requires min to be at most max.
        /// </summary>
        [Display(GroupName = "numeric(10,5)")]
        public Nullable<decimal> min { get; set; }

        [Display(GroupName = "numeric(10,5)")]
        public Nullable<decimal> max { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> gioitinh { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> laybo { get; set; }

        [Display(GroupName = "numeric(20,0)")]
        public Nullable<decimal> sttxn { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> ktcao { get; set; }

        /// <summary>
        /// numeric(2,0), so slmau runs from -99 to 99.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public Nullable<decimal> slmau { get; set; }

        [Display(GroupName = "numeric(20,0)")]
        public Nullable<decimal> giavon { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> sudung { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> ldanh { get; set; }

        /// <summary>
        /// pttraituyen and songay below are numeric(3,0): whole numbers from -999 to 999.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public Nullable<decimal> pttraituyen { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> type { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> mienphi { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string macls2 { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> dongy { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maloaipt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> vattu { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> thuchien { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> nuagia { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public Nullable<decimal> songay { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> chiphint { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> dichvu { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string stt_byt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> thuchientay { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string tencls_tt50 { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string macls_byt { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public Nullable<decimal> tyle_tt { get; set; }

        /// <summary>
        /// tenthietbi is varchar with no length, so it has no declared size limit, unlike the
        /// fixed-width strings around it; ktmaicd and ktkqcdoan further down are declared the same
        /// way.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string tenthietbi { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> tt37 { get; set; }

        /// <summary>
        /// giadv07, giadan07, giabh07 and the three ...03 fields are numeric(20,6): up to 14 whole
        /// digits and six decimals, so they keep fractions that giabh, giadan and giadv round away,
        /// e.g. 1500.25 stays 1500.25 here but becomes 1500 in giadan.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public Nullable<decimal> giadv07 { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        public Nullable<decimal> giadan07 { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        public Nullable<decimal> giabh07 { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        public Nullable<decimal> giadv03 { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        public Nullable<decimal> giadan03 { get; set; }

        [Display(GroupName = "numeric(20,6)")]
        public Nullable<decimal> giabh03 { get; set; }

        /// <summary>
        /// Each ...bak field shares its stem with tt37, giabh, giadan, giadv or sudung, but not
        /// always its column type: giabhbak, giadanbak and giadvbak are numeric(10,0) instead of
        /// numeric(20,0), and sudungbak is numeric(10,0) instead of numeric(1,0), so a value moved
        /// from giabh into giabhbak must fit in ten digits.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> tt37bak { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public Nullable<decimal> giabhbak { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public Nullable<decimal> giadanbak { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public Nullable<decimal> giadvbak { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public Nullable<decimal> sudungbak { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string macls_tt37 { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string macls_td37 { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string mack { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string quyet_dinh_917 { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string cong_bo_917 { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string ma_gia_917 { get; set; }

        [Display(GroupName = "varchar(1000)")]
        public string diengiaicls { get; set; }

        /// <summary>
        /// numeric(12,2) keeps two decimals and up to ten whole digits, e.g. 1234567890.12 is the
        /// widest value.
        /// </summary>
        [Display(GroupName = "numeric(12,2)")]
        public Nullable<decimal> tiendm { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string tencls_rutgon { get; set; }

        /// <summary>
        /// giabh_cu is numeric(10,0), half the digits of giabh's numeric(20,0), so only giabh
        /// values of up to ten digits fit here.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public Nullable<decimal> giabh_cu { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> plbenh01bv { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> slphimxq { get; set; }

        [Display(GroupName = "varchar(15)")]
        public string ma_chi_so { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string ten_chi_so { get; set; }

        /// <summary>
        /// numeric(4,1) keeps one decimal and three whole digits, so the largest magnitude is
        /// 999.9; 12.5 fits exactly, while 12.55 is rounded by the column to one decimal.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public Nullable<decimal> ptmiengiam { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string macls_byt_qd7603 { get; set; }

        [Display(GroupName = "varchar")]
        public string ktmaicd { get; set; }

        [Display(GroupName = "varchar")]
        public string ktkqcdoan { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> nguonkhac { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> bc_tiendichvu { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> covid19 { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> loainguonkhac { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> loainguonbhyt { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string ma_nhom_cv2348 { get; set; }

        /// <summary>
        /// kttutuoi and ktdentuoi are numeric(3,0), each from -999 to 999; no code here ties the
        /// two values to each other.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public Nullable<decimal> kttutuoi { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public Nullable<decimal> ktdentuoi { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> vocamgayte { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string loaicpnoibo { get; set; }

        /// <summary>
        /// maicd9 and don_vi_do are varchar(50), wider than the varchar(20) used for maicd and
        /// macls, so a maicd9 value may be too long to fit a maicd field.
        /// </summary>
        [Display(GroupName = "varchar(50)")]
        public string maicd9 { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string don_vi_do { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string ma_xang_dau { get; set; }
    }

}
