/*
 * Holds one list entry as three strings: matc, tentc and maloaitc. maloaitc has the same name and
 * varchar(20) label as in dmloaitochuc and dmchucvutochuc.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmtochuc 
    {
        public dmtochuc()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string matc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tentc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maloaitc {get; set;} 

    }

}
