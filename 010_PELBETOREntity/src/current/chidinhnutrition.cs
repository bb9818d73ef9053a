/*
 * Holds one record as auto-properties whose Display GroupName strings record the SQL column type
 * each value must fit. There are no methods, and the empty constructor leaves strings null,
 * decimals at zero and dates at DateTime.MinValue.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chidinhnutrition 
    {
        public chidinhnutrition()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        /// <summary>
        /// thangkt and namkt are varchar(2) and varchar(4), so they take at most two and four
        /// characters; the same pair with the same sizes appears in many of the classes in this
        /// namespace.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaycd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string macls { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madv { get; set; }
        /// <summary>
        /// xoa and dath are both numeric(1,0) and hold one digit each, 0 to 9.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal xoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal dath { get; set; }
        /// <summary>
        /// The four amount columns giabh, giadan, giadv and thanhtien all use numeric(14,2). The
        /// class does not compute any of them from soluong or from one another, so it keeps no rule
        /// that ties them together.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]          public decimal giabh { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]          public decimal giadan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]          public decimal giadv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]          public decimal thanhtien { get; set; }
        /// <summary>
        /// numeric(5,0) caps soluong at 99999 whole units, so a fractional quantity such as 1.5
        /// does not fit a column with scale 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,0)")]          public decimal soluong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string id { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayxoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string soth { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayth { get; set; }
    }
}
