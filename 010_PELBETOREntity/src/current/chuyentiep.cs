/*
 * Holds one wide record keyed by mabn and makb, starting with manv, tinhtrang, lydo, noinhan and
 * the ngaychuyen/ngaychamsoc timestamps, then several groups of text, timestamp and small numeric
 * columns. Unlike most records here it has no maba, madv or thangkt/namkt columns. Each property
 * carries its SQL type in the Display GroupName, and the class holds no logic. An unset DateTime
 * stays at DateTime.MinValue, so from the property alone a date that was never filled looks the
 * same as one set to that value.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chuyentiep 
    {
        public chuyentiep()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string makb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        /// <summary>
        /// Every string column after manv is varchar(255), so each text here, including the thuoc
        /// slots, holds at most 255 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string tinhtrang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string lydo { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string noinhan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaychuyen { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaychamsoc { get; set; }
        /// <summary>
        /// arv is a one-digit numeric(1,0) value. The arvls, arvcd4, arvlym and arvcn texts and the
        /// arvtu/arvden timestamps further down share its prefix, but the class does not tie them
        /// together.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal arv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string arvls { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string arvcd4 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string arvlym { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string arvcn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string pdbd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime pdbdtu { get; set; }
        /// <summary>
        /// cottu and cotden are separate timestamps, as are pdsdtu/pdsdden and arvtu/arvden, and
        /// nothing in the class checks that the first of each pair is not later than the second.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime cottu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime cotden { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string chandoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string bk { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string pdsd { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime pdsdtu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime pdsdden { get; set; }
        /// <summary>
        /// gdls is a single digit, numeric(1,0), like arv and xoa.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal gdls { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string benhly { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string luuy { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string cd4 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string lym { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string hb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string alt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime arvtu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime arvden { get; set; }
        /// <summary>
        /// The four fixed slots thuoc1/soluong1 to thuoc4/soluong4 each pair a varchar(255) text
        /// with a numeric(3,0) count of at most 999. A fifth entry has no column, and a slot that
        /// is never set leaves its string null and its count at zero.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string thuoc1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]          public decimal soluong1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string thuoc2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]          public decimal soluong2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string thuoc3 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]          public decimal soluong3 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string thuoc4 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]          public decimal soluong4 { get; set; }
        /// <summary>
        /// xoa holds one digit, and the ngayxoa timestamp listed with it stays at DateTime.MinValue
        /// if it is never set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal xoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayxoa { get; set; }
    }
}
