/*
 * Holds one record as plain settable properties with no behavior. It repeats most of truyendich's
 * property names and column types but omits tocdo, giobd and giokt. Its soluong is declared as a
 * smaller whole number.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class truyendichct
    {
        public truyendichct()
        {
        }

        /// <summary>
        /// id comes first here, whereas truyendich lists it near the end. Both declare it as
        /// varchar (20).
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string id { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string solo { get; set; }

        /// <summary>
        /// soluong is numeric(4,0) here, compared with numeric(10,2) in truyendich. So 12.5 fits
        /// the type there but not here, and 9999 is the largest whole value this type allows.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal soluong { get; set; }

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

        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }

        [Display(GroupName = "date")]
        public System.DateTime ngayth { get; set; }

        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }

    }
}
