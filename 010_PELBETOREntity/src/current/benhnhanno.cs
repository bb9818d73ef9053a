/*
 * Carries one row of twenty-four columns keyed by text codes such as mabn and makb. It includes
 * the amount fields tongps, tongno, thu and conno and three timestamps, and holds no logic.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class benhnhanno
    {        
        public benhnhanno() {}

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string madt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mathe { get; set; }
        /// <summary>
        /// tuyen, dvttuoi, dathu and xoa are numeric(1,0), one digit in the column, but as decimal
        /// properties nothing here stops other values.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal tuyen { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal tuoi { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dvttuoi { get; set; }
        /// <summary>
        /// ngaydk, ngayct and ngayxoa are non-nullable DateTime, so an unset date appears as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaydk { get; set; }
        /// <summary>
        /// thangkt and namkt are stored as text of up to 2 and 4 characters, not as numbers.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        /// <summary>
        /// The amount columns are numeric(20,0), whole numbers only, while ptthu is numeric(6,2),
        /// at most 9999.99; conno is stored as given and is not derived from tongno and thu here.
        /// </summary>
        [Display(GroupName = "numeric(20,0)")]
        public decimal tongps { get; set; }
        [Display(GroupName = "numeric(6,2)")]
        public decimal ptthu { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal tongno { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal thu { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal conno { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dathu { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string soctvp { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayct { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string loaixn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string taikhoanghi { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string taikhoanxoa { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
    }
}
