/*
 * Holds one record with two parallel sets of columns: madt_bd, mathe_bd, ngaybd_bd, ngaykt_bd and
 * mabvdk_bd, and the same five names without the _bd suffix. Each name in a pair is declared with
 * the same SQL type in its Display GroupName, so values copy one to one between the two sets.
 * Besides these it carries ngaychinh, taikhoan, tenmay and lydo, the madv/thangkt/namkt columns
 * and a one-digit noitru. No method relates the two sets; the class only stores values.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chinhdoituong 
    {
        public chinhdoituong()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string makb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madt_bd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mathe_bd { get; set; }
        /// <summary>
        /// The "date" type holds no time of day, unlike the "timestamp without time zone" used for
        /// ngaychinh. The C# property is still a DateTime, so any time part set here has no place
        /// in the declared column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]          public System.DateTime ngaybd_bd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]          public System.DateTime ngaykt_bd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabvdk_bd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mathe { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]          public System.DateTime ngaybd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]          public System.DateTime ngaykt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabvdk { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaychinh { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string taikhoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string tenmay { get; set; }
        /// <summary>
        /// lydo is a bare varchar with no declared length.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]          public string lydo { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
        /// <summary>
        /// noitru is numeric(1,0), a single digit from 0 to 9 or its negative.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal noitru { get; set; }
    }
}
