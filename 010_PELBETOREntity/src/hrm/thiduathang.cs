/*
 * Holds a decimal id and two strings as plain auto-properties, each tagged with its SQL column
 * type in a Display GroupName. The class has no logic.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class thiduathang
    {
        public thiduathang()
        {
        }
        #region [ Properties ]

        /// <summary>
        /// numeric(32,0) describes whole numbers of up to 32 digits. A C# decimal holds only 28 to
        /// 29 significant digits, so the largest values of that type cannot be stored here.
        /// </summary>
        [Display(GroupName="numeric(32,0)")]
        public decimal id { get; set; }

        [Display(GroupName="varchar (20)")]
        public string mathidua { get; set; }

        [Display(GroupName="varchar (7)")]
        public string thangnam { get; set; }

        #endregion

    }
}
