/*
 * Holds one record of text mann and diengiai and a one-digit decimal ma_tai_nan_cv2348.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public partial class dmnntn
    {
        public dmnntn () { }	
        [Display(GroupName = "varchar (20)")]
        public string mann { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /// <summary>
        /// numeric(1,0) limits the value to a single whole digit, -9 to 9; left unset it reads 0.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal ma_tai_nan_cv2348 { get; set; }
    }
}
