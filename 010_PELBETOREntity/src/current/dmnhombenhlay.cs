/*
 * Holds one row of four string columns. mabl and maicd are limited to 10 characters and tenviet
 * and diengiai to 200, limits kept only as GroupName text.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// All four strings start as null, and no property trims, pads or checks its value.
    /// </summary>
    [Category("current")]
    public class dmnhombenhlay
    {
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string mabl { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string maicd { get; set; }
        /* 
                        varchar (200) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (200)")]
        public string tenviet { get; set; }
        /* 
                        varchar (200) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (200)")]
        public string diengiai { get; set; }
    }
}
