/*
 * Carries one record as plain properties, with the column type of each in its Display GroupName;
 * several text columns are bare varchar, which sets no length limit.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Dynamic;
using System.Linq.Expressions;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class psphong{
        public psphong(){
        }
        [Display(GroupName="varchar (50)")]
        public string maloaivt{get;set;}
        [Display(GroupName="varchar")]
        public string manhomvt{get;set;}
        [Display(GroupName="varchar")]
        public string tennhomvt{get;set;}
        [Display(GroupName="varchar")]
        public string mavt{get;set;}
        [Display(GroupName="varchar")]
        public string tenvt{get;set;}
        [Display(GroupName="varchar")]
        public string tenbd{get;set;}
        [Display(GroupName="varchar")]
        public string dvt{get;set;}
        /// <summary>
        /// numeric(14,6) keeps 6 decimal places and 8 digits before the point, so dongia tops out
        /// at 99999999.999999.
        /// </summary>
        [Display(GroupName="numeric(14,6)")]
        public decimal dongia{get;set;}
        /// <summary>
        /// numeric(14,2) keeps 2 decimal places, so sltoncuoi and tttoncuoi allow up to 12 digits
        /// before the point.
        /// </summary>
        [Display(GroupName="numeric(14,2)")]
        public decimal sltoncuoi{get;set;}
        [Display(GroupName="numeric(14,2)")]
        public decimal tttoncuoi{get;set;}
        [Display(GroupName="varchar")]
        public string manhasx{get;set;}
        [Display(GroupName="varchar")]
        public string tennhasx{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal loai{get;set;}
	}
}
