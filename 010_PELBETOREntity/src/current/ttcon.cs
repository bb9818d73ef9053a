/*
 * Holds one wide record as plain settable properties with no behavior. The class is declared
 * partial, so another declaration in the same assembly and namespace can add members to this type.
 * Its text keys maba, mabame, makbme and mabnme sit alongside numeric(1,0) codes, money-like whole
 * numbers of up to fourteen digits, percentages with two decimals, and both date and timestamp
 * columns. Only the last three properties are nullable decimals, so only they can show that no
 * value was set.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class ttcon
    {
        /// <summary>
        /// This constructor sets nothing. Strings therefore start as null, decimals as 0, DateTimes
        /// as DateTime.MinValue, and the three decimal? properties as null.
        /// </summary>
        public ttcon()
        {
        }

        /// <summary>
        /// thutu is text, not a number. When sorted as strings, "10" comes before "2" unless the
        /// values are zero-padded.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string thutu { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }

        [Display(GroupName = "varchar(100)")]
        public string hoten { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mabame { get; set; }

        /// <summary>
        /// ngaysinh, ngaychinh and ngayinphieu are full timestamps, while ngaybd, ngaykt and
        /// ngaymienct are typed "date". All are non-nullable, so an unset value reads
        /// DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngaysinh { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal gioitinh { get; set; }

        [Display(GroupName = "varchar(40)")]
        public string giayks { get; set; }

        /// <summary>
        /// chieucao and cannang are numeric(5,0), whole numbers up to 99999. A value such as 3.2
        /// has a fraction the stated type does not allow; tssankhoa's cannang does allow one
        /// decimal place.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public decimal chieucao { get; set; }

        [Display(GroupName = "numeric(5,0)")]
        public decimal cannang { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maicd { get; set; }

        /// <summary>
        /// kqcdoan, maicdp and kqcdoanp state no length. In tongket15, the same maicdp is limited
        /// to 500 characters.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string kqcdoan { get; set; }

        [Display(GroupName = "varchar")]
        public string maicdp { get; set; }

        [Display(GroupName = "varchar")]
        public string kqcdoanp { get; set; }

        [Display(GroupName = "varchar(1000)")]
        public string dienbien { get; set; }

        /// <summary>
        /// These are varchar(10), whereas thang_qt and nam_qt below, like thangkt and namkt in the
        /// other classes, are limited to 2 and 4 characters.
        /// </summary>
        [Display(GroupName = "varchar(10)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string namkt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngayxoa { get; set; }

        [Display(GroupName = "varchar(40)")]
        public string iddienbien { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string makbme { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mabnme { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string madt { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string manv { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string tenmay { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngaychinh { get; set; }

        /// <summary>
        /// tuoi is numeric(3,0), whole numbers up to 999, and it is paired with the single-digit
        /// dvtuoi. The class does not tie the two together.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal tuoi { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal dvtuoi { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mathe { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal tuyen { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string macc { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string mabvdk { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string diachi { get; set; }

        /// <summary>
        /// numeric(5,2) gives three digits before the point and two after, so 80.00 and 999.99 fit
        /// but 1000 does not. ptngansach uses the same type.
        /// </summary>
        [Display(GroupName = "numeric(5,2)")]
        public decimal ptthu { get; set; }

        /// <summary>
        /// ngaybd and ngaykt are assigned independently, and no order between them is enforced
        /// here.
        /// </summary>
        [Display(GroupName = "date")]
        public System.DateTime ngaybd { get; set; }

        [Display(GroupName = "date")]
        public System.DateTime ngaykt { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string so { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string quyen { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal conthumay { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal socon { get; set; }

        [Display(GroupName = "varchar(200)")]
        public string tendudinh { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string nguoidd { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal soconsong { get; set; }

        [Display(GroupName = "varchar(200)")]
        public string suckhoe { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal solanin { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal loaitt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal vanchuyen { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string tenbvdk { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string manoicap { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string tennoicap { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal nhanphieuxv { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal nhanbenhan { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal nkho { get; set; }

        /// <summary>
        /// tienhotro and tienthu_ktc are numeric(10,0), with a maximum of 9999999999. tthotro is
        /// numeric(14,0) and allows four more digits. The decimal type holds all three ranges
        /// without loss.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal tienhotro { get; set; }

        [Display(GroupName = "numeric(14,0)")]
        public decimal tthotro { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public decimal tienthu_ktc { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal namsinh { get; set; }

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

        [Display(GroupName = "varchar(255)")]
        public string noigt { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string giayxacnhan { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string giaychungsinh { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal hienthi { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mayhct { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string tenyhct { get; set; }

        [Display(GroupName = "numeric(5,0)")]
        public decimal dain { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngayinphieu { get; set; }

        /// <summary>
        /// thang_qt and nam_qt are limited to 2 and 4 characters. As text, "9" sorts after "10"
        /// unless the value is padded to "09".
        /// </summary>
        [Display(GroupName = "varchar(2)")]
        public string thang_qt { get; set; }

        [Display(GroupName = "varchar(4)")]
        public string nam_qt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal xuat_xml_917 { get; set; }

        /// <summary>
        /// daguibyt and daguibhxh are numeric(10,0), so they accept whole values of up to ten
        /// digits rather than the single digit used by most numeric(1,0) members here.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal daguibyt { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public decimal daguibhxh { get; set; }

        [Display(GroupName = "date")]
        public System.DateTime ngaymienct { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal actSms { get; set; }

        /// <summary>
        /// sdnguonkhac, tuyenxml and thetam are decimal? and read null until set, which keeps "not
        /// set" distinct from 0. Reading .Value while HasValue is false throws
        /// InvalidOperationException.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? sdnguonkhac { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal? tuyenxml { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal? thetam { get; set; }

    }
}
