/*
 * Carries one record with the same shape as pssothutu except for an added maba and a date named
 * ngaydk in place of ngaykcb, each property tagged with its column type in Display GroupName.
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
    public class pssttcls{
        public pssttcls(){
        }
        [Display(GroupName="varchar (20)")]
        public string mabn{get;set;}
        [Display(GroupName="varchar (20)")]
        public string makb{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maba{get;set;}
        /// <summary>
        /// ngaydk is a DateTime, so it reads as DateTime.MinValue until set.
        /// </summary>
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaydk{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maphong{get;set;}
        /// <summary>
        /// stt fits five whole digits, up to 99999.
        /// </summary>
        [Display(GroupName="numeric(5,0)")]
        public decimal stt{get;set;}
        [Display(GroupName="varchar (20)")]
        public string kho{get;set;}
        [Display(GroupName="varchar (2)")]
        public string thangkt{get;set;}
        [Display(GroupName="varchar (4)")]
        public string namkt{get;set;}
	}
}
