/*
 * Data-only record for one detail row of the "equip" group, with document numbers and dates,
 * codes, quantities, prices, tax and discount amounts and several flags. Each Display GroupName
 * holds the SQL column type as text. The class performs no calculation, so amounts such as
 * thanhtien or tienvat are only what a caller stores. Many columns share names with dmtaisan but
 * not always their types: mats is varchar (20) here and varchar (50) there.
 */
namespace PELBETOR.Entity.equip
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("equip")]
    public class hdxnct
    {
        #region Constructors

        public hdxnct()
        {

        }
        #endregion Constructors

        #region Nested Types

        #endregion Nested Types

        #region Properties
        /// <summary>
        /// xoa, dain and nhanct are numeric(1,0), each a single digit from -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }


        /// <summary>
        /// numeric(3,0) gives ts a range up to 999, wider than the numeric(1,0) ts of dmtaisan.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal ts { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string sonb { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string sohd { get; set; }


        /// <summary>
        /// varchar (9) caps loaixn at nine characters.
        /// </summary>
        [Display(GroupName = "varchar (9)")]
        public string loaixn { get; set; }


        /// <summary>
        /// Every DateTime here is non-nullable, so ngaylap, ngayhd, ngayxoa, hantt, ngaybd, ngaykt
        /// and ngayin each start at DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaylap { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string makh { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string mats { get; set; }


        [Display(GroupName = "numeric(20,6)")]
        public decimal gianhap { get; set; }


        /// <summary>
        /// The numeric(14,0) columns, which are tientvat, tienvat, thanhtien and tienck, store
        /// whole amounts only, so a value such as 1500.75 has no fractional place in them.
        /// </summary>
        [Display(GroupName = "numeric(14,0)")]
        public decimal tientvat { get; set; }


        /// <summary>
        /// numeric(4,1) limits vat to 999.9 in magnitude, with one decimal place.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public decimal vat { get; set; }


        [Display(GroupName = "numeric(14,0)")]
        public decimal tienvat { get; set; }


        [Display(GroupName = "numeric(20,6)")]
        public decimal giavat { get; set; }


        [Display(GroupName = "numeric(24,0)")]
        public decimal tiencovat { get; set; }


        [Display(GroupName = "numeric(20,6)")]
        public decimal giaxuat { get; set; }


        [Display(GroupName = "numeric(14,0)")]
        public decimal thanhtien { get; set; }


        /// <summary>
        /// numeric(5,2) allows up to 999.99; tilekh uses the same type here, while dmtaisan stores
        /// tilekh as numeric(9,6).
        /// </summary>
        [Display(GroupName = "numeric(5,2)")]
        public decimal ck { get; set; }


        [Display(GroupName = "numeric(14,0)")]
        public decimal tienck { get; set; }


        /// <summary>
        /// numeric(30,0) holds up to 30 whole digits, while dmtaisan keeps giatritinhkh as
        /// numeric(20,4).
        /// </summary>
        [Display(GroupName = "numeric(30,0)")]
        public decimal giatritinhkh { get; set; }


        [Display(GroupName = "numeric(16,0)")]
        public decimal soluong { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string kyhieu { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayhd { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }


        [Display(GroupName = "numeric(5,2)")]
        public decimal tilekh { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }


        [Display(GroupName = "numeric(24,0)")]
        public decimal tienkh { get; set; }


        /// <summary>
        /// numeric(9,1) keeps one decimal place, up to 99,999,999.9.
        /// </summary>
        [Display(GroupName = "numeric(9,1)")]
        public decimal quidoi { get; set; }


        [Display(GroupName = "numeric(1,0)")]
        public decimal dain { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string madvbd { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string ghichu { get; set; }


        [Display(GroupName = "numeric(1,0)")]
        public decimal nhanct { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }


        /// <summary>
        /// thangkt and namkt are text of at most 2 and 4 characters, not numbers.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }


        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string manm { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string madk { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string mavc { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string maht { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime hantt { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string mavt { get; set; }


        /// <summary>
        /// varchar (3) caps mahuhong at three characters.
        /// </summary>
        [Display(GroupName = "varchar (3)")]
        public string mahuhong { get; set; }


        [Display(GroupName = "varchar (500)")]
        public string nguyennhan { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaybd { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykt { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string tennvs { get; set; }

        /// <summary>
        /// bigint maps to long, the only 64-bit integer column in this class; stt in dmtaisan is
        /// numeric(32,0) instead.
        /// </summary>
        [Display(GroupName = "bigint")]
        public long stt { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string ketqua { get; set; }


        /// <summary>
        /// numeric(9,0) holds whole counts up to 999,999,999.
        /// </summary>
        [Display(GroupName = "numeric(9,0)")]
        public decimal solanin { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayin { get; set; }


        [Display(GroupName = "varchar (50)")]
        public string sophieudt { get; set; }


        [Display(GroupName = "varchar (50)")]
        public string sophieudt_dd { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string value1 { get; set; }


        /// <summary>
        /// These two columns match the numeric(9,6) tilekhnam and numeric(24,6) tienkhnam of
        /// dmtaisan.
        /// </summary>
        [Display(GroupName = "numeric(9,6)")]
        public decimal tilekhnam { get; set; }


        [Display(GroupName = "numeric(24,6)")]
        public decimal tienkhnam { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string khocp { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string solo { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string handung { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string maphong { get; set; }
        #endregion Properties
    }
}
