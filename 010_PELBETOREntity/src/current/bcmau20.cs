/*
 * Stores one row of figures as public properties with DisplayAttribute column types and a
 * "current" category. It has no DateTime property, imports only the two attribute namespaces, and
 * shares none of the record tail used by bamat and its siblings.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class bcmau20
    {
        public bcmau20()
        {
        }
        /// <summary>
        /// numeric(32,0) declares 32 whole digits, while a decimal holds about 28 to 29 significant
        /// digits, so this property, like dain and noitru, covers whole values only up to
        /// 79,228,162,514,264,337,593,543,950,335.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string mahh { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string makh { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tenhh { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tenhc { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string hamluong { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string dvt { get; set; }
        [DisplayAttribute(GroupName = "varchar (30)")]
        public string sodk { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string madv { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string madt { get; set; }
        /// <summary>
        /// thang and nam are text of at most 2 and 4 characters, compared as strings rather than
        /// numbers.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thang { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string nam { get; set; }
        [DisplayAttribute(GroupName = "numeric(32,0)")]
        public decimal dain { get; set; }
        [DisplayAttribute(GroupName = "numeric(32,0)")]
        public decimal noitru { get; set; }
        /// <summary>
        /// numeric(10,2) gives 8 digits before the point and 2 after, so 99999999.99 is the largest
        /// value; soluong shares this type, while thanhtien's numeric(12,2) allows 10 digits before
        /// the point.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(10,2)")]
        public decimal giaban { get; set; }
        [DisplayAttribute(GroupName = "numeric(12,2)")]
        public decimal thanhtien { get; set; }
        [DisplayAttribute(GroupName = "numeric(10,2)")]
        public decimal soluong { get; set; }
    }
}
