/*
 * Holds one row of three varchar(20) codes, manv, mavanbang and mack, with each SQL type given in
 * a Display GroupName and no other logic.
 */
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chuyenkhoa 
    {
        public chuyenkhoa()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mavanbang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mack { get; set; }
    }
}
