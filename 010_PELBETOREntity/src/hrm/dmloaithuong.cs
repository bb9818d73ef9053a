/*
 * Holds one list entry as two string properties, loai labelled varchar(20) and diengiai labelled
 * varchar(255), both null until set.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmloaithuong 
    {
        public dmloaithuong()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string loai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

    }

}
