/*
 * Holds one list entry: two strings plus hesothuong. hesothuong is a decimal labelled
 * numeric(6,2), which fits values up to 9999.99 with two decimal places.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmdanhhieuthidua 
    {
        public dmdanhhieuthidua()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tendh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(6,2)") ]
		public decimal hesothuong {get; set;} 

    }

}
