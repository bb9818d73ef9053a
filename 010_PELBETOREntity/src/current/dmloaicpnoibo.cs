/*
 * Holds a loaicpnoibo code of up to 20 characters and its diengiai text of up to 255, with no
 * logic.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class dmloaicpnoibo
    {        
        public dmloaicpnoibo() {}

        [Display(GroupName = "varchar (20)")]
        public string loaicpnoibo { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
