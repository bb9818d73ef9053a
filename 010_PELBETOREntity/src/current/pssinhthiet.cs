/*
 * Carries one record as plain settable properties with no behaviour: identifiers, six timestamps,
 * two numeric fields and many long text fields. Each Display GroupName holds the column type text,
 * which sets the length or precision each value must fit, and the class is tagged with the
 * Category current.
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
    public partial class pssinhthiet{
        /// <summary>
        /// The empty constructor leaves strings null, decimals zero and every DateTime at
        /// DateTime.MinValue, so an unset date reads as 0001-01-01 rather than being absent.
        /// </summary>
        public pssinhthiet(){
        }
        [Display(GroupName="varchar (20)")]
        public string mabn{get;set;}
        [Display(GroupName="varchar (20)")]
        public string makb{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maba{get;set;}
        /// <summary>
        /// numeric(1,0) allows one digit, -9 to 9, for noitru.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal noitru{get;set;}
        [Display(GroupName="varchar (20)")]
        public string macls{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaykcb{get;set;}
        /// <summary>
        /// Each varchar (500) text field holds at most 500 characters; longer text does not fit its
        /// column.
        /// </summary>
        [Display(GroupName="varchar (500)")]
        public string duoclaytu{get;set;}
        [Display(GroupName="varchar (500)")]
        public string dungdichcodinh{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaycodinh{get;set;}
        [Display(GroupName="varchar (500)")]
        public string tomtat{get;set;}
        [Display(GroupName="varchar (500)")]
        public string quatrinhdieutri{get;set;}
        [Display(GroupName="varchar (500)")]
        public string nhanxetdaithelaysinhthiet{get;set;}
        [Display(GroupName="varchar (500)")]
        public string ketqualantruoc{get;set;}
        [Display(GroupName="varchar (500)")]
        public string chandoanlamsang{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manvchidinh{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manvphabenhpham{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaypha{get;set;}
        /// <summary>
        /// numeric(2,0) keeps somanh to whole numbers from -99 to 99.
        /// </summary>
        [Display(GroupName="numeric(2,0)")]
        public decimal somanh{get;set;}
        [Display(GroupName="varchar (500)")]
        public string phuongphapnhuom{get;set;}
        /// <summary>
        /// ngaytieuban, like the other timestamp fields, uses a type with no time zone, so
        /// DateTime.Kind is not kept with the value.
        /// </summary>
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaytieuban{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manvtieuban{get;set;}
        [Display(GroupName="varchar (500)")]
        public string nhanxetdaithe{get;set;}
        [Display(GroupName="varchar (500)")]
        public string nhanxetvithe{get;set;}
        [Display(GroupName="varchar (500)")]
        public string chandoangiaiphaubenh{get;set;}
        [Display(GroupName="varchar (500)")]
        public string phuhopcls{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaytra{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaydoc{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manvtraketqua{get;set;}
        /// <summary>
        /// thangkt and namkt hold at most 2 and 4 characters.
        /// </summary>
        [Display(GroupName="varchar (2)")]
        public string thangkt{get;set;}
        [Display(GroupName="varchar (4)")]
        public string namkt{get;set;}
        /// <summary>
        /// soluutru and madv are varchar (20) strings, not numbers, so leading zeros in them are
        /// kept as written.
        /// </summary>
        [Display(GroupName="varchar (20)")]
        public string soluutru{get;set;}
        [Display(GroupName="varchar (500)")]
        public string yeucau{get;set;}
        [Display(GroupName="varchar (500)")]
        public string ketqua{get;set;}
        [Display(GroupName="varchar (20)")]
        public string madv{get;set;}
	}
}
