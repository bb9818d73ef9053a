/*
 * Carries one record of text identifiers, a timestamp and a numeric stt as plain properties, each
 * tagged with its column type in Display GroupName.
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
    public class pssothutu{
        public pssothutu(){
        }
        [Display(GroupName="varchar (20)")]
        public string mabn{get;set;}
        [Display(GroupName="varchar (20)")]
        public string makb{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaykcb{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maphong{get;set;}
        /// <summary>
        /// numeric(5,0) takes whole numbers up to 99999, so stt must stay within five digits.
        /// </summary>
        [Display(GroupName="numeric(5,0)")]
        public decimal stt{get;set;}
        [Display(GroupName="varchar (20)")]
        public string kho{get;set;}
        /// <summary>
        /// thangkt is capped at 2 characters and namkt at 4.
        /// </summary>
        [Display(GroupName="varchar (2)")]
        public string thangkt{get;set;}
        [Display(GroupName="varchar (4)")]
        public string namkt{get;set;}
	}
}
