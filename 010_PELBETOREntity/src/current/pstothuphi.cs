/*
 * Holds one record whose members all carry the ttp prefix, each with a SQL type text in its
 * Display GroupName. Amounts are whole-number decimals and two members are unbounded varchar. The
 * class has no logic, so ttpquycuoiky is not computed from the other totals here.
 */
using System;

namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class pstothuphi
    {
        public pstothuphi() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string ttpsoct {get; set;}
        /// <summary>
        /// A bare varchar type text gives no length limit, unlike the sized varchar members.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string ttptaikhoan {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ttpngaylap {get; set;}
        /// <summary>
        /// numeric(14,0) permits fourteen whole digits and no fraction; a value such as 1500.5 fits
        /// the decimal property but not that column type exactly.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal ttpquydauky {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal ttptongthucthu {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal ttptongcon {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal ttptongchi {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal ttptongnop {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal ttpquycuoiky {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string ttpchitietnop {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string ttpthangkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string ttpnamkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string ttptaikhoanlap {get; set;}
        /// <summary>
        /// ttpxoa and ttpdain are one-digit values, and ttpngayxoa is non-nullable, so it reads
        /// DateTime.MinValue until set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal ttpxoa {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ttpngayxoa {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal ttpdain {get; set;}
        /// <summary>
        /// ttpmato is capped at ten characters by its type text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string ttpmato {get; set;}
    }
}
