/*
 * Holds one list entry of four string properties: manh and viettat are labelled varchar(20), and
 * tennh and tenngan varchar(255). Each setter stores the text as given, so the lengths are labels
 * only.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmnganhang 
    {
        public dmnganhang()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string manh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tennh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string viettat {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string tenngan {get; set;} 

    }

}
