#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Attributes;
using PELBETOR.Entity.v._1._0.System;

#endregion

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Code and name pair, code up to 20 characters.
    /// </summary>
    [Category("current")]
    public class dmbienchung
    {
        public dmbienchung()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabc { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string tenbc { get; set; }
    }
}
