/*
 * Holds one record as plain settable properties with no behavior. Its property names id, mabn,
 * makb, maba, mahh, solo, mabs, mayt, madv, xoa, ngayxoa, taikhoan, tenmay, ngayth, thangkt and
 * namkt recur in truyendichct. Only this class adds tocdo, giobd and giokt, and its soluong has a
 * different numeric type.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class truyendich
    {
        public truyendich()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }

        /// <summary>
        /// The GroupName is "date", whereas giobd and giokt are full timestamps. The DateTime
        /// property keeps any time of day assigned to it.
        /// </summary>
        [Display(GroupName = "date")]
        public System.DateTime ngayth { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }

        /// <summary>
        /// numeric(10,2) allows eight digits before the point and two after, so 12.5 and
        /// 99999999.99 fit. A value of 12.345 has one decimal place more than the stated scale.
        /// </summary>
        [Display(GroupName = "numeric(10,2)")]
        public decimal soluong { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string solo { get; set; }

        /// <summary>
        /// tocdo is numeric(10,0), so it takes whole numbers of up to ten digits.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal tocdo { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mabs { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mayt { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngayxoa { get; set; }

        /// <summary>
        /// giobd and giokt are set independently. The class sets no order between them, so giokt
        /// may hold any value relative to giobd.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime giobd { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime giokt { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string id { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }

        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }

    }
}
