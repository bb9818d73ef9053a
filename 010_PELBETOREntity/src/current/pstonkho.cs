/*
 * Combines a plain data record, tagged "current" with column type text in Display's GroupName,
 * with read-only properties computed afresh on each read. The *_sort properties recast uutien,
 * handung and oid for ordering, and keygrouptonkho builds one key from eleven values. nextMonth
 * feeds GetNextThangkt and GetNextNamkt the month after thangkt and namkt.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class pstonkho
    {
         public pstonkho()
		{ }
        /// <summary>
        /// oid carries no column type text; oid_sort maps a null oid to 0, so it ties with a stored
        /// 0 when sorting.
        /// </summary>
        public long? oid { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mahh { get; set; }
        [Display(GroupName = "numeric(14,6)")]
        public decimal? giavat { get; set; }
        [Display(GroupName = "numeric(14,6)")]
        public decimal? giaxuat { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string handung { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string solo { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string visa { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal? tondau { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal? nhap { get; set; }
        [Display(GroupName = "numeric(14,1)")]
        public decimal? xuat { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal? toncuoi { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal? tontt { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string khocp { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? xoa { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayxoa { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }
        [Display(GroupName = "numeric(12,1)")]
        public decimal? xhb { get; set; }
        [Display(GroupName = "numeric(12,1)")]
        public decimal? xkp { get; set; }
        [Display(GroupName = "numeric(12,1)")]
        public decimal? xbb { get; set; }
        [Display(GroupName = "numeric(12,1)")]
        public decimal? xkh { get; set; }
        [Display(GroupName = "numeric(12,1)")]
        public decimal? xth { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string uutien { get; set; }
        [Display(GroupName = "numeric(20,2)")]
        public decimal? tttondau { get; set; }
        [Display(GroupName = "numeric(20,2)")]
        public decimal? tttoncuoi { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal? tamnhap { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal? tamxuat { get; set; }
        [Display(GroupName = "numeric(14,6)")]
        public decimal? giabhyt { get; set; }
        [Display(GroupName = "numeric(14,6)")]
        public decimal? giakc { get; set; }
        public string mahh_byt { get; set; }

        /// <summary>
        /// Typed decimal? so ordering compares numbers: 9 sorts before 10, where the varchar(2)
        /// text puts "10" before "9".
        /// </summary>
        public decimal? uutien_sort
        {
            get { return uutien.toDecimal(); }
        }
        public string handung_sort
        {
            get
            {
                if (handung.IsEmpty()) return "";
                else if (handung.toVString().Contains("/").IsFasle()) return (handung.toVString());
                else
                {
                    // Splits on each '/' and appends the pieces last to first with no separator,
                    // e.g. "11/22/33" gives "332211"; ordering on the result tracks the pieces
                    // only while each piece keeps a fixed width.
                    string[] x = handung.toVString().Split('/');
                    string y = "";
                    for (int i = x.Length - 1; i >= 0; i--) y += x[i];
                    return y;
                }
            }
        }
        public long oid_sort
        {
            get
            {
                if (oid == null) return 0;
                else
                {
                    try { return Convert.ToInt64(oid); }
                    catch { return 0; }
                }
            }
        }
        /// <summary>
        /// Hands mahh, "|" and ten values to toJoinBy: the four prices via toVString, then handung,
        /// solo, thangkt, namkt, khocp and madv as stored; changing the set or order of these
        /// values changes every key.
        /// </summary>
        public string keygrouptonkho
        {
            get { return mahh.toJoinBy("|", new string[] { giavat.toVString(), giaxuat.toVString(), giabhyt.toVString(), giakc.toVString(), handung, solo, thangkt, namkt, khocp, madv }); }
        }
        public DateTime nextMonth
        {
            get
            {
                // The DateTime constructor throws ArgumentOutOfRangeException unless the month is
                // 1 to 12 and the year 1 to 9999.
                DateTime time = new DateTime(namkt.toInt16(), thangkt.toInt16(), 1);
                // AddMonths rolls the year over: thangkt "12" with namkt N gives month 1 of year
                // N+1.
                time = time.AddMonths(1);
                return time;
            }
        }
        /// <summary>
        /// Recomputes nextMonth on each call and pads the month to two digits, e.g. 3 becomes "03",
        /// matching the varchar(2) thangkt.
        /// </summary>
        public string GetNextThangkt() => nextMonth.Month.toVString().PadLeft(2, '0');
        public string GetNextNamkt() => nextMonth.Year.toVString();
    }
}
