/*
 * Declares tksanbdphauthuat, a record of strings and one DateTime tagged with GroupName column
 * types. It repeats mabn, makb, maba, thangkt and namkt with the same types as in tksanbd, and
 * adds id, ngaypt, mappvc, mabspt and mabsgm.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class tksanbdphauthuat
    {
        public tksanbdphauthuat() { }
        [Display(GroupName = "varchar (20)")]
        public String mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String maba { get; set; }
        /// <summary>
        /// id is wider than the other codes and allows 40 characters.
        /// </summary>
        [Display(GroupName = "varchar (40)")]
        public String id { get; set; }
        /// <summary>
        /// This is non-nullable, so an unset value reads DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaypt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String mappvc { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String mabspt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String mabsgm { get; set; }
        [Display(GroupName = "varchar (2)")]
        public String thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public String namkt { get; set; }
    }
}
