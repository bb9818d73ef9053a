/*
 * Holds one list entry: strings loaihd and tenloaihd, and two decimals. cothoihan is labelled
 * numeric(1,0) for one digit, and sothang is labelled numeric(4,0) for up to 9999. loaihd matches
 * the name of a hopdongld property.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmloaihdld 
    {
        public dmloaihdld()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string loaihd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenloaihd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal cothoihan {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)") ]
		public decimal sothang {get; set;} 

    }

}
