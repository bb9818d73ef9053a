/*
 * Holds one row of four columns as plain auto-properties, with each SQL type stored as text in
 * Display GroupName.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// stt_hrm, as numeric(2,0), fits whole values -99 to 99. phucaphienvat, as numeric(14,0),
    /// takes whole numbers of up to 14 digits.
    /// </summary>
    [Category("current")]
    public class dmdonvicha
    {
        /* 
                        numeric(2,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal stt_hrm { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madvcha { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tendvcha { get; set; }
        /* 
                        numeric(14,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal phucaphienvat { get; set; }
    }
}
