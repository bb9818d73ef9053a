/*
 * Holds one list entry as two string properties, varchar(20) maxl and varchar(255) tenxl, both
 * null until set.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmxeploai 
    {
        public dmxeploai()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maxl {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenxl {get; set;} 

    }

}
