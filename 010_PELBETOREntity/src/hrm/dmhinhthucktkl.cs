/*
 * Holds one list entry of four properties: two strings, loai labelled numeric(1,0) for one digit,
 * and hesothuong labelled numeric(6,2). For hesothuong, 1.5 fits, while 12345.6 has five integer
 * digits and exceeds the label.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmhinhthucktkl 
    {
        public dmhinhthucktkl()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maht {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenht {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal loai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(6,2)") ]
		public decimal hesothuong {get; set;} 

    }

}
