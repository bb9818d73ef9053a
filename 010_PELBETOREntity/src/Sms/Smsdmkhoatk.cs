/*
 * Lookup row that pairs a numeric id with a name of up to 255 characters; numeric(32,0) allows
 * whole numbers only, and they are held here in a C# decimal.
 */
namespace PELBETOR.Entity.Sms
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class Smsdmkhoatk
    {
        #region Constructors

        public Smsdmkhoatk()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }


        [Display(GroupName = "varchar(255)")]
        public string tenkhoatk { get; set; }


        #endregion Properties
    }
}
