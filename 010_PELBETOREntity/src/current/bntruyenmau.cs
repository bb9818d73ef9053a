/*
 * Holds nine columns keyed by mabn, makb and maba: two one-digit numeric codes, solan as
 * numeric(3,0), a mahsba code, and thangkt and namkt as text, with no logic.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class bntruyenmau
    {

        public bntruyenmau() { }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal loaitm { get; set; }
        /// <summary>
        /// numeric(3,0) allows at most 999 with no fraction, though the decimal property would
        /// accept one.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal solan { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal phanung { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mahsba { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
    }
}
