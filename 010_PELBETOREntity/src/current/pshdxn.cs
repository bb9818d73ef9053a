/*
 * Declares a flat data record with no behaviour: every member is an auto-property and the
 * constructor is empty. Most column properties carry a Display attribute whose GroupName gives a
 * SQL type. Unlike chungtu, most value-type properties here are non-nullable, so a new instance
 * reads 0 for decimals and DateTime.MinValue for dates, and an unset value cannot be told apart
 * from a real 0. Only ngayxoa and sdnguonkhac accept null. Several names are shared with chungtu
 * but with different lengths or precisions.
 */
using System;
using System.Collections.Generic;


namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public partial class pshdxn
    {
        /// <summary>
        /// Starts as null with no Display attribute; a caller must assign a list before adding
        /// names, or Add will throw.
        /// </summary>
        public List<string> pay_payidUpdateFields { get; set; } = null;
        public pshdxn()
        {

        }

        /// <summary>
        /// Non-nullable Int64 with no Display attribute, so it reads 0 until set, whereas
        /// chungtu.oid reads null.
        /// </summary>
        public Int64 oid { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string sohd { get; set; }
        /// <summary>
        /// Non-nullable, so an unset ngayhd reads DateTime.MinValue instead of null. The GroupName
        /// date means the time of day is not kept.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"date")]
        public DateTime ngayhd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"date")]
        public DateTime ngaylap { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string loaixn { get; set; }
        /// <summary>
        /// varchar(10) here but varchar(20) in chungtu, so a chungtu madt of 11 to 20 characters
        /// exceeds this column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string madt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string makh { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string khochan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string khole { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal noitru { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string madv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string maphong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string mahh { get; set; }
        /// <summary>
        /// numeric(24,6) keeps six decimal places; giavat and giaban use the same type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,6)")]
        public decimal gianhap { get; set; }
        /// <summary>
        /// numeric(4,0) allows whole numbers up to 9999; unset, it reads 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(4,0)")]
        public decimal quidoi { get; set; }
        /// <summary>
        /// numeric(3,1) caps at 99.9 with one decimal, so 100.0 does not fit, although chungtu.vat
        /// at numeric(5,1) takes it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(3,1)")]
        public decimal vat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,6)")]
        public decimal giavat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,6)")]
        public decimal giaban { get; set; }
        /// <summary>
        /// numeric(5,2) allows up to 999.99.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(5,2)")]
        public decimal ck { get; set; }
        /// <summary>
        /// varchar(100) for solo, varchar(10) for handung and varchar(500) for visa. As elsewhere,
        /// these limits are only stated in GroupName.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(100)")]
        public string solo { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string handung { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(500)")]
        public string visa { get; set; }
        /// <summary>
        /// numeric(12,2) keeps two decimals, while theodon below keeps one, so 1.25 fits here but
        /// needs rounding there.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(12,2)")]
        public decimal soluong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(12,1)")]
        public decimal theodon { get; set; }
        /// <summary>
        /// tientvat, tienvat, tienck and thanhtien use the same numeric(24,2) as in chungtu, but
        /// here they are non-nullable and start at 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public decimal tientvat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public decimal tienvat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public decimal tienck { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public decimal thanhtien { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string taikhoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string tenmay { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string cachuong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string soctvp { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal xoa { get; set; }
        /// <summary>
        /// One of only two nullable value properties in this class, so it alone among the dates can
        /// stay null until set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public DateTime? ngayxoa { get; set; }
        /// <summary>
        /// Two- and four-character strings compared as text, as in chungtu.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(2)")]
        public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(4)")]
        public string namkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal khoaso { get; set; }
        /// <summary>
        /// numeric(16,4) keeps four decimals, so 0.12345 needs rounding.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(16,4)")]
        public decimal thu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal loaitoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string userin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string mathe { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string tutruc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal toatutruc { get; set; }
        /// <summary>
        /// numeric(6,0) caps at 999999, far narrower than capsoct.stt at numeric(32,0).
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(6,0)")]
        public decimal stt { get; set; }
        /// <summary>
        /// sang, trua, chieu and toi are numeric(14,1), each keeping one decimal place, so 0.25
        /// needs rounding to fit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(14,1)")]
        public decimal sang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(14,1)")]
        public decimal trua { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(14,1)")]
        public decimal chieu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(14,1)")]
        public decimal toi { get; set; }
        /// <summary>
        /// Non-nullable timestamp, so an unset value reads DateTime.MinValue; giolap, ngayin and
        /// ngayth_khoa behave the same.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayth { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(40)")]
        public string iddienbien { get; set; }
        /// <summary>
        /// varchar(255) here but varchar(20) in chungtu, so a long kyhieu copied to chungtu exceeds
        /// that column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string kyhieu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal nhanct { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal dain { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public DateTime giolap { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal tamin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal intoadieutri { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal travedieutri { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal toaxv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal toacon { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string macon { get; set; }
        /// <summary>
        /// giabhyt, giakc and thanhtienbhyt are numeric(24,6), matching chungtu.thanhtienbhyt in
        /// scale.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,6)")]
        public decimal giabhyt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,6)")]
        public decimal giakc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,6)")]
        public decimal thanhtienbhyt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal bhyt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal thuock { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public decimal inmaubhyt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string soctnb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal dutru { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal ttchinhtoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string sohdnb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal muangoai { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(9)")]
        public string manguon { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public decimal solanin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal tamkhoa { get; set; }
        /// <summary>
        /// varchar(5) here but varchar(255) in chungtu, so only values of up to five characters fit
        /// when moving from chungtu.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(5)")]
        public string thanhtoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string soctvphd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal bant { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayth_khoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(3,0)")]
        public decimal ptbanle { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(2)")]
        public string thang_qt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(4)")]
        public string nam_qt { get; set; }
        /// <summary>
        /// numeric(15,10) leaves five digits before the point and ten after. 0.1234567891 fits, but
        /// 0.12345678912 needs rounding, and 100000 does not fit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(15,10)")]
        public decimal ptcong { get; set; }
        /// <summary>
        /// Nullable, so unlike the other numeric(1,0) properties it can stay null rather than
        /// reading 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal? sdnguonkhac { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(200)")]
        public string pay_payid { get; set; }
        /// <summary>
        /// varchar(1024), the longest stated length in this class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(1024)")]
        public string lieu_dung { get; set; }

    }
}
