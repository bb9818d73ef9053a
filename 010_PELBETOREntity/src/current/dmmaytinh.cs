/*
 * Declares a small record with no logic: three string and two decimal auto-properties, each with a
 * Display attribute whose GroupName gives a SQL type.
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public partial class dmmaytinh
    {
        /// <summary>
        /// The only property with an initializer, so a new instance holds an empty string here
        /// rather than null. trangthai and outtv start at 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string outtv_madonvi { get; set; } = "";
        public dmmaytinh()
        {

        }

        /// <summary>
        /// varchar(10), shorter than the tenmay columns in chungtu, pshdxn and capsoct.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(10)")]
        public string tenmay { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string diengiai { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal trangthai { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string madv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal outtv { get; set; }
	}
}
