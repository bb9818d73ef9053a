/*
 * Holds one line item: name, unit, quantity, price and amount, plus sobl, soct, mabn, makb and
 * ngayct, which share names and types with invoice. All numbers are numeric(20,6).
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hddt
{
    [Category("hddt")]
    public class product
    {
        public product() { }
        
        [Display(GroupName = "varchar(255)")]
        public string prodname { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string produnit { get; set; }

        
        /// <summary>
        /// numeric(20,6) allows six decimals, so fractional quantities such as 1.5 fit.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public decimal prodquantity { get; set; }

        
        [Display(GroupName = "numeric(20,6)")]
        public decimal prodprice { get; set; }

        
        /// <summary>
        /// Not computed here: for 2 at 15.5 the caller must set 31 itself, since nothing multiplies
        /// prodquantity by prodprice.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public decimal amount { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string sobl { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string soct { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string mabn { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string makb { get; set; }

        
        /// <summary>
        /// timestamp without time zone keeps no offset; unset reads DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayct { get; set; }
    }
}
