/*
 * Holds one row of a varchar(50) mabc, three varchar(255) texts (tenbc, macotbc and giatri) and
 * five whole-number columns, each with its SQL type given in the Display GroupName.
 */
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class configbc 
    {
        public configbc()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]          public string mabc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string tenbc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string macotbc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string giatri { get; set; }
        /// <summary>
        /// loaibc, khobc and stt are numeric(5,0), at most 99999. module and muc below are
        /// numeric(9,0), at most 999,999,999, which still fits in a C# int.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,0)")]          public decimal loaibc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,0)")]          public decimal khobc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,0)")]          public decimal stt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(9,0)")]          public decimal module { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(9,0)")]          public decimal muc { get; set; }
    }
}
