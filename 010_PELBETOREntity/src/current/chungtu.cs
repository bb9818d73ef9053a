/*
 * Declares a flat data record with no behaviour: every member is an auto-property and the
 * constructor is empty. Most column properties have a Display attribute whose GroupName gives a
 * SQL type, such as varchar(20), numeric(24,2), date or timestamp without time zone. Every
 * value-type property here is Nullable, so a new instance holds null throughout until it is set.
 * Many property names recur in pshdxn, but most of its values are non-nullable and several lengths
 * and precisions differ. Copying from this class into pshdxn therefore needs a choice for each
 * null and a check against the shorter limits.
 */
using System;
using System.Collections.Generic;


namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public partial class chungtu
    {
        /// <summary>
        /// Starts as null and has no Display attribute, unlike the column properties. A caller must
        /// assign a list before adding names to it, or Add will throw.
        /// </summary>
        public List<string> pay_payidUpdateFields { get; set; } = null;
        /// <summary>
        /// Sets nothing, so every property keeps its default: null for strings, nullable numbers,
        /// dates and the field list.
        /// </summary>
        public chungtu()
        {

        }

        /// <summary>
        /// Nullable&lt;long&gt; with no Display attribute, so it carries no SQL type text. It stays
        /// null until assigned, unlike pshdxn.oid, which starts at 0.
        /// </summary>
        public Nullable<long> oid { get; set; }
        /// <summary>
        /// The varchar lengths in GroupName are text only; a C# string is not cut or rejected here,
        /// so a 25-character sohd is accepted by this class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string sohd { get; set; }
        /// <summary>
        /// GroupName says date, so the column holds no time of day, although the DateTime can carry
        /// one; for example 14:30 on a given day keeps only the day.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"date")]
        public Nullable<DateTime> ngayhd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"date")]
        public Nullable<DateTime> ngaylap { get; set; }
        /// <summary>
        /// varchar(10) here and in pshdxn, but varchar(50) in capsoct, so a capsoct loaixn longer
        /// than 10 characters exceeds this column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string loaixn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string kyhieu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string thanhtoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string makh { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string madt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string manv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string madv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string maphong { get; set; }
        /// <summary>
        /// numeric(1,0) allows a single digit with no fraction, so values run from -9 to 9. The
        /// same limit holds for every numeric(1,0) property below.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> noitru { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string khochan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string khole { get; set; }
        /// <summary>
        /// numeric(24,2) keeps two decimal places. A decimal such as 10.125 has three, so it needs
        /// rounding to fit; the same applies to tienvat, tienck and thanhtien.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public Nullable<decimal> tientvat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public Nullable<decimal> tienvat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public Nullable<decimal> tienck { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,2)")]
        public Nullable<decimal> thanhtien { get; set; }
        /// <summary>
        /// numeric(2,0) allows whole numbers from -99 to 99, the same as taikham, solanin,
        /// inmaubhyt, ngayuongn and ngayuongh.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public Nullable<decimal> ngayuong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> dathu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> dain { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string chedoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string sinhhoat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> boan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> benhnang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> tresot { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> thobt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> phancm { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> trekhat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string ghichu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string maicd { get; set; }
        /// <summary>
        /// A plain varchar with no length, so GroupName gives no size limit; maicdp, kqcdoanp and
        /// chungtukemtheo follow this pattern.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar")]
        public string kqcdoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar")]
        public string maicdp { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar")]
        public string kqcdoanp { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> nhanct { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string manvg { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string manvn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string taikhoan { get; set; }
        /// <summary>
        /// varchar(20), while capsoct.tenmay is varchar(50) and dmmaytinh.tenmay is varchar(10), so
        /// a value moved between these classes can exceed the target column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string tenmay { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> xoa { get; set; }
        /// <summary>
        /// timestamp without time zone stores no offset, so a DateTime's Kind is not kept by the
        /// column; the same holds for ngayth, giolap, ngayin, ngayth_khoa and ngayxacnhan.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public Nullable<DateTime> ngayxoa { get; set; }
        /// <summary>
        /// thangkt and namkt are two- and four-character strings, not numbers, so they compare as
        /// text: "9" orders after "10" by character.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(2)")]
        public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(4)")]
        public string namkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public Nullable<decimal> taikham { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string soctnb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> loaitoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public Nullable<decimal> solanin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string userin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string tenkhbl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> gioitinhbl { get; set; }
        /// <summary>
        /// numeric(4,0) allows whole numbers up to 9999.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(4,0)")]
        public Nullable<decimal> tuoibl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> dvttuoibl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"date")]
        public Nullable<DateTime> ngaysinhbl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string diachibl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(60)")]
        public string tenbsbl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string dondathang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string tutruc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> toatutruc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string mathe { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public Nullable<DateTime> ngayth { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(40)")]
        public string iddienbien { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string kho { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public Nullable<DateTime> giolap { get; set; }
        /// <summary>
        /// numeric(5,1) allows up to 9999.9 with one decimal, wider than pshdxn.vat at
        /// numeric(3,1), which caps at 99.9. A value such as 150.0 fits here but not there.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(5,1)")]
        public Nullable<decimal> vat { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> tamin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> intoadieutri { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> travedieutri { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> toaxv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> toacon { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string macon { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> hinhthucck { get; set; }
        /// <summary>
        /// numeric(5,2) allows up to 999.99 with two decimals; 12.345 would need rounding.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(5,2)")]
        public Nullable<decimal> phantramck { get; set; }
        /// <summary>
        /// numeric(24,6) keeps six decimal places, unlike tientvat through thanhtien at
        /// numeric(24,2), so a value copied from here to those can lose digits.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,6)")]
        public Nullable<decimal> thanhtienbhyt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string sohdx { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> tratoa { get; set; }
        /// <summary>
        /// numeric(24,0) has no fractional part, so a value such as 12.5 has to be rounded to a
        /// whole number to fit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(24,0)")]
        public Nullable<decimal> thanhtientt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public Nullable<decimal> inmaubhyt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public Nullable<DateTime> ngayin { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> ttchinhtoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string sohdnb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> muangoai { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string macls { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(9)")]
        public string manguon { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(30)")]
        public string idchidinh { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> tamkhoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> ghino { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> bant { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public Nullable<DateTime> ngayth_khoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> dacopy { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public Nullable<decimal> datra { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar")]
        public string chungtukemtheo { get; set; }
        /// <summary>
        /// numeric(3,0) allows whole numbers from -999 to 999.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(3,0)")]
        public Nullable<decimal> ptbanle { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public Nullable<decimal> ngayuongn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(2,0)")]
        public Nullable<decimal> ngayuongh { get; set; }
        /// <summary>
        /// Same shapes as thangkt and namkt: a two-character and a four-character string, compared
        /// as text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(2)")]
        public string thang_qt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(4)")]
        public string nam_qt { get; set; }
        /// <summary>
        /// Has no Display attribute, so unlike its neighbours it carries no SQL type text.
        /// </summary>
        public string sobl_hddt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string taikhoanxacnhan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"timestamp without time zone")]
        public Nullable<DateTime> ngayxacnhan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string mayhct { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string tenyhct { get; set; }
        /// <summary>
        /// varchar(200), the same as pshdxn.pay_payid.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(200)")]
        public string pay_payid { get; set; }


	}
}
