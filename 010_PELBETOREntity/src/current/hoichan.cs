/*
 * Data class for one row. Column-mapped properties carry their SQL type in Display GroupName,
 * followed by extra properties with no GroupName and read-only properties derived from them for
 * display. The derived values are recomputed on each read, so they follow any change to their
 * source properties. Checks and conversions rely on extension methods from PELBETOR.Common:
 * IsNullDateInDB, IsOR, IsNull, toInt64 and IsEmpty.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class hoichan
    {
        public hoichan() { }

        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string id { get; set; }

        /// <summary>
        /// ngay is a non-nullable DateTime, so an unset value is DateTime.MinValue, and ngayvv_dg
        /// below falls back to it.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngay { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string buong { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string giuong { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mact { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string matk { get; set; }

        [Display(GroupName = "varchar")]
        public string dienbien { get; set; }

        [Display(GroupName = "varchar")]
        public string ketluan { get; set; }

        [Display(GroupName = "varchar")]
        public string huongdt { get; set; }

        [Display(GroupName = "varchar")]
        public string ghichu { get; set; }

        /// <summary>
        /// thangkt and namkt are strings of two and four characters, not numbers, so a leading zero
        /// stays as text.
        /// </summary>
        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string tenmay { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maicd { get; set; }

        [Display(GroupName = "varchar")]
        public string kqcdoan { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string maicdp { get; set; }

        [Display(GroupName = "varchar")]
        public string kqcdoanp { get; set; }

        [Display(GroupName = "varchar")]
        public string hoptai { get; set; }

        [Display(GroupName = "varchar")]
        public string ychoichan { get; set; }

        [Display(GroupName = "varchar")]
        public string tiensu { get; set; }

        [Display(GroupName = "varchar")]
        public string tinhtrang { get; set; }

        [Display(GroupName = "varchar")]
        public string chandoantd { get; set; }

        [Display(GroupName = "varchar")]
        public string nguyennhan { get; set; }

        [Display(GroupName = "varchar")]
        public string chamsoc { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mabs { get; set; }

        [Display(GroupName = "varchar(200)")]
        public string tdhoichan { get; set; }

        [Display(GroupName = "varchar")]
        public string huongdt2 { get; set; }

        /// <summary>
        /// loaihc is numeric(2,0), two digits, while noitru and xoa are single-digit numeric(1,0)
        /// values.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal loaihc { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }

        [Display(GroupName = "varchar")]
        public string para { get; set; }

        /// <summary>
        /// dusanh, kinhchot and ngayxoa are non-nullable, so unset dates read as DateTime.MinValue
        /// rather than null.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime dusanh { get; set; }

        [Display(GroupName = "varchar")]
        public string sanphu { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string huyetap { get; set; }

        [Display(GroupName = "numeric(4,0)")]
        public decimal mach { get; set; }

        /// <summary>
        /// numeric(4,1) keeps one decimal place, so nhietdo goes up to 999.9, and the column rounds
        /// finer values to tenths.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public decimal nhietdo { get; set; }

        [Display(GroupName = "numeric(4,0)")]
        public decimal nhiptho { get; set; }

        [Display(GroupName = "numeric(4,0)")]
        public decimal vongbung { get; set; }

        [Display(GroupName = "numeric(4,0)")]
        public decimal becaotc { get; set; }

        [Display(GroupName = "numeric(4,0)")]
        public decimal timthai { get; set; }

        [Display(GroupName = "numeric(4,0)")]
        public decimal cotucung { get; set; }

        [Display(GroupName = "date")]
        public DateTime kinhchot { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string tim { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string phoi { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string bung { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string niem { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string amdao { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string thantucung { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string phanphutrai { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string phanphuphai { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string tuicung { get; set; }

        [Display(GroupName = "varchar")]
        public string sieuam { get; set; }

        [Display(GroupName = "varchar")]
        public string clskhac { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }

        [Display(GroupName = "numeric(4,0)")]
        public decimal congo { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string cotucungtxt { get; set; }

        /// <summary>
        /// hinhthuc is read for display through hinhthuc_gd, which names only the values 0 to 3.
        /// </summary>
        [Display(GroupName = "numeric(32,0)")]
        public decimal hinhthuc { get; set; }

        [Display(GroupName = "varchar")]
        public string lydo { get; set; }

        /// <summary>
        /// The properties from here down have no Display GroupName, unlike the column-mapped ones
        /// above.
        /// </summary>
        public string hoten_chutoa { get; set; }
        public string hoten_thuky { get; set; }
        public string hoten_dexuat { get; set; }
        public DateTime ngayvv { get; set; }
        /// <summary>
        /// Returns ngay when the IsNullDateInDB or IsNull check on ngayvv holds, and ngayvv
        /// otherwise. Both checks run before IsOR is called, because ngayvv.IsNull() is its
        /// argument.
        /// </summary>
        public DateTime ngayvv_dg => (ngayvv.IsNullDateInDB().IsOR(ngayvv.IsNull())) ? ngay : ngayvv;
        public string bn_holot { get; set; }
        public string bn_ten { get; set; }
        public string bn_ngaysinh { get; set; }

        public decimal bn_gioitinh { get; set; }
        /// <summary>
        /// Only 0 gives "Nữ"; any other value, such as 1, 2 or 9, gives "Nam".
        /// </summary>
        public string bn_gioitinh_dg => bn_gioitinh == 0 ? "Nữ" : "Nam";

        public string hinhthuc_gd
        {
            get
            {
                // hinhthuc is converted with toInt64 before matching, so for example 2 returns
                // "Toàn bệnh viện".
                switch (hinhthuc.toInt64())
                {
                    case 0:
                        return "Khoa";
                    case 1:
                        return "Liên khoa";
                    case 2:
                        return "Toàn bệnh viện";
                    case 3:
                        return "Liên bệnh viện";
                }
                // Any value outside 0 to 3, such as 4 or -1, falls through to "KXD".
                return "KXD";
            }
        }
        /// <summary>
        /// soid prefers maba and falls back to makb only when IsEmpty reports maba empty, so a row
        /// with both set yields maba.
        /// </summary>
        public string soid => (maba.IsEmpty()) ? makb : maba;

        /// <summary>
        /// string.Join turns a null member into an empty slot, so mact "A", mabs null and matk "C"
        /// give "A;;C", and two separators are always present.
        /// </summary>
        public string manv_thanhvien => string.Join(";", mact, mabs, matk);
        /// <summary>
        /// Names come in the order hoten_chutoa, hoten_dexuat, hoten_thuky, against
        /// manv_thanhvien's mact, mabs, matk. Splitting both on ';' therefore pairs slots by
        /// position, which holds only while no value contains ';'.
        /// </summary>
        public string hoten_thanhvien => string.Join(";", hoten_chutoa, hoten_dexuat, hoten_thuky);
    }
}
