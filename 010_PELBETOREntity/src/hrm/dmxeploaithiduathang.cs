/*
 * Holds one list entry as two strings, varchar(20) maxeploai and varchar(255) diengiai. Its
 * property names and labels are identical to those of dmxeploaicongchuc.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmxeploaithiduathang 
    {
        public dmxeploaithiduathang()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maxeploai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

    }

}
