/*
 * Data-only record for one row of the "equip" group: codes, names, prices, rates, dates and
 * single-digit flag columns. Each Display GroupName holds the SQL column type as text. Numeric
 * columns map to C# decimal and timestamps to non-nullable DateTime, and the class does no
 * calculation or checking.
 */
namespace PELBETOR.Entity.equip
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("equip")]
    public class dmtaisan
    {
        #region Constructors

        public dmtaisan()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        /// <summary>
        /// numeric(32,0) stores whole numbers only, so any fraction set on stt has no place in the
        /// column.
        /// </summary>
        [Display(GroupName = "numeric(32,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string mats { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string tents { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string dvt { get; set; }


        /// <summary>
        /// The numeric(1,0) columns, which are phatsinh, ts, xoa, thanhly and phanbo, each hold a
        /// single digit from -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal phatsinh { get; set; }


        /// <summary>
        /// numeric(20,6) leaves 14 digits before the point and 6 after, so the largest value is
        /// 99,999,999,999,999.999999; tienkh and giatricl use the same type.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public decimal gianhap { get; set; }


        /// <summary>
        /// numeric(20,4) keeps four decimal places, two fewer than gianhap.
        /// </summary>
        [Display(GroupName = "numeric(20,4)")]
        public decimal giatritinhkh { get; set; }


        /// <summary>
        /// numeric(9,6) leaves three integer digits, so tilekh must stay below 1000 in magnitude;
        /// tilekhnam uses the same type.
        /// </summary>
        [Display(GroupName = "numeric(9,6)")]
        public decimal tilekh { get; set; }


        [Display(GroupName = "numeric(20,6)")]
        public decimal tienkh { get; set; }


        [Display(GroupName = "numeric(20,6)")]
        public decimal giatricl { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string sohieu { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string namsx { get; set; }


        /// <summary>
        /// DateTime is non-nullable here, so ngaysd, ngayxoa, ngaykh, hanbh and ngaypb each read
        /// DateTime.MinValue on a new instance until they are set.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaysd { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string manh { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string matt { get; set; }


        [Display(GroupName = "numeric(1,0)")]
        public decimal ts { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string madk { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string manpp { get; set; }


        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string maqg { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykh { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime hanbh { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaypb { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string matk { get; set; }

        /// <summary>
        /// numeric(10,0) holds whole numbers of up to ten digits; soluong uses the same type.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal sogiosd { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal thanhly { get; set; }


        [Display(GroupName = "numeric(1,0)")]
        public decimal phanbo { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string maloai { get; set; }


        /// <summary>
        /// numeric(24,2) keeps two decimal places, while tienkh keeps six.
        /// </summary>
        [Display(GroupName = "numeric(24,2)")]
        public decimal tongtienkh { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }


        [Display(GroupName = "varchar (50)")]
        public string matscha { get; set; }


        [Display(GroupName = "numeric(10,0)")]
        public decimal soluong { get; set; }


        /// <summary>
        /// Plain varchar sets no length limit, unlike the sized varchar columns around it.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string mota { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string thoigianbh { get; set; }


        [Display(GroupName = "numeric(24,6)")]
        public decimal giavat { get; set; }


        [Display(GroupName = "varchar (20)")]
        public string manhom { get; set; }


        [Display(GroupName = "numeric(9,6)")]
        public decimal tilekhnam { get; set; }


        [Display(GroupName = "numeric(24,6)")]
        public decimal tienkhnam { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string khocp { get; set; }
        #endregion Properties
    }
}
