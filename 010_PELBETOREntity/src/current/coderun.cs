/*
 * Holds one row of code, description and value strings, each tagged with its column type in
 * Display.GroupName; value is plain varchar, so it has no declared length.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class coderun
    {

        public coderun()
        {

        }


        [Display(GroupName = "varchar(250)")]
        public string code { get; set; }

        [Display(GroupName = "varchar(1000)")]
        public string description { get; set; }

        [Display(GroupName = "varchar")]
        public string value { get; set; }

    }

}
