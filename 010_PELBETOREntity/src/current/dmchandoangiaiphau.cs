#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Code list with no PELBETOR.Attributes import; code up to 50 characters.
    /// </summary>
    [Category("current")]
    public class dmchandoangiaiphau
    {
        public dmchandoangiaiphau()
        {
        }

        [Display(GroupName = "varchar (50)")]
        public string macd { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string tencd { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string nhanxet { get; set; }
    }
}
