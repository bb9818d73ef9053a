/*
 * Holds one list entry: varchar(20) mabc, varchar(255) tenbc and loaibc, a decimal labelled
 * numeric(1,0). A new instance has loaibc 0 and null strings.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmloaibienche 
    {
        public dmloaibienche()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mabc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenbc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal loaibc {get; set;} 

    }

}
