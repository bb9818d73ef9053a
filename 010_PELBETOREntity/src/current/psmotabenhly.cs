/*
 * Carries one record as plain get/set properties with no behaviour; each Display GroupName holds
 * the column type text for its property, giving the length or precision the value must fit.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Dynamic;
using System.Linq.Expressions;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class psmotabenhly{
        public psmotabenhly(){
        }
        [Display(GroupName="varchar (20)")]
        public string mabn{get;set;}
        [Display(GroupName="varchar (20)")]
        public string makb{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maba{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaykcb{get;set;}
        [Display(GroupName="varchar (20)")]
        public string macls{get;set;}
        [Display(GroupName="varchar (20)")]
        public string mamt{get;set;}
        [Display(GroupName="varchar (1000)")]
        public string diengiai1{get;set;}
        [Display(GroupName="varchar (2)")]
        public string madg1{get;set;}
        [Display(GroupName="varchar (1000)")]
        public string diengiai2{get;set;}
        [Display(GroupName="varchar (2)")]
        public string madg2{get;set;}
        /// <summary>
        /// numeric(3,0) allows whole numbers from -999 to 999, so stt must stay in that range
        /// although decimal itself reaches far higher.
        /// </summary>
        [Display(GroupName="numeric(3,0)")]
        public decimal stt{get;set;}
        [Display(GroupName="varchar (20)")]
        public string mabl{get;set;}
        /// <summary>
        /// varchar (2) and varchar (4) cap thangkt and namkt at 2 and 4 characters.
        /// </summary>
        [Display(GroupName="varchar (2)")]
        public string thangkt{get;set;}
        [Display(GroupName="varchar (4)")]
        public string namkt{get;set;}
	}
}
