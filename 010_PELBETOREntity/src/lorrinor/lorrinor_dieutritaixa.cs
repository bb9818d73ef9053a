/*
 * Holds one period record with nullable dates and id: mabenhan and mabn use the same names and
 * sizes as in lorrinor_dieutriarv, plus a code and name pair, start and end dates and an end
 * reason.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    [Category("lorrinor")]
    public class lorrinor_dieutritaixa
    {
        public lorrinor_dieutritaixa() { }
        
        public long? oid { get; set; }
        
        [Display(GroupName = "varchar (20)")]
        public string mabenhan { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        
        [Display(GroupName = "varchar (15)")]
        public string matram { get; set; }

        
        [Display(GroupName = "varchar (150)")]
        public string tentram { get; set; }

        
        /// <summary>
        /// ngaybd and ngaykt are nullable date columns, so an open period can leave ngaykt null;
        /// nothing here orders the two.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime? ngaybd { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime? ngaykt { get; set; }

        
        [Display(GroupName = "varchar (150)")]
        public string lydokt { get; set; }

        
        [Display(GroupName = "numeric(32,0)")]
        public decimal? id { get; set; }
    }
}
