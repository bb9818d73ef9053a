/*
 * Declares a two-value record: a varchar(20) string and a non-nullable numeric(3,0) decimal, which
 * reads 0 until set and allows up to 999.
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public partial class psndnhom
    {
        public psndnhom()
        {

        }

        [System.ComponentModel.DataAnnotations.Display(GroupName = @"varchar(20)")]
        public string taikhoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = @"numeric(3,0)")]
        public decimal manhom { get; set; }
	}
}
