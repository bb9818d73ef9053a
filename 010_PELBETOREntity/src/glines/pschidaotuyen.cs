/*
 * Holds one record: its own code and text, two dates, codes whose names match dmchuyenmon,
 * dmkythuat, dmdanhgia and dmcapdt, and several numeric flags, counts and an amount. All
 * value-type properties are non-nullable, so unset dates read DateTime.MinValue and unset numbers
 * read 0.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class pschidaotuyen
    {
        public pschidaotuyen() { }
        
        [Display(GroupName = "varchar (20)")]
        public string macdt { get; set; }

        
        [Display(GroupName = "varchar (1000)")]
        public string tencdt { get; set; }

        
        /// <summary>
        /// Both ngaydi and ngayve are date columns, so any time part of the DateTime is not kept;
        /// nothing here orders one before the other.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime ngaydi { get; set; }

        
        [Display(GroupName = "date")]
        public DateTime ngayve { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string mabvden { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string mabvdi { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string macm { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string makt { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string madg { get; set; }

        
        /// <summary>
        /// loai, dath and cdt are numeric(1,0), holding whole numbers from -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal loai { get; set; }

        
        [Display(GroupName = "numeric(1,0)")]
        public decimal dath { get; set; }

        
        /// <summary>
        /// thangkt and namkt are text of at most 2 and 4 characters; no numeric or range check
        /// happens here.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }

        
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }

        
        [Display(GroupName = "numeric(1,0)")]
        public decimal cdt { get; set; }

        
        /// <summary>
        /// numeric(10,0) holds whole numbers up to 9,999,999,999, which fits a C# decimal without
        /// loss; the same applies to lb_truoc, lb_sau and kinhphi.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal lb { get; set; }

        
        [Display(GroupName = "numeric(10,0)")]
        public decimal lb_truoc { get; set; }

        
        [Display(GroupName = "numeric(10,0)")]
        public decimal lb_sau { get; set; }

        
        /// <summary>
        /// Plain varchar with no length limit in its type text, unlike the other strings here.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string muctieu { get; set; }

        
        [Display(GroupName = "numeric(10,0)")]
        public decimal kinhphi { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string capdt { get; set; }
    }
}
