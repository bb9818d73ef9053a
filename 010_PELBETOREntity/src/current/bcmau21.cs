/*
 * A flat row of sixteen columns: eleven strings, one bool and four decimals, including the
 * numeric(32,0) id. Each Display GroupName records the SQL column type as text, and nothing in the
 * class checks values against those lengths or precisions.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class bcmau21
    {
        public bcmau21() {}      

        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string mahh { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string makh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenhh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenhc { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string hamluong { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string dvt { get; set; }
        [Display(GroupName = "varchar (30)")]
        public string sodk { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string madt { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string thang { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string nam { get; set; }
        /// <summary>
        /// noitru is a non-nullable bool, so it cannot hold a missing value, and an unset instance
        /// reports false.
        /// </summary>
        [Display(GroupName = "boolean")]
        public bool noitru { get; set; }
        /// <summary>
        /// giaban and soluong are numeric(10,2) while thantien is numeric(12,2); the class stores
        /// all three and never computes thantien from the other two.
        /// </summary>
        [Display(GroupName = "numeric(10,2)")]
        public decimal giaban { get; set; }
        [Display(GroupName = "numeric(12,2)")]
        public decimal thantien { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal soluong { get; set; }
    }

}
