/*
 * Holds one record of the keys mabn, makb, maba and madv, an ngay timestamp and manv. It adds the
 * numeric columns mach, nhietdo, cannang, nhiptho and chieucao, a varchar huyetap, xoa/ngayxoa,
 * taikhoan, tenmay, a varchar(20) id and thangkt/namkt. The same numeric names appear in chamsoc,
 * mostly with identical types. Each property's Display GroupName records its SQL type, and the
 * class has no logic.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class cnsong 
    {
        public cnsong()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string makb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngay { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]          public decimal mach { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]          public decimal nhietdo { get; set; }
        /// <summary>
        /// huyetap is varchar(10) here but varchar(20) in chamsoc, so a value longer than 10
        /// characters taken from a chamsoc record does not fit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]          public string huyetap { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]          public decimal cannang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]          public decimal nhiptho { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal xoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayxoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string taikhoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string tenmay { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string id { get; set; }
        /// <summary>
        /// chieucao is numeric(4,1) here, holding one decimal up to 999.9, but numeric(4,0) in
        /// chamsoc. So a value of 170.5 stored here would have to be rounded to a whole number to
        /// fit chamsoc's column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]          public decimal chieucao { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
    }
}
