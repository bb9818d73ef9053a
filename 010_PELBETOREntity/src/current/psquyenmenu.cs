/*
 * Carries one record pairing text values with a single boolean flag, xem, as plain properties
 * whose Display GroupName names the column type.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Dynamic;
using System.Linq.Expressions;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class psquyenmenu{
        public psquyenmenu(){
        }
        [Display(GroupName="varchar (20)")]
        public string manv{get;set;}
        [Display(GroupName="varchar (50)")]
        public string key{get;set;}
        [Display(GroupName="varchar (50)")]
        public string module{get;set;}
        /// <summary>
        /// xem starts false on a new instance until it is assigned.
        /// </summary>
        [Display(GroupName="boolean")]
        public bool xem{get;set;}
        [Display(GroupName="varchar (50)")]
        public string taikhoan{get;set;}
	}
}
