/*
 * Holds one row of eleven columns as plain auto-properties: seven strings and four decimals, with
 * each SQL type recorded in Display GroupName. No member reads, writes or checks values.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// diengiai1 and diengiai2 allow up to 1000 characters each. madg1 and madg2 share the varchar
    /// (2) type of dmdanhgia.madg, though no code here links them. gioitinh, cap and xoa are
    /// numeric(1,0), whole values -9 to 9, and stt, as numeric(3,0), fits -999 to 999; all four
    /// start at 0. mabl is varchar (20) here but varchar (10) in dmnhombenhlay, so a 15-character
    /// value fits one column and not the other.
    /// </summary>
    [Category("current")]
    public class dmmotabenhly
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mamt { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tenmt { get; set; }
        /* 
                        varchar (1000) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]
        public string diengiai1 { get; set; }
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string madg1 { get; set; }
        /* 
                        varchar (1000) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1000)")]
        public string diengiai2 { get; set; }
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string madg2 { get; set; }
        /* 
                        numeric(3,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]
        public decimal stt { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabl { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal gioitinh { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal cap { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
    }
}
