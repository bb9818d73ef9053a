/*
 * Record of eight string properties with no behaviour. Each is tagged varchar with no length, so
 * the tags set no width for any of them, and a new instance starts with all eight null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class idixyvvfo
    {
        #region Constructors
        public idixyvvfo(){}
        #endregion
        #region Properties
        /// <summary>
        /// None of these eight property names appears in any other class in this document, unlike
        /// mabn or manv, which recur across them.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string jklljgtm { get; set; }
        [Display(GroupName = "varchar")]
        public string qcziyq { get; set; }
        [Display(GroupName = "varchar")]
        public string pxkmfyv { get; set; }
        [Display(GroupName = "varchar")]
        public string xdfrjvhgwbyiorbbxpw { get; set; }
        [Display(GroupName = "varchar")]
        public string cpbmgwnjdks { get; set; }
        [Display(GroupName = "varchar")]
        public string pfgxofjcome { get; set; }
        [Display(GroupName = "varchar")]
        public string gxmopzni { get; set; }
        [Display(GroupName = "varchar")]
        public string qyruvkjmyq { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
