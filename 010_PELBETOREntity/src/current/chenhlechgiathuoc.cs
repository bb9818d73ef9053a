/*
 * Holds one record of two varchar(20) codes, two numeric(14,2) amounts and the thangkt/namkt pair,
 * each typed through its Display GroupName.
 */
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chenhlechgiathuoc 
    {
        public chenhlechgiathuoc()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mahh { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string khocp { get; set; }
        /// <summary>
        /// numeric(14,2) keeps two decimal places and twelve digits before the point, so it holds
        /// values up to 999,999,999,999.99; ptnoi uses the same type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]          public decimal ptngoai { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]          public decimal ptnoi { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
    }
}
