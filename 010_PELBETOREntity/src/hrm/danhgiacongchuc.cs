/*
 * Holds one record as seven public auto-properties and no logic: a numeric(32,0) id, two decimals
 * labelled numeric(4,0) and four varchar(20) strings.
 */
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class danhgiacongchuc 
    {
        public danhgiacongchuc()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)") ]
		public decimal id {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string manv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madv {get; set;} 

		/// <summary>
		/// numeric(4,0) fits whole values up to 9999. The decimal property also accepts fractions
		/// such as 12.5, which the label cannot hold; truongdvcham below has the same form.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)") ]
		public decimal canhancham {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)") ]
		public decimal truongdvcham {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maxeploai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madvcha {get; set;} 

    }

}
