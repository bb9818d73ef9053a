/*
 * Holds one list entry as two string properties, varchar(20) mahv and varchar(255) tenhv, null
 * until set.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmhocvan 
    {
        public dmhocvan()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mahv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenhv {get; set;} 

    }

}
