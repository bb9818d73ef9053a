/*
 * Data-only pair of two string values, each tagged with the column type text "varchar (255)" in
 * its Display GroupName; the "current" Category groups the class, and nothing here checks the
 * values.
 */
namespace PELBETOR.Entity.Sms
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class Smsapi
    {
        #region Constructors

        public Smsapi()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "varchar (255)")]
        public string tents { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string giatri { get; set; }
        #endregion Properties
    }
}
