/*
 * Declares tomtatba, a record of strings, one decimal and one DateTime, each tagged with a
 * GroupName column type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class tomtatba
    {
        public tomtatba()
        {

        }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        /// <summary>
        /// qtcdoan, qtdtri, tinhtrangrv and huongdt are plain varchar with no length named, unlike
        /// the varchar (20) fields above.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string qtcdoan { get; set; }
        [Display(GroupName = "varchar")]
        public string qtdtri { get; set; }
        [Display(GroupName = "varchar")]
        public string tinhtrangrv { get; set; }
        [Display(GroupName = "varchar")]
        public string huongdt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        /// <summary>
        /// This is non-nullable, so an unset value reads DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaylap { get; set; }
    }
}
