/*
 * Carries one record as plain settable properties with no behaviour, mixing codes, quantities,
 * amounts and dates, each tagged with its column type text in Display GroupName.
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
    public class psthuocthau{
        public psthuocthau(){
        }
        [Display(GroupName="varchar (20)")]
        public string mahh{get;set;}
        [Display(GroupName="varchar (20)")]
        public string mathau{get;set;}
        [Display(GroupName="varchar (20)")]
        public string magt{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manpp{get;set;}
        /// <summary>
        /// dongia keeps 6 decimal places while soluong, thanhtien and the other numeric(14,1)
        /// amounts keep only 1, so a value like 2.35 is not held exactly in those columns.
        /// </summary>
        [Display(GroupName="numeric(14,6)")]
        public decimal dongia{get;set;}
        [Display(GroupName="numeric(14,1)")]
        public decimal soluong{get;set;}
        [Display(GroupName="numeric(14,1)")]
        public decimal thanhtien{get;set;}
        [Display(GroupName="numeric(14,1)")]
        public decimal slmua{get;set;}
        [Display(GroupName="numeric(14,1)")]
        public decimal tienmua{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal ketthuc{get;set;}
        /// <summary>
        /// ngaykt maps to a date column, so any time of day on the DateTime is not kept.
        /// </summary>
        [Display(GroupName="date")]
        public DateTime ngaykt{get;set;}
        [Display(GroupName="varchar (20)")]
        public string taikhoan{get;set;}
        [Display(GroupName="varchar (20)")]
        public string tenmay{get;set;}
        [Display(GroupName="numeric(14,1)")]
        public decimal slhd{get;set;}
        /// <summary>
        /// trigiahd is numeric(14,0), whole numbers only.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal trigiahd{get;set;}
        [Display(GroupName="varchar (4)")]
        public string namthau{get;set;}
        [Display(GroupName="varchar (2)")]
        public string lanthau{get;set;}
        [Display(GroupName="numeric(14,1)")]
        public decimal tienhd{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal xoa{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngayxoa{get;set;}
        /// <summary>
        /// numeric(32,0) allows 32 digits, but decimal tops out near 7.9e28, about 29 digits, so
        /// the property rather than the column bounds stt.
        /// </summary>
        [Display(GroupName="numeric(32,0)")]
        public decimal stt{get;set;}
	}
}
