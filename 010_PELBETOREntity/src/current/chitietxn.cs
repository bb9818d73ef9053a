/*
 * Holds one record of the keys mabn, makb and maba, a ngaykcb timestamp, a macls code, a text
 * ketqua and a numeric min/max pair. It also has the manv, xoa/ngayxoa and thangkt/namkt columns,
 * each typed through its Display GroupName.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chitietxn 
    {
        public chitietxn()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string makb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaykcb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string macls { get; set; }
        /// <summary>
        /// ketqua is a varchar(255) string while min and max are decimals, so the class does not
        /// compare a result with its range. It also keeps no rule linking the two, such as min not
        /// exceeding max.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string ketqua { get; set; }
        /// <summary>
        /// numeric(10,2) keeps two decimal places and eight integer digits, so it holds values up
        /// to 99,999,999.99; max has the same type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(10,2)")]          public decimal min { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(10,2)")]          public decimal max { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal xoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayxoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
    }
}
