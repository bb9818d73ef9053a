/*
 * Holds one list entry: strings maqh and tenqh plus stt. stt is a decimal labelled numeric(2,0),
 * which fits whole values from -99 to 99 and starts at 0.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmloaiquanhe 
    {
        public dmloaiquanhe()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maqh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenqh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)") ]
		public decimal stt {get; set;} 

    }

}
