/*
 * Lookup row that pairs a code of up to 20 characters with a name of up to 255; the class holds
 * only attributes and auto-properties.
 */
namespace PELBETOR.Entity.equip
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("equip")]
    public class dmtinhtrang
    {
        #region Constructors

        public dmtinhtrang()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string matt { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string tentt { get; set; }
        #endregion Properties
    }
}
