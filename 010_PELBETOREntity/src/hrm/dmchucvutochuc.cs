/*
 * Holds one list entry as three string properties. maloaitc has the same name and varchar(20)
 * label as the key property of dmloaitochuc in this namespace.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmchucvutochuc 
    {
        public dmchucvutochuc()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string macvtc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tencvtc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maloaitc {get; set;} 

    }

}
