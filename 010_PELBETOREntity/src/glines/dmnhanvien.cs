/*
 * Plain row of codes, a name, a date and a one-digit number; GroupName strings hold SQL column
 * types, and the non-nullable value types never read null.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dmnhanvien
    {
        public dmnhanvien() { }
        
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }

        
        [Display(GroupName = "varchar (300)")]
        public string tennv { get; set; }

        
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue when unset; the date column type keeps only
        /// the day part, not the time.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime ngaysinh { get; set; }

        
        /// <summary>
        /// numeric(1,0) stores whole numbers from -9 to 9; an unset value reads 0.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal gioitinh { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string matd { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string mabv { get; set; }
    }
}
