/*
 * Holds one party's details as plain strings sized by their varchar GroupName texts, plus a
 * numeric type code. The invoice class repeats several of these fields under cus-prefixed names.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hddt
{
    [Category("hddt")]
    public class customer
    {
        public customer() { }
        
        [Display(GroupName = "varchar(100)")]
        public string name { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string code { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string taxcode { get; set; }

        
        /// <summary>
        /// address allows 200 characters; the other string columns here allow 100.
        /// </summary>
        [Display(GroupName = "varchar(200)")]
        public string address { get; set; }

        
        /// <summary>
        /// bankaccountname, bankname and banknumber are independent strings; nothing ties them
        /// together or checks their format.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        public string bankaccountname { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string bankname { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string banknumber { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string email { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string fax { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string phone { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string contactperson { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string representperson { get; set; }

        
        /// <summary>
        /// numeric(20,6) keeps 6 digits after the point and 14 before it, so 12345678901234.123456
        /// is the widest value; it reads 0 when unset.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public decimal custype { get; set; }
    }
}
