/*
 * Data record of four properties, each with its SQL column type in the Display GroupName; thangnam
 * fits 7 characters and khoa is numeric(1,0), a single whole digit.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class khoachamcongdonvi 
    {
        public khoachamcongdonvi() { }

        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal khoa { get; set; }
	}
}
