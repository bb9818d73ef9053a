/*
 * Holds one wide record keyed by mabn, maba and makb, with two code/text pairs, maicd with kqcdoan
 * and maicdp with kqcdoanp, that match chamsoc's columns. It also has a ngaycv timestamp, several
 * free-text columns of different sizes and seven one-digit numeric(1,0) fields. Each property's
 * Display GroupName names the SQL column type the value must fit, and the class has no methods
 * beyond an empty constructor.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chuyenvien 
    {
        public chuyenvien()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maphong { get; set; }
        /// <summary>
        /// noitru is numeric(1,0), a single digit, the same type it has in chinhdoituong.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal noitru { get; set; }
        /// <summary>
        /// maicd and kqcdoan here, and maicdp and kqcdoanp further down, repeat chamsoc's columns
        /// with identical types: varchar(20), unbounded varchar, varchar(500) and unbounded
        /// varchar. Those four values therefore copy between the two records without truncation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maicd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]          public string kqcdoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaycv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabv { get; set; }
        /// <summary>
        /// Text sizes vary: lydo, dauhieuls and tinhtrang are varchar(500), phuongtien is
        /// varchar(100), and xetnghiem, thuoc and huongdt are varchar(1000). So a 600-character
        /// entry fits xetnghiem but not lydo.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]          public string lydo { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (100)")]          public string phuongtien { get; set; }
        /// <summary>
        /// manvc and manv are separate varchar(20) codes, and the class places no rule on whether
        /// they match.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manvc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]          public string dauhieuls { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]          public string tinhtrang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string taikhoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string tenmay { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal xoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayxoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string makb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string sogiuong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]          public string xetnghiem { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]          public string thuoc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]          public string maicdp { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]          public string kqcdoanp { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal noigioithieu { get; set; }
        /// <summary>
        /// socv is varchar(20), while malydocv is varchar(25), five characters longer than the
        /// other code columns here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string socv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (25)")]          public string malydocv { get; set; }
        /// <summary>
        /// lydoct, htchuyen, kqdieutri and tuyencmkt, like noigioithieu above, are single-digit
        /// numeric(1,0) values.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal lydoct { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]          public string huongdt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal htchuyen { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal kqdieutri { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal tuyencmkt { get; set; }
    }
}
