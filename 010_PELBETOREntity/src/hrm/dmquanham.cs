/*
 * Holds one list entry as two string properties, varchar(20) maquanham and varchar(255)
 * tenquanham, both null until set.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmquanham 
    {
        public dmquanham()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maquanham {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenquanham {get; set;} 

    }

}
