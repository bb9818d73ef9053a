/*
 * Holds donvi, ngay and a nullable sothutu, with the same names and column types as those three
 * properties in outtv, and has no logic.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class outtv_sothutu
    {
        public outtv_sothutu() { }

		[Display(GroupName = "varchar (50)")]
        public string donvi { get; set; }
		[Display(GroupName = "timestamp without time zone")]
        public DateTime ngay { get; set; }
		[Display(GroupName = "numeric (6,0)")]
        public Nullable<decimal> sothutu { get; set; }
    }
}
