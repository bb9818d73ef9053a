/*
 * Holds one list entry of five properties: strings mapc, tenpc and vietngan, and decimals bhxh and
 * loaikhac, each labelled numeric(1,0) for a single digit. mapc shares its name and varchar(20)
 * label with a hopdongld property.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmphucap 
    {
        public dmphucap()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mapc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenpc {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal bhxh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string vietngan {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal loaikhac {get; set;} 

    }

}
