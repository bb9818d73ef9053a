/*
 * Carries one record of text values plus one timestamp as plain properties, with each Display
 * GroupName naming the column type and length limit.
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
    public class psnhatky_module{
        public psnhatky_module(){
        }
        [Display(GroupName="varchar (10)")]
        public string tenmay{get;set;}
        [Display(GroupName="varchar (50)")]
        public string phienban{get;set;}
        /// <summary>
        /// ngaycapnhat reads as DateTime.MinValue when never assigned, since DateTime cannot be
        /// null.
        /// </summary>
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaycapnhat{get;set;}
        [Display(GroupName="varchar (50)")]
        public string module{get;set;}
        [Display(GroupName="varchar (50)")]
        public string tenmayw{get;set;}
	}
}
