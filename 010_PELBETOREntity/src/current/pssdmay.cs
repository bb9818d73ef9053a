/*
 * Carries one record of two text values, taikhoan and tenmay, each limited to 20 characters by the
 * column type in its Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Dynamic;
using System.Linq.Expressions;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class pssdmay{
        public pssdmay(){
        }
        [Display(GroupName="varchar (20)")]
        public string taikhoan{get;set;}
        [Display(GroupName="varchar (20)")]
        public string tenmay{get;set;}
	}
}
