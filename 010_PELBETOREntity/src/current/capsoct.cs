/*
 * Holds one record of six values as public auto-properties with no logic. Each property has a
 * Display attribute whose GroupName gives a SQL column type, such as varchar(2) or numeric(32,0).
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public partial class capsoct
    {
        public capsoct()
        {

        }

        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(2)")]
        public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(4)")]
        public string namkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string loaixn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string tenmay { get; set; }
        /// <summary>
        /// stt is a non-nullable decimal, so a new instance reads 0 here, while every string
        /// property starts as null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(32,0)")]
        public decimal stt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(50)")]
        public string maloai { get; set; }
	}
}
