/*
 * Carries one record as plain settable properties with no behaviour: text identifiers, two
 * timestamps, a run of single-digit numeric codes and larger numeric values in groups of three.
 * Each Display GroupName holds the column type text, which fixes the length, precision and scale
 * each value must fit.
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
    public class pssangloc{
        public pssangloc(){
        }
        [Display(GroupName="varchar (20)")]
        public string mabn{get;set;}
        [Display(GroupName="varchar (20)")]
        public string makb{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maba{get;set;}
        [Display(GroupName="varchar (20)")]
        public string macls{get;set;}
        /// <summary>
        /// ngaykcb and ngayth are non-nullable DateTime values, so an unset one reads as
        /// DateTime.MinValue rather than null; timestamp without time zone stores no offset, so
        /// DateTime.Kind is not kept.
        /// </summary>
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaykcb{get;set;}
        [Display(GroupName="varchar (100)")]
        public string cannang{get;set;}
        [Display(GroupName="varchar (100)")]
        public string sotuan{get;set;}
        /// <summary>
        /// numeric(1,0) allows a single digit, -9 to 9, so yeuto1 through yeuto5 and every other
        /// numeric(1,0) field here cannot hold a value such as 10.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal yeuto1{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal yeuto2{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal yeuto3{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal yeuto4{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal yeuto5{get;set;}
        [Display(GroupName="varchar (500)")]
        public string yeuto5_text{get;set;}
        /// <summary>
        /// numeric(10,0) takes whole numbers of up to 10 digits, so each sangloc_ditat value runs
        /// to 9999999999, and its scale of 0 leaves no room for a fraction such as 12.5.
        /// </summary>
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan1_1{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan1_2{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan1_3{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan2_1{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan2_2{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan2_3{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan3_1{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan3_2{get;set;}
        [Display(GroupName="numeric(10,0)")]
        public decimal sangloc_ditat_lan3_3{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal sangloc_ditat_ketqua{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal sangloc_oae_lan1_trai{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal sangloc_oae_lan1_phai{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal sangloc_oae_lan2_trai{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal sangloc_oae_lan2_phai{get;set;}
        /// <summary>
        /// denghi is bare varchar, so unlike the other text columns it sets no length limit.
        /// </summary>
        [Display(GroupName="varchar")]
        public string denghi{get;set;}
        [Display(GroupName="varchar (100)")]
        public string maso{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manv{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngayth{get;set;}
        /// <summary>
        /// thangkt and namkt are capped at 2 and 4 characters.
        /// </summary>
        [Display(GroupName="varchar (2)")]
        public string thangkt{get;set;}
        [Display(GroupName="varchar (4)")]
        public string namkt{get;set;}
	}
}
