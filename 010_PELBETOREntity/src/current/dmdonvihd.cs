/*
 * Holds one row of fifteen columns as plain auto-properties: strings for varchar, decimals for
 * numeric and a DateTime for the timestamp column. System is imported only for DateTime. No member
 * has logic, so the varchar sizes written in each Display GroupName are not enforced by this
 * class.
 */
using System;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// matkhau's column is varchar with no declared length. tile, as numeric(3,1), ranges up to
    /// 99.9 with one decimal: 12.5 fits but 100.0 does not. thangkt and namkt are strings of at
    /// most 2 and 4 characters, not numbers, so comparing them as text puts "10" before "9". ngay
    /// is a non-nullable DateTime and holds DateTime.MinValue when unset.
    /// </summary>
    [Category("current")]
    public class dmdonvihd
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madvhd { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tendvhd { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diachi { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string dienthoai { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string fax { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string mathue { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string nguoidd { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string dienthoaidd { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        /* 
                        varchar */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string matkhau { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal khoa { get; set; }
        /* 
                        numeric(3,1) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,1)")]
        public decimal tile { get; set; }
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        /* 
                        varchar (4) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        /* 
                        timestamp without time zone */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngay { get; set; }
    }
}
