/*
 * Data-only row with four texts of up to 255 characters each, a whole-number id and a khocp code;
 * there is no logic in the class.
 */
namespace PELBETOR.Entity.equip
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("equip")]
    public class dshoidong
    {
        #region Constructors

        public dshoidong()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "varchar (255)")]
        public string hoten { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string chucvu { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string ghichu { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string loai { get; set; }

        /// <summary>
        /// numeric(32,0) permits whole numbers only, held here in a C# decimal.
        /// </summary>
        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        /// <summary>
        /// khocp uses the same varchar (20) type as the khocp columns of dmtaisan and hdxnct.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string khocp { get; set; }
        #endregion Properties
    }
}
