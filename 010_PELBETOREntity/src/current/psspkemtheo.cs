/*
 * Carries one record holding two 20-character codes, mahh and mahhkem, a note and a numeric
 * tangtheo, as plain properties tagged with column types.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Dynamic;
using System.Linq.Expressions;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class psspkemtheo{
        public psspkemtheo(){
        }
        [Display(GroupName="varchar (20)")]
        public string mahh{get;set;}
        [Display(GroupName="varchar (20)")]
        public string mahhkem{get;set;}
        [Display(GroupName="varchar (255)")]
        public string ghichu{get;set;}
        /// <summary>
        /// numeric(2,0) keeps tangtheo between -99 and 99.
        /// </summary>
        [Display(GroupName="numeric(2,0)")]
        public decimal tangtheo{get;set;}
	}
}
