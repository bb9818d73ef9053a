/*
 * Carries one record of a numeric manhom, a text chucnang and seven boolean flags, each property
 * tagged with its column type in Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Dynamic;
using System.Linq.Expressions;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class psquyennhom{
        public psquyennhom(){
        }
        /// <summary>
        /// numeric(3,0) limits manhom to whole numbers from -999 to 999.
        /// </summary>
        [Display(GroupName="numeric(3,0)")]
        public decimal manhom{get;set;}
        [Display(GroupName="varchar (20)")]
        public string chucnang{get;set;}
        /// <summary>
        /// Every flag from here down starts false on a fresh instance until set.
        /// </summary>
        [Display(GroupName="boolean")]
        public bool xem{get;set;}
        [Display(GroupName="boolean")]
        public bool nhap{get;set;}
        [Display(GroupName="boolean")]
        public bool xuat{get;set;}
        [Display(GroupName="boolean")]
        public bool xoa{get;set;}
        [Display(GroupName="boolean")]
        public bool chinh{get;set;}
        [Display(GroupName="boolean")]
        public bool admin{get;set;}
        [Display(GroupName="boolean")]
        public bool fullcontrol{get;set;}
	}
}
