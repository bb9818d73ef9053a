/*
 * Holds one record that links the keys mabn, makb and maba to a ngaychuyen timestamp and two code
 * pairs, madvc/mapc and madvn/mapn. It also holds taikhoan, tenmay, the thangkt/namkt pair, a
 * ngayvao timestamp and a one-digit ketthuc. Each property's Display GroupName carries its SQL
 * column type, and the class holds no logic.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chuyenphong 
    {
        public chuyenphong()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string makb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaychuyen { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madvc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mapc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madvn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mapn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string taikhoan { get; set; }
        /// <summary>
        /// tenmay is varchar(10) here but varchar(20) in chinhdoituong, chuyenvien and cnsong, so a
        /// value of 11 to 20 characters taken from those records does not fit this column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]          public string tenmay { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayvao { get; set; }
        /// <summary>
        /// numeric(1,0) limits ketthuc to a single digit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal ketthuc { get; set; }
    }
}
