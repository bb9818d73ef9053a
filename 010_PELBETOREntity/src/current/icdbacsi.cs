/*
 * Settable property record with no behaviour, holding varchar-tagged strings and a six-digit stt.
 * It shares maicd, tenviet, tenanh, tenrieng and mapl with icdchuyenkhoa at the same widths, and
 * has manv and stt where that class has madv and maphong.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class icdbacsi
    {
        #region Constructors
        public icdbacsi(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string maicd { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenviet { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenanh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenrieng { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mapl { get; set; }
        /// <summary>
        /// numeric(6,0): whole numbers up to 999999 in magnitude; 0 when unset.
        /// </summary>
        [Display(GroupName = "numeric(6,0)")]
        public decimal stt { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
