/*
 * Holds one list entry as two strings, varchar(20) maxeploai and varchar(255) diengiai.
 * danhgiacongchuc has a maxeploai property with the same label.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmxeploaicongchuc 
    {
        public dmxeploaicongchuc()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maxeploai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

    }

}
