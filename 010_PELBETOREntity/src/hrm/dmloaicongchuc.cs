/*
 * Holds one list entry: strings loaicc and diengiai plus hannangbac, a decimal labelled
 * numeric(4,0). Whole values up to 9999 fit that label.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmloaicongchuc 
    {
        public dmloaicongchuc()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string loaicc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)") ]
		public decimal hannangbac {get; set;} 

    }

}
