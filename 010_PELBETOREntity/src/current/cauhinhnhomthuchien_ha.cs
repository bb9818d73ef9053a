/*
 * Pairs a manhom with a macls, both varchar(20) text, and stores nothing else; neither property is
 * marked as a key.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhnhomthuchien_ha
    {
        public cauhinhnhomthuchien_ha() {}

        [Display(GroupName = "varchar (20)")]
        public string manhom { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
    }
}
