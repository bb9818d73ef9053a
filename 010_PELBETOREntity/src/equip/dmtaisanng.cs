/*
 * Data-only row that links a 20-character mats code to a 10-character manguon code and an amount;
 * numeric(24,0) keeps whole numbers of up to 24 digits.
 */
namespace PELBETOR.Entity.equip
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("equip")]
    public class dmtaisanng
    {
        #region Constructors

        public dmtaisanng()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string mats { get; set; }

        [Display(GroupName = "varchar (10)")]
        public string manguon { get; set; }


        [Display(GroupName = "numeric(24,0)")]
        public decimal tiennguon { get; set; }
        #endregion Properties
    }
}
