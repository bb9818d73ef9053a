/*
 * Holds one row of five columns as plain auto-properties: ma as a numeric(10,0) decimal, plus four
 * strings.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// machuong and day_icd share names and varchar sizes with dmchuongmau15, but no code in either
    /// class joins them. tenbenh and day_icd allow up to 500 characters.
    /// </summary>
    [Category("current")]
    public class dmmau15
    {
        /* 
                        numeric(10,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(10,0)")]
        public decimal ma { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string td { get; set; }
        /* 
                        varchar (500) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string tenbenh { get; set; }
        /* 
                        varchar (500) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string day_icd { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string machuong { get; set; }
    }
}
