using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// One ordered test or service line for a patient visit, carrying quantity, prices, discount,
    /// totals and flags for printed, paid and deleted state.
    /// </summary>
    [Category("current")]
    public partial class chidinhcls
    {
        public chidinhcls()
        {
        }
        public Int64 oid { get; set; }
        /// <summary>
        /// Null by default; when filled it is meant to list which fields go with a pay_payid
        /// update, so leaving it null means no such list is sent.
        /// </summary>
        public List<string> pay_payidUpdateFields { get; set; } = null;

        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madt { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maphong { get; set; }
        /// <summary>
        /// Stored without time zone, while giocls and ngaykq use timestamp with time zone, so the
        /// same instant may be written differently across these columns.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykcb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manv { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string soct { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string soctvp { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makl { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string ketluan { get; set; }
        /// <summary>
        /// numeric(10,2): up to 8 integer digits and 2 decimals, so 1.5 units fits but 1.255 is
        /// rounded by the column.
        /// </summary>
        [Display(GroupName = "numeric(10,2)")]
        public decimal soluong { get; set; }
        /// <summary>
        /// numeric(12,2) caps a unit price at 9,999,999,999.99.
        /// </summary>
        [Display(GroupName = "numeric(12,2)")]
        public decimal dongia { get; set; }
        [Display(GroupName = "numeric(12,2)")]
        public decimal giabh { get; set; }
        [Display(GroupName = "numeric(12,2)")]
        public decimal chenhlech { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal miengiam { get; set; }
        /// <summary>
        /// numeric(5,2) allows up to 999.99, so a discount percent such as 12.5 fits.
        /// </summary>
        [Display(GroupName = "numeric(5,2)")]
        public decimal ptmiengiam { get; set; }
        /// <summary>
        /// Only one decimal is kept, so an amount like 15,000.25 is stored as 15,000.3.
        /// </summary>
        [Display(GroupName = "numeric(14,1)")]
        public decimal thanhtien { get; set; }
        /// <summary>
        /// Single-digit flag columns; 0 and 1 fit, any value of 10 or more does not.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal dath { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dain { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dathu { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string tenmay { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so a row never deleted still carries DateTime.MinValue unless the
        /// caller sets it.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        /// <summary>
        /// Month as text, two characters such as "07"; namkt holds the four-digit year.
        /// </summary>
        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maicd { get; set; }
        /// <summary>
        /// Unbounded varchar, unlike the 1000-character limit on kqcdoanp.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string kqcdoan { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dichvu { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string sogiuong { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mathe { get; set; }
        [Display(GroupName = "numeric(14,1)")]
        public decimal thanhtienmg { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string loaixn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string id { get; set; }
        /// <summary>
        /// numeric(2,0) allows order numbers only up to 99.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal stt { get; set; }
        [Display(GroupName = "varchar(40)")]
        public string iddienbien { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tinhtrang { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tamin { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal intoadieutri { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaycd { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal travedieutri { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string buong { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal toacon { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string macon { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal dongiausd { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal thanhtienusd { get; set; }
        /// <summary>
        /// Exchange rate for the USD price columns, numeric(14,2) with two decimals.
        /// </summary>
        [Display(GroupName = "numeric(14,2)")]
        public decimal tygia { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bhyt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ktcao { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ldanh { get; set; }
        /// <summary>
        /// numeric(3,0): whole numbers up to 999, enough for a percent such as 100.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal pttraituyen { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string soctvphd { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string soctvpbltong { get; set; }
        /// <summary>
        /// Stored with time zone, unlike ngaykcb and ngaycd.
        /// </summary>
        [Display(GroupName = "timestamp with time zone")]
        public DateTime giocls { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal thuphi { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal mienphi { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string divat { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string soth { get; set; }
        [Display(GroupName = "varchar(30)")]
        public string idchidinh { get; set; }
        [Display(GroupName = "varchar(200)")]
        public string soctvpcl { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string idcobas { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ghino { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bant { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal chiphint { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madv_dichvu { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string tenclsphu { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thang_qt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string nam_qt { get; set; }
        [Display(GroupName = "numeric(5,2)")]
        public decimal tile { get; set; }
        [Display(GroupName = "numeric(12,2)")]
        public decimal giabhdm { get; set; }
        /// <summary>
        /// The bed code (dmgiuongbenh.ma_giuong) of a bed-day line, sent in XML3 MA_GIUONG.
        /// </summary>
        [Display(GroupName = "varchar(50)")]
        public string ma_giuong { get; set; }
        /// <summary>
        /// One digit only, so a count of prints above 9 cannot be stored.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal solaninchidinh { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manoigt { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string maicdp { get; set; }
        [Display(GroupName = "varchar(1000)")]
        public string kqcdoanp { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string macls_byt { get; set; }
        /// <summary>
        /// Nullable, unlike the other flag columns here, so null and 0 are different states.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? sdnguonkhac { get; set; }
        [Display(GroupName = "varchar(200)")]
        public String pay_payid { get; set; }
        /// <summary>
        /// Nullable: null means no result time has been recorded yet.
        /// </summary>
        [Display(GroupName = "timestamp with time zone")]
        public Nullable<DateTime> ngaykq { get; set; }
    }
}
