/*
 * Holds one row of a table in the "current" category, with each property's Display GroupName
 * carrying the SQL column type text that the property maps to. The class has no logic, so callers
 * build it with the empty constructor and assign properties one at a time.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class configquyen
    {
        public configquyen()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string menutitle { get; set; }

        /// <summary>
        /// numeric(1,0) allows a single digit, so xeo and thaydoi fit between -9 and 9; an
        /// unassigned decimal reads 0.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal xem { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal thaydoi { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string khocp { get; set; }

        [Display(GroupName = "varchar (30)")]
        public string module { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string cap1 { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string cap2 { get; set; }

        [Display(GroupName = "numeric(9,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string menuname { get; set; }
    }
}
