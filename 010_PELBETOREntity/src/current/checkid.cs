/*
 * Wraps a single string id of up to 100 characters, marked [Key] as the entity key, which no other
 * class shown here declares.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class checkid
    {
        public checkid() {              
        }

        [Display(GroupName = "varchar(100)")]
        [Key]
        public string id { get; set; }

    }
}
