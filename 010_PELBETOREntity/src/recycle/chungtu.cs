/*
 * Declares a second plain data carrier in the recycle namespace, again one auto-property per
 * database column with the SQL column type text held in each Display attribute's GroupName. Many
 * names match those on chidinhcls, such as mabn, madv, idchidinh, maicd, thangkt and nam_qt, and
 * where they match, the declared lengths and types are mostly the same. This class adds date-only
 * columns and wider numeric money columns of precision 24. The class keeps no logic: values go in
 * and out through the setters and getters unchanged.
 */
using System;
using System.ComponentModel;
namespace PELBETOR.Entity.recycle
{
    [Category("recycle")]
    public class chungtu
    {
        /// <summary>
        /// The parameterless constructor sets nothing, so strings start null, decimals zero and
        /// each DateTime at DateTime.MinValue.
        /// </summary>
        public chungtu ()
        {
        }


        /// <summary>
        /// varchar (20) caps sohd at 20 characters in the declared column type, a limit the C#
        /// string does not enforce.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string sohd{ get; set; }
        /// <summary>
        /// A date column holds no time of day, while the DateTime property still carries a time
        /// part, so any time set here has no place in the declared column type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngayhd{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngaylap{ get; set; }
        /// <summary>
        /// loaixn uses the same varchar (10) length as loaixn on chidinhcls.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string loaixn{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string kyhieu{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string thanhtoan{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabn{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string makh{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manv{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madv{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maphong{ get; set; }
        /// <summary>
        /// numeric(1,0) allows whole values from -9 to 9; it recurs across many later properties.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal noitru{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string khochan{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string khole{ get; set; }
        /// <summary>
        /// numeric(24,2) declares 22 integer digits and 2 fractional digits; C# decimal carries 28
        /// to 29 significant digits, so any value that fits the column also fits the property.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(24,2)")]
        public decimal tientvat{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(24,2)")]
        public decimal tienvat{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(24,2)")]
        public decimal tienck{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(24,2)")]
        public decimal thanhtien{ get; set; }
        /// <summary>
        /// numeric(2,0) allows whole values from -99 to 99; ngayuongn and ngayuongh share it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal ngayuong{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dathu{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dain{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string chedoan{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string sinhhoat{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal boan{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal benhnang{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tresot{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal thobt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal phancm{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal trekhat{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string ghichu{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maicd{ get; set; }
        /// <summary>
        /// Here the type text is varchar with no length, so no size bound is declared for kqcdoan.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string kqcdoan{ get; set; }
        /// <summary>
        /// maicdp is declared at 500 characters, wider than the 20 of maicd.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string maicdp{ get; set; }
        /// <summary>
        /// kqcdoanp's type text also names no length, like kqcdoan.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar ")]
        public string kqcdoanp{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal nhanct{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manvg{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manvn{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string taikhoan{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string tenmay{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal xoa{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt{ get; set; }
        /// <summary>
        /// taikham uses numeric(2,0), so its range is -99 to 99.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal taikham{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string soctnb{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal loaitoa{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal solanin{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string userin{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string tenkhbl{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal gioitinhbl{ get; set; }
        /// <summary>
        /// numeric(4,0) allows whole values from -9999 to 9999.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]
        public decimal tuoibl{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dvttuoibl{ get; set; }
        /// <summary>
        /// ngaysinhbl is date-only in its declared type and reads as DateTime.MinValue until set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngaysinhbl{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diachibl{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (60)")]
        public string tenbsbl{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string dondathang{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string tutruc{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal toatutruc{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string mathe{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngayth{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (40)")]
        public string iddienbien{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string kho{ get; set; }
        /// <summary>
        /// giolap is a timestamp without time zone, while ngaylap above is date-only, so the two
        /// declared types differ in whether a time of day is kept.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime giolap{ get; set; }
        /// <summary>
        /// numeric(5,1) allows four integer digits and one fractional digit, so the largest value
        /// is 9999.9.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,1)")]
        public decimal vat{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tamin{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal intoadieutri{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal travedieutri{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal toaxv{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal toacon{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string macon{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal hinhthucck{ get; set; }
        /// <summary>
        /// numeric(5,2) allows up to 999.99, the same type as ptmiengiam on chidinhcls.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,2)")]
        public decimal phantramck{ get; set; }
        /// <summary>
        /// numeric(24,6) keeps six fractional digits and 18 integer digits, more scale than the
        /// numeric(24,2) money columns above.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(24,6)")]
        public decimal thanhtienbhyt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string sohdx{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tratoa{ get; set; }
        /// <summary>
        /// numeric(24,0) has no fractional digits, so a decimal such as 1500.5 carries a fraction
        /// this column does not declare.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(24,0)")]
        public decimal thanhtientt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal inmaubhyt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngayin{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal ttchinhtoa{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string sohdnb{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal muangoai{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string macls{ get; set; }
        /// <summary>
        /// varchar (9) is the shortest fixed length in this class apart from the two-character and
        /// four-character period fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (9)")]
        public string manguon{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (30)")]
        public string idchidinh{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tamkhoa{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal ghino{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal bant{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maba{ get; set; }
        /// <summary>
        /// ngayth_khoa is a separate timestamp from ngayth, and each reads as DateTime.MinValue
        /// until set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngayth_khoa{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dacopy{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal datra{ get; set; }
        /// <summary>
        /// chungtukemtheo is declared as varchar with no length, so no size bound is stated for it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string chungtukemtheo{ get; set; }
        /// <summary>
        /// numeric(3,0) allows whole values from -999 to 999.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]
        public decimal ptbanle{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal ngayuongn{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal ngayuongh{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thang_qt{ get; set; }
        /// <summary>
        /// nam_qt uses varchar (4), the same length as namkt and as nam_qt on chidinhcls.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string nam_qt{ get; set; }		
    }

}
