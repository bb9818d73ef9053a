/*
 * Holds one record of three properties: id labelled numeric(32,0), nam labelled numeric(4,0) for
 * whole values up to 9999, and a varchar(20) string madanhgia.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dotdanhgiacongchuc 
    {
        public dotdanhgiacongchuc()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)") ]
		public decimal id {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)") ]
		public decimal nam {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madanhgia {get; set;} 

    }

}
