/*
 * Holds one list entry: varchar(20) ma, varchar(255) diengiai and three decimals, huongluong,
 * huongbhxh and truluong. Each decimal is labelled numeric(1,0), so each fits a single digit, and
 * all three are 0 on a new instance.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmmachamcong 
    {
        public dmmachamcong()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string ma {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal huongluong {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal huongbhxh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal truluong {get; set;} 

    }

}
