/*
 * Lookup row that pairs a whole-number id with a name of up to 1000 characters; the class holds
 * only attributes and auto-properties and does not check either value.
 */
namespace PELBETOR.Entity.Sms
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class Smsdmtiemngua
    {
        #region Constructors

        public Smsdmtiemngua()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "varchar(1000)")]
        public string tenmuitiem { get; set; }

        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        #endregion Properties
    }
}
