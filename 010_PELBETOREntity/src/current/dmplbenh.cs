/*
 * Declares a four-value record with no logic, each property tagged with its SQL column type in
 * Display.GroupName.
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public partial class dmplbenh
    {
        public dmplbenh()
        {

        }

        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string mapl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(255)")]
        public string tenpl { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string mack { get; set; }
        /// <summary>
        /// Non-nullable numeric(1,0): a new instance holds 0, and values run from -9 to 9.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(1,0)")]
        public decimal sudung { get; set; }
	}
}
