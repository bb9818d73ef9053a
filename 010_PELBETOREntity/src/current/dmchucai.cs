/*
 * Holds one row of a wide table as eighteen auto-properties: strings for varchar columns, decimals
 * for numeric columns and a DateTime for the single date column. No property has logic, so any
 * range checking must happen before values reach a database. The Display GroupName on each
 * property records the SQL type as text that reflection can read. System.ComponentModel supplies
 * the Category tag on the class.
 */
using System;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// The scale sets how many decimal places each column accepts. numeric(5,2) allows values up to
    /// 999.99, numeric(4,2) up to 99.99, and numeric(1,0) only whole numbers from -9 to 9, so
    /// 12.345 put into ptthu has one decimal place too many for its column. ngaygiahan is a
    /// non-nullable DateTime, so an unset row carries DateTime.MinValue rather than null. The
    /// decimals likewise default to 0.
    /// </summary>
    [Category("current")]
    public class dmchucai
    {
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string macc { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tencc { get; set; }
        /* 
                        numeric(5,2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,2)")]
        public decimal ptthu { get; set; }
        /* 
                        numeric(8,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(8,0)")]
        public decimal tienthu { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string maldt { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string madt { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal uutien { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal moi { get; set; }
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string maql { get; set; }
        /* 
                        numeric(3,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]
        public decimal dvktc { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal vanchuyen { get; set; }
        /* 
                        numeric(4,2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,2)")]
        public decimal pthotro { get; set; }
        /* 
                        numeric(2,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal sotltt_ktc { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal macdinh { get; set; }
        /* 
                        numeric(4,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]
        public decimal songay { get; set; }
        /* 
                        numeric(5,2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,2)")]
        public decimal ptngansach { get; set; }
        /* 
                        date */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngaygiahan { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal thatthuchenhlech { get; set; }
    }
}
