/*
 * Holds one record as plain settable properties and has no logic of its own. Every property except
 * oid carries a Display attribute whose GroupName text is a column type in PostgreSQL syntax. The
 * class never reads these texts, so any length or range they state is not checked when a property
 * is set.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class psmotaxn
    {
        /// <summary>
        /// An explicit public parameterless constructor that sets nothing, so strings start as
        /// null, decimals as 0, and DateTime values as DateTime.MinValue.
        /// </summary>
        public psmotaxn()
        {
        }
        /// <summary>
        /// The only member without a Display attribute, so a reflection lookup of its GroupName
        /// finds no attribute at all.
        /// </summary>
        public long oid { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string ketqua { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string manv { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngaykcb { get; set; }

        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal batthuong { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public decimal lanthu { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string nvthuchien { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngayxn { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mamay { get; set; }

    }
}
