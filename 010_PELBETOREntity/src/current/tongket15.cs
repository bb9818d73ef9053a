/*
 * Holds one record as plain settable properties with no behavior. The GroupName texts give column
 * types with a space before the length, as in "varchar (20)". The mabn, makb and maba properties,
 * with the same types, also appear in psmotaxn, tongketba, truyendich, truyendichct and tssankhoa.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class tongket15
    {
        public tongket15()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }

        /// <summary>
        /// The five texts from dienbien to huongdieutri each have a GroupName limit of 1000
        /// characters. The string property itself accepts any length, so a 1500-character value is
        /// only stopped, if at all, outside this class.
        /// </summary>
        [Display(GroupName = "varchar (1000)")]
        public string dienbien { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string xetnghiem { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string qtdieutri { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string dgketqua { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string huongdieutri { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngaysk { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maicd { get; set; }

        /// <summary>
        /// "varchar " states no length, unlike maicd at 20 and maicdp at 500, so no size limit is
        /// declared for kqcdoan or kqcdoanp.
        /// </summary>
        [Display(GroupName = "varchar ")]
        public string kqcdoan { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string maicdp { get; set; }

        [Display(GroupName = "varchar ")]
        public string kqcdoanp { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string buong { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string giuong { get; set; }

        /// <summary>
        /// xoa is typed numeric(1,0), so it holds one digit and no fraction. Its companion ngayxoa
        /// is a non-nullable DateTime, so when it has not been set it reads DateTime.MinValue
        /// rather than null.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngayxoa { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string id { get; set; }

        /// <summary>
        /// thangkt and namkt hold numbers as text of at most 2 and 4 characters. When compared as
        /// strings, "9" sorts after "10", so only zero-padded values such as "09" sort in numeric
        /// order.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }

    }
}
