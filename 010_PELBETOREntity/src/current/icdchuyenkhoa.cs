/*
 * Record of seven string properties with no behaviour, each tagged with a varchar width. maicd,
 * madv, maphong and mapl are 20 wide; tenviet, tenanh and tenrieng are 255 wide.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class icdchuyenkhoa
    {
        #region Constructors
        /// <summary>
        /// With no decimal or DateTime members, every property of a new instance starts as null.
        /// </summary>
        public icdchuyenkhoa(){}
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
        /// <summary>
        /// madv and maphong stand where icdbacsi has manv and stt, and this class has no numeric
        /// field.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maphong { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mapl { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
