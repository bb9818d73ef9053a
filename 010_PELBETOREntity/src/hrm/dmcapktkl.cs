/*
 * Holds one list entry: varchar(20) macap, varchar(255) tencap and loai. loai is a decimal
 * labelled numeric(1,0), which fits one digit, -9 to 9.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmcapktkl 
    {
        public dmcapktkl()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string macap {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tencap {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal loai {get; set;} 

    }

}
