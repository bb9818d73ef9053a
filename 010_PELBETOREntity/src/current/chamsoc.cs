/*
 * Holds one record as public auto-properties, each tagged with a Display attribute whose GroupName
 * string carries the SQL column type the value is meant to fit, such as "varchar (20)" or
 * "numeric(4,1)". The class has no logic of its own, so any code that reads or writes these
 * records has to match properties to columns itself, by name and by the type in GroupName. Until a
 * caller sets them, strings are null, decimals are zero and DateTime values are DateTime.MinValue.
 */
using System;
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	/// <summary>
	/// The Category attribute from System.ComponentModel puts the type under "current", the same
	/// word as the last segment of the namespace.
	/// </summary>
	[Category("current")] public	class chamsoc 
    {
        /// <summary>
        /// The empty constructor sets nothing, so every property keeps its language default until
        /// it is assigned.
        /// </summary>
        public chamsoc()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string mabn { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string makb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maba { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string sogiuong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string buong { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string maicd { get; set; }
        /// <summary>
        /// A bare "varchar" declares no length limit, unlike the sized columns around it; kqcdoanp
        /// at the end is declared the same way.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]          public string kqcdoan { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngaykcb { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]          public string dienbien { get; set; }
        /// <summary>
        /// numeric(4,0) holds whole numbers of at most four digits, from -9999 to 9999, so a value
        /// such as 72.5 must be rounded to fit. nhietdo, two lines down, is numeric(4,1) and keeps
        /// one decimal place, up to 999.9.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]          public decimal mach { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string huyetap { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]          public decimal nhietdo { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]          public decimal nhiptho { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]          public decimal chieucao { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,1)")]          public decimal cannang { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]          public string ylenh { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string manv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]          public string thangkt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]          public string namkt { get; set; }
        /// <summary>
        /// numeric(1,0) allows a single digit, 0 to 9 or its negative. The ngayxoa timestamp listed
        /// after it stays at DateTime.MinValue if it is never set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]          public decimal xoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]          public System.DateTime ngayxoa { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (100)")]          public string ghichu { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string madv { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (40)")]          public string idchamsoc { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]          public string maicdp { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]          public string kqcdoanp { get; set; }
    }
}
