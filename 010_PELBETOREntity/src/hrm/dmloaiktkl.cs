/*
 * Holds one list entry: loai, a decimal labelled numeric(2,0) that fits whole values up to 99, and
 * a varchar(255) diengiai.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmloaiktkl 
    {
        public dmloaiktkl()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)") ]
		public decimal loai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

    }

}
