/*
 * Holds one list entry: varchar(20) makhoantru, varchar(255) diengiai and loai. loai is a decimal
 * labelled numeric(1,0) that fits one digit and is 0 by default.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmkhoantru 
    {
        public dmkhoantru()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string makhoantru {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal loai {get; set;} 

    }

}
