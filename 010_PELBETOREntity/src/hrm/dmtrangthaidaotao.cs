/*
 * Holds one list entry as two strings, varchar(20) trangthai and varchar(255) diengiai. daotao has
 * a trangthai property with the same label.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dmtrangthaidaotao 
    {
        public dmtrangthaidaotao()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string trangthai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string diengiai {get; set;} 

    }

}
