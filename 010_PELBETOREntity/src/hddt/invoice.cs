/*
 * Holds one invoice header: buyer details, payment and service text, money fields, document
 * identifiers and a timestamp. Plain properties with no logic; GroupName strings hold SQL column
 * types, and the value types read 0 or DateTime.MinValue when unset.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hddt
{
    [Category("hddt")]
    public class invoice
    {
        public invoice() { }
        
        /// <summary>
        /// cuscode, cusname, cusaddress, cusphone and custaxcode match customer's code, name,
        /// address, phone and taxcode in the same varchar sizes, but nothing here fills them from a
        /// customer object.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        public string cuscode { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string cusname { get; set; }

        
        [Display(GroupName = "varchar(200)")]
        public string cusaddress { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string cusphone { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string custaxcode { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string paymentmethod { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string kindofservice { get; set; }

        
        /// <summary>
        /// total, discountamount, vatrate, vatamount and amount are numeric(20,6); none is computed
        /// from the others, so a caller must set each one.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public decimal total { get; set; }

        
        [Display(GroupName = "numeric(20,6)")]
        public decimal discountamount { get; set; }

        
        [Display(GroupName = "numeric(20,6)")]
        public decimal vatrate { get; set; }

        
        [Display(GroupName = "numeric(20,6)")]
        public decimal vatamount { get; set; }

        
        [Display(GroupName = "numeric(20,6)")]
        public decimal amount { get; set; }

        
        /// <summary>
        /// Text form of the amount, set separately; nothing here keeps it in step with amount.
        /// </summary>
        [Display(GroupName = "varchar(1000)")]
        public string amountinwords { get; set; }

        
        [Display(GroupName = "varchar()")]
        public string extra { get; set; }

        
        /// <summary>
        /// Held as text up to 100 characters, unlike ngayct, which is a timestamp; no date parsing
        /// happens here.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        public string arisingdate { get; set; }

        
        /// <summary>
        /// Stored as numeric(20,6) like the money fields; an unset status reads 0.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public decimal paymentstatus { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string resourcecode { get; set; }

        
        /// <summary>
        /// pattern and serial are free strings of up to 100 characters with no format check.
        /// </summary>
        [Display(GroupName = "varchar(100)")]
        public string pattern { get; set; }

        
        [Display(GroupName = "varchar(100)")]
        public string serial { get; set; }

        
        /// <summary>
        /// sobl, soct, mabn, makb and ngayct have the same names and types as in product.
        /// </summary>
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

        
        [Display(GroupName = "varchar(200)")]
        public string buyer { get; set; }
    }
}
