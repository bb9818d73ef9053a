/*
 * Holds one row that pairs a varchar(20) macls and its varchar(255) tencls with a varchar(20) manv
 * and an stt number, each typed through its Display GroupName.
 */
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class clsbacsi 
    {
        public clsbacsi()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string macls { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string tencls { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        /// <summary>
        /// numeric(6,0) keeps stt a whole number, up to 999999.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(6,0)")]          public decimal stt { get; set; }
    }
}
